/*
 * Extends the typed dataset with import and data-migration routines: loading an XML file table by
 * table, merging one company's rows into another, recalculating employee SUTA taxable wages, and
 * moving legacy 941 Schedule B and payroll tax deposit rows into Liabilities. ReadXml clears the
 * dataset, opens an import log through MakeLog, and hands the reader to ReadXmlTable whenever an
 * element names a known table. ReadXmlTable returns the reader already positioned on the next
 * table's element, so ReadXml can carry on from there. Progress bars and labels supplied by the
 * caller are updated as the work runs, and Application.DoEvents keeps the window responsive. Most
 * per-row errors are written to a log rather than thrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using Syvetix;
using System.Windows.Forms;
using System.IO;

namespace Syvetix
{
	public partial class MagDataSet : DataSet
	{

		/// <summary>
		/// Moves all rows in CompanyInfoTable's child tables from combinefrom to combineto, then
		/// deletes the combinefrom row in CompanyInfoTable. Any writer passed in is closed and
		/// replaced, so the log always goes to a file named "nolog" in the current directory.
		/// </summary>
		private void CombineCompanies(string combineto, string combinefrom, StreamWriter cclog, ProgressBar progbar, Label curlab, bool warning)
		{
			if(cclog == null)
				cclog = new StreamWriter("nolog");
			else
			{
				try
				{
					cclog.Close();
					cclog = new StreamWriter("nolog");
				}
				catch{}
			}

			// When warning is set and the user answers No, the log is closed and nothing in the
			// dataset is changed.
			if(warning)
				if(DialogResult.No == MessageBox.Show("You are about to remove the company with CompanyID - '" + combinefrom + "' and place all of its information under CompanyID - '" + combineto + "'.  Are you sure?",
					"Combine Company",
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
				{
					cclog.Close();
					return;
				}

			// Single quotes are doubled so the IDs can sit inside DataTable.Select string
			// literals; for example O'Neil becomes O''Neil.
			string fromfilter = (combinefrom ?? string.Empty).Replace("'", "''");
			string tofilter = (combineto ?? string.Empty).Replace("'", "''");

			cclog.WriteLine("BEGINNING LOG for combining '" + combinefrom + "' into '" + combineto + "' at " + DateTime.Now.ToString());
			foreach(DataRelation dr in this.Relations)
			{
				if(dr.ParentTable == this.CompanyInfoTable)
				{
					DataTable dt = dr.ChildTable;
					// Child tables whose names do not contain "Company", other than SpecialInfo
					// and PayrollTaxDeposits, are treated as keyed by CompanyID alone, so each row
					// is moved by rewriting its CompanyID.
					if((dt.TableName.IndexOf("Company") == -1) && (dt.TableName != "SpecialInfo") && dt.TableName != "PayrollTaxDeposits")
					{
						//this is a company related table using only 1 key;
						DataRow[] rows = dt.Select("CompanyID = '" + fromfilter + "'");
						if(rows.Length > 0)
						{
							progbar.Value = 0;
							progbar.Maximum = rows.Length;
						}
						curlab.Text = "Combining data in table '" + dt.TableName + "' for '" + combinefrom + "'";
						System.Windows.Forms.Application.DoEvents();

						foreach(DataRow tablerow in rows)
						{
							try
							{
								tablerow["CompanyID"] = combineto;
								progbar.Increment(1);
							}
							catch(ConstraintException ce)
							{
								ce.ToString();
								try
								{
									// If the move breaks a unique constraint, every other primary
									// key column gets the source ID appended to make the row
									// distinct; for example key "A1" from company X becomes
									// "A1(X)" before the move is retried.
									foreach(DataColumn key in dt.PrimaryKey)
									{
										if(key.ColumnName != "CompanyID")
										{
											tablerow[key.ColumnName] = tablerow[key.ColumnName].ToString() + "(" + combinefrom + ")";
										}
									}
									tablerow["CompanyID"] = combineto;
									progbar.Increment(1);
								}
								catch(Exception e2)
								{
									cclog.WriteLine(e2.Message);
								}
							}
							catch(Exception e)
							{
								cclog.WriteLine(e.Message);
							}
						}
					}
					else if(!(dt.TableName == "SpecialInfo") && !(dt.TableName == "CompanyInfo"))
					{
						DataRow[] rows = dt.Select("CompanyID = '" + fromfilter + "'");
						if(rows.Length > 0)
						{
							progbar.Value = 0;
							progbar.Maximum = rows.Length;
						}
						curlab.Text = "Combining data in table '" + dt.TableName + "' for '" + combinefrom + "'";
						//this is a company related table using > 1 key;
						foreach(DataRow tablerow in rows)
						{
							// Builds extra filter terms from the non-CompanyID key columns; keys
							// (CompanyID, State) with State "OH" give " and State = 'OH'".
							string whereclause = string.Empty;
							foreach(DataColumn key in dt.PrimaryKey)
							{
								if((key.ColumnName != "CompanyID"))
									whereclause += " and " + key.ColumnName + " = '" + tablerow[key].ToString().Replace("'", "''") + "'";
							}

							DataRow[] match = dt.Select("CompanyID = '" + tofilter + "'" + whereclause);
							//if there is no match then just move it 
							if(match.Length == 0)
							{
								tablerow["CompanyID"]=combineto;
							}
							//if there is a match, we need to combine it together depending on the type
							else
                            {
                                // When a matching target row exists, total columns are summed into
                                // it and its blank columns are filled from the source row. The
                                // source row itself keeps its CompanyID. If the table has no total
                                // columns, the match is left unchanged.
                                DataTableEx data = (DataTableEx)tablerow.Table;
                                if(data.TotalColumns != null && data.TotalColumns.Count > 0)
								{
									foreach(DataColumn dc in data.Columns)
									{
                                        //if this is a total field, we need to add it together
                                        if (data.GetTotalColumn(dc.ColumnName) != null)
										{
											// Blank, null or unparseable values count as zero, so
											// 100.50 combined with a blank gives 100.50, and
											// 100.50 with 25 gives 125.50.
											decimal matchnumber = 0;
											decimal currnumber = 0;
											if((match[0][dc.ColumnName] != DBNull.Value)&&(match[0][dc.ColumnName].ToString().Trim().Length > 0))
											{
												try{matchnumber = Decimal.Parse(match[0][dc.ColumnName].ToString());}catch{}
											}
											if((tablerow[dc.ColumnName] != DBNull.Value)&&(tablerow[dc.ColumnName].ToString().Trim().Length > 0))
											{
												try{currnumber = Decimal.Parse(tablerow[dc.ColumnName].ToString());}catch{}
                                            }

                                            match[0][dc.ColumnName] = matchnumber+currnumber;
										}
										//otherwise fill in a blank value from the row being combined
										else if((match[0][dc.ColumnName] == DBNull.Value) || (match[0][dc.ColumnName].ToString().Length == 0))
										{
											match[0][dc.ColumnName] = tablerow[dc.ColumnName];
										}
									}
								}
							}
						}
					}
				}
			}

            //remove the company that was combined.
            DataRow[] removerows;
            // Only the first matching company row is deleted; the empty catch means a missing row
            // is simply ignored.
            removerows = CompanyInfoTable.Select("CompanyID = '" + fromfilter + "'");
			try{removerows[0].Delete();}catch{}

			curlab.Text = "Finished combining data.";
			cclog.WriteLine("ENDING LOG for combining '" + combinefrom + "' into '" + combineto + "' at " + DateTime.Now.ToString());
			cclog.Close();
			cclog = null;
		}

		/// <summary>
		/// Runs two passes. The first builds a state-to-wage-base table from CompanySutaTable: the
		/// first company row with a parseable SutaWageBase wins for each state, and rows that are
		/// blank or fail to parse are logged, so a later company can still supply that state. The
		/// second pass builds a SutaWages from each EmployeeSutaInfo row and that state's base,
		/// then writes the result back into the same row. All messages are returned as one string.
		/// </summary>
		public string ReCalculateTaxableSutaWages(System.Windows.Forms.ProgressBar prog)
		{
			// A null bar is replaced by an unattached ProgressBar, so the later progress calls
			// need no null checks.
			if(prog == null)
				prog = new ProgressBar();

			ArrayList loader = new ArrayList();
			decimal wagebase;
			Hashtable wagebases = new Hashtable();
			foreach(DataRow dr in this.CompanySutaTable.Rows)
			{
				try
				{
					string companyid = dr["CompanyID"].ToString();
					string state = dr["State"].ToString();

					if(!wagebases.Contains(state))
					{
						//we need to get the wage base for the state first
						string wagebasestring = dr["SutaWageBase"].ToString();
						if(wagebasestring.Length == 0)
						{
							loader.Add("Could not get the SutaWageBase for state '" + state +"' for company '" + companyid + "' because it was blank.");
							continue;
						}
						try
						{
							wagebase = Decimal.Parse(wagebasestring);
							wagebases.Add(state,wagebase);

							loader.Add("Added " + wagebase.ToString("c") + " as WageBase for state '" + state + "' from company '" + companyid + "'.");
						}
						catch
						{
							loader.Add("Could not parse the SutaWageBase '" + wagebasestring + "' for state '" + state + "' for company '" + companyid + "'.  The wagebase will not be used.");
							continue;
						}
					}
				}
				catch(Exception pe)
				{
					loader.Add("Unexpected Error Attempting to collect WageBases: " + pe.Message);
				}
			}

			//get all the employees and loop through them
			prog.Value = 0;
			prog.Maximum = EmployeeSutaInfo.Rows.Count;
			// Without at least one usable wage base, no employee row is touched and only an abort
			// message is logged.
			if(wagebases.Count > 0)
			{
				foreach(DataRow dr in this.EmployeeSutaInfo.Rows)
				{
					try
					{
						string state = dr["State"].ToString();
						if(!wagebases.Contains(state))
						{
							loader.Add("Cannot recalcuate taxable wages for employee '" + dr["EmployeeID"].ToString() + "' in state '" + state + "' because there is no wagebase.");
						}
						else
						{
							SutaWages workhorse = new SutaWages((decimal)wagebases[state],dr);
							workhorse.FillDataRow(dr);
						}
					}
					catch(ArithmeticException ae)
					{
						loader.Add(ae.Message + "  Employee (" + dr["EmployeeID"].ToString() + ")");
					}
					catch(Exception e)
					{
						loader.Add("Unexpected Error Calculating and Saving Taxable Wages: " + e.Message);
					}
					// Messages are pumped whenever the bar value is a multiple of 2000 (0, 2000,
					// 4000 …), which bounds the UI overhead on large tables.
					if(prog.Value%2000 == 0)
					{
						System.Windows.Forms.Application.DoEvents();
					}
					prog.Increment(1);

				}
			}
			else
			{
				loader.Add("THERE ARE NO VALID SUTA WAGE BASES, WE WONT EVEN ATTEMPT TO CALCULATE THE EXCESS WAGES.  OPERATION ABORTING");
			}

			prog.Value = prog.Maximum;
			// Log entries are joined with "\n\r" after a header line.
			string log = "Suta Taxable Wages were recalculated with the following logging info:\n\r\n\r";
			foreach(string s in loader)
				log += s + "\n\r";
			return log;
		}

		/// <summary>
		/// Returns DataSetName, which ReadXml sets from the document's root element.
		/// </summary>
		public override string ToString()
		{
			return this.DataSetName;
		}	
	
		/// <summary>
		/// Loads data without using a schema. Elements named after existing tables become rows, and
		/// anything else is skipped.
		/// </summary>
		public XmlReadMode ReadXml(string filename, ProgressBar curbar)
		{
			//first clear the current dataset
			this.Clear();

			//create a log
			int subtracter = 0;
			while(true)
			{
				try
				{
					// Tries the log names import0, import1 and so on, retrying with the next
					// number until one MakeLog call returns without throwing.
					MakeLog("import" + subtracter.ToString());
					break;
				}
				catch(Exception)
				{
					subtracter++;
					//just go until we have worked it off.
				}
			}

			// The bar is sized in file lines because ReadXmlTable sets its value from the reader's
			// current line number.
			curbar.Maximum = GetLineCount(filename);

			XmlTextReader textreader = new XmlTextReader(filename);
			try
			{
			bool read = true;
			while(read)
			{
				//this should be the start of the data, start reading a table
				if(textreader.Name == "xml")
				{
					// On the XML declaration, the reader is advanced to the first element, whose
					// name becomes DataSetName.
					while(textreader.Read())
					{
						if(textreader.NodeType == XmlNodeType.Element)
						{
							//this sets the value for the root
							this.DataSetName = textreader.Name;
							break;
						}
					}
				}

				//this is the start of a table element
				if((this.Tables.Contains(textreader.Name) && textreader.NodeType == XmlNodeType.Element))
				{
					// The loop does not read again after this call, because ReadXmlTable leaves
					// the reader on the next table's element and that element must be examined
					// rather than skipped.
					textreader = ReadXmlTable(textreader,this.Tables[textreader.Name],curbar);
				}
				else
				{
					read = textreader.Read();
				}
			}

			}
			finally
			{
				textreader.Close();
			}
			// Always reports IgnoreSchema, since only the tables already defined in the dataset
			// are filled.
			return XmlReadMode.IgnoreSchema;
		}

		/// <summary>
		/// Each element named after dt starts a row, and each child element is stored in the column
		/// of the same name as its text value. The row is added at the table's closing tag. The
		/// reader is returned as soon as it stands on an element of a different known table, or at
		/// the end of the document.
		/// </summary>
		public XmlTextReader ReadXmlTable(XmlTextReader xtr, DataTable dt, ProgressBar curbar)
		{
			//as long as we are not at the end of this object
			do
			{
				if((xtr.Name == dt.TableName && xtr.NodeType == XmlNodeType.Element))
				{
					//start reading the fields and mapping them to data in the table.
					DataRow dr = dt.NewRow();
					while(xtr.Read())
					{
						//this is only a whitespace node, continue
						if(xtr.NodeType == XmlNodeType.Whitespace)continue;
						if(xtr.NodeType != XmlNodeType.Whitespace && xtr.NodeType != XmlNodeType.Element && xtr.NodeType != XmlNodeType.EndElement)
						{
							WriteIfLogging("There was an unexpected NodeType in the Xml.  NodeType - '" + xtr.NodeType.ToString() + "' NodeName - '" + xtr.Name + "' NodeValue - '" + xtr.Value + "'.");
						}
						// A nested element with the table's name starts a fresh row, and the
						// partly filled one is dropped. Between rows, the progress bar is moved
						// every 500th line.
						if(xtr.Name == dt.TableName && xtr.NodeType == XmlNodeType.Element)
						{
							//go ahead and start on a new row now.
							dr = dt.NewRow();
						}
						else
						{
							//do the incrementing
							if((xtr.LineNumber%500) == 0)
								curbar.Value = xtr.LineNumber;

							//this is the end of the element, put the row into the table and return
							if(xtr.Name == dt.TableName && xtr.NodeType == XmlNodeType.EndElement)
							{
								try
								{
									// A row that breaks a constraint is logged with its keys and
									// dropped, and reading continues with the next row.
									dt.Rows.Add(dr);
								}
								catch(InvalidConstraintException ice)
								{
									WriteIfLogging("You attempted to add a row that caused an Invalid Constraint Exception for table '" + dt.TableName + "'. Error: " + ice.Message);
									ice.ToString();
								}
								catch(ConstraintException ce)
								{
									WriteIfLogging("You attempted to add a row that caused a Constraint Exception for table '" + dt.TableName + "'.  Error: " + ce.Message);
									ce.ToString();
								}
								catch(Exception e)
								{
									if(dt.TableName == "EmployeeSutaInfo")
									{
										dt.ToString();
									}
									WriteIfLogging("There was an unexpected error inserting the data for table '" + dt.TableName + "' with Primary Key values of (" + this.GetKeysForError(dr,dt) + ")");
									e.ToString();
								}
						
								break;
							}
							//this is the beginning of a tag.  read the tag
							if(xtr.NodeType == XmlNodeType.Element)
							{
								//read past the opening tag and into the data.  the name will be a column name in the table.
								//we will read this column name into a string
								string fieldname = xtr.Name;
								// For <Name>text</Name> the reader moves onto the text node. For
								// an empty <Name/> it stays on the element, whose Value is empty,
								// so the column receives an empty string. Conversion failures are
								// logged per field.
								if(!xtr.IsEmptyElement)
									xtr.Read();

								//now put the data in the table
								try{dr[fieldname] = xtr.Value;}
								catch(Exception e)
								{
									WriteIfLogging("Error attempting to put data in field '" + fieldname + "' into table '" + dt.TableName + "', the data was '" + xtr.Value + "'. Error: " + e.Message);
								}
							}
						}
					}
				}
				else if(this.Tables.Contains(xtr.Name) && xtr.NodeType == XmlNodeType.Element)
				{
					return xtr;
				}
				//else it is not an element node and it is not the beginning of something we want so continue.

			} while(xtr.Read());
			return xtr;
		}

		/// <summary>
		/// Formats the row's primary key as "CompanyID = 'A1', EmployeeID = '7'", trimming the
		/// trailing ", ". Any error leaves whatever text was built so far.
		/// </summary>
		private string GetKeysForError(DataRow dr, DataTable dt)
		{
			DataColumn[] pkey = dt.PrimaryKey;
			string allkeys = string.Empty;
			try
			{
				foreach (DataColumn dc in pkey)
				{
					allkeys += dc.ColumnName + " = '" + dr[dc.ColumnName].ToString() + "', ";
				}
				if (allkeys != string.Empty)
					allkeys = allkeys.Substring(0, allkeys.Length - 2);
			}
			catch (Exception recoverable)
			{
				recoverable.ToString();
			}
			return allkeys;
		}

		/// <summary>
		/// Needs exactly one submitter company with a parseable ReportingDate. Schedule B months
		/// 1–3 are mapped onto the quarter that ends in the reporting month; a June reporting date
		/// with Month 2 gives 6 - 3 + 2 = 5, which is May. Each valid day becomes a US Withholding
		/// liability.
		/// </summary>
		public void CopyOld941ScheduleBIntoLiabilities(bool deletePriorValues = true)
		{
			if (this.Company941ScheduleB.Rows.Count == 0)
				return;

			DataRow[] submitter = this.CompanyInfoTable.Select("IsSubmitter = '1'");
			if (submitter.Length != 1)
				return;

			if (submitter[0]["ReportingDate"] == DBNull.Value || submitter[0]["ReportingDate"] == null)
				return;

			DateTime param = DateTime.MaxValue;
			if (DateTime.TryParse(submitter[0]["ReportingDate"].ToString(), out param))
			{
				foreach (DataRow dr in this.Company941ScheduleB.Rows)
				{
					string companyid = dr["CompanyID"].ToString();
					Int32 month = 0;
					Int32 day = 0;
					if (Int32.TryParse(dr["Month"].ToString(), out month) && month >= 1 && month <= 3 && Int32.TryParse(dr["Day"].ToString(), out day))
					{
						int relmonth = (param.Month - 3) + month;
						// Days outside the target month are skipped; for example day 31 in a
						// mapped April is ignored.
						if (day >= 1 && day <= DateTime.DaysInMonth(param.Year, relmonth))
						{
							decimal liability = 0;
							if (dr["DailyTaxLiability"] != null && dr["DailyTaxLiability"] != DBNull.Value && Decimal.TryParse(dr["DailyTaxLiability"].ToString(), out liability))
							{
								//we should be able to add this time to the liabilities table then.
								DateTime adjusted = new DateTime(param.Year, relmonth, day);

								DataRow liab = this.Liabilities.NewRow();
								liab["CompanyID"] = companyid;
								liab["Jurisdiction"] = "US";
								liab["Type"] = "Withholding";
								liab["SubType"] = "";
								liab["LiabilityDate"] = adjusted;
								liab["LiabilityAmount"] = liability;

								this.Liabilities.AddandCombine(liab);
							}
						}
					}
				}
			}
			else
				return;
			// Schedule B rows are cleared only after the reporting date has parsed; each early
			// return leaves them in place.
			if (deletePriorValues)
				this.Company941ScheduleB.Rows.Clear();
		}

		/// <summary>
		/// Each row with a two-letter state, a parseable AmountWithheld and a parseable
		/// WagesPaidDate becomes a Withholding liability for "US-" plus the state, dated on the
		/// wage payment date; " oh " becomes "US-OH". Other rows are skipped without logging.
		/// </summary>
		public void CopyOldPayrollTaxDepositsIntoLiabilities(bool deletePriorValues = true)
		{
			if (this.PayrollTaxTable.Rows.Count == 0)
				return;

			foreach (DataRow dr in this.PayrollTaxTable.Rows)
			{
				string companyid = dr["CompanyID"].ToString();
				if (dr["State"] != null && dr["State"] != DBNull.Value)
				{
					string st = dr["State"].ToString().ToUpper().Trim();
					if (st.Length == 2)
					{
						string jurisdiction = "US-" + st;
						decimal liability = 0;
						DateTime param;
						if (dr["AmountWithheld"] != null && dr["AmountWithheld"] != DBNull.Value && Decimal.TryParse(dr["AmountWithheld"].ToString(), out liability)
							&& dr["WagesPaidDate"] != null && dr["WagesPaidDate"] != DBNull.Value && DateTime.TryParse(dr["WagesPaidDate"].ToString(), out param))
						{
							//we should be able to add this time to the liabilities table then.

							DataRow liab = this.Liabilities.NewRow();
							liab["CompanyID"] = companyid;
							liab["Jurisdiction"] = jurisdiction;
							liab["Type"] = "Withholding";
							liab["SubType"] = "";
							liab["LiabilityDate"] = param;
							liab["LiabilityAmount"] = liability;

							this.Liabilities.AddandCombine(liab);
						}
					}
				}
			}
			
			// The whole deposit table is cleared even when some of its rows were skipped.
			if (deletePriorValues)
				this.PayrollTaxTable.Rows.Clear();
		}
 	
	}

}
