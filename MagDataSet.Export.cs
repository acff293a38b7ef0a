/*
 * Serializes the data set's company tables into one XML document rooted at NewDataSet. XMLExport
 * first merges SpecialTable rows into the per-tax-type tables through AddSpecialInfo. It then
 * opens the shared xmlWriter field and calls WriteCompanies, which writes the submitter company
 * first and then every other company through WriteCompany. WriteCompany writes the company's own
 * columns, a Contact group and a CompanyPaymentInfo group, then calls one Write* method per
 * related table. Each of those selects rows by CompanyID and turns non-key columns into child
 * elements with a Value attribute. The writer, progress bars and stage label are fields that
 * XMLExport assigns, so the private writers work only after it has set them.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Syvetix
{
	public partial class MagDataSet : System.Data.DataSet
	{
		
		/// <summary>
		/// Applies each SpecialTable row that has a non-blank Value to one target table chosen by
		/// its MagMediaType, by calling PropComp with the row's CompanyID, FieldName, Value and
		/// Jurisdiction. Rows with a blank or DBNull Value are skipped. Rows with no FieldName or
		/// an unrecognised type are only logged. Any failure is rethrown as a plain Exception that
		/// carries the inner message text but not the inner exception itself.
		/// </summary>
		public void AddSpecialInfo() 
		{
			try 
			{
				DataTable si = SpecialTable;
				// A missing SpecialTable means there is nothing to merge, so the export continues
				// without error.
				if (si == null) 
				{
					return;
				} 
				else 
				{
					System.Collections.Hashtable pairs = null;
					foreach (DataRow prow in si.Rows) 
					{
						DataTableEx table = null;
						// pairs is rebuilt for each row. It collects every column except
						// MagMediaType, and Jurisdiction is stored under both the State key and
						// the Jurisdiction key. In this method it is read back only by the W2 case
						// below.
						pairs = new System.Collections.Hashtable();

						// The cast requires Value to be a string when it is not DBNull. A Value of
						// only whitespace counts as empty, and the row is skipped.
						if (prow["Value"] != DBNull.Value && (((string)prow["Value"]).Trim() != String.Empty))
						{
							// Columns are visited in table order. The W2 case can see Jurisdiction
							// in pairs only if the Jurisdiction column comes before MagMediaType;
							// otherwise the lookup yields null and the state W2 table is chosen.
							foreach (DataColumn col in si.Columns) 
							{
								if (col.ColumnName == "Jurisdiction") 
								{

									// Hashtable.Add throws on a duplicate key. A SpecialTable that
									// also has its own State column therefore makes the row fail,
									// and the error comes back through the outer wrapped
									// exception.
									pairs.Add("State", prow[col.ColumnName]);
									pairs.Add("Jurisdiction", prow[col.ColumnName]);
								
								} 
								else if (col.ColumnName == "MagMediaType") 
								{
									// The type is matched case-insensitively through ToLower. For
									// example, "SUTA" and "suta" both select CompanySutaTable. An
									// unlisted type leaves table null, and the row is only logged
									// further down.
									switch (prow[col.ColumnName].ToString().ToLower()) 
									{
										case "suta":
											table = CompanySutaTable;
											break;
										case "newhire" :
											table = CompanyNewHire;
											// A newhire row whose FieldName is BranchCode goes to
											// the SUTA table instead of the new-hire table.
											if (prow["FieldName"].ToString().Trim() == "BranchCode")
											{
												table = CompanySutaTable;
											}
											break;
										case "w2" :
											table = CompanyStateW2;
											// Jurisdiction US sends the W2 value to the federal
											// table; any other jurisdiction, or none, goes to the
											// state W2 table. The comparison is exact and
											// case-sensitive, so "us" stays state-level.
											if ((pairs["Jurisdiction"] as string) == "US") 
											{	
												table = CompanyFedW2;
											}
											break;
										case "1099" :
											table = Company1099Info;
											break;
										case "401k" :
											table = CompanyContribution401k;
											break;
										case "evs" :
											table = CompanySSNVInfo;
											break;
										default :
											break;
									}
				
			
								}
								else 
								{
									pairs.Add(col.ColumnName, prow[col.ColumnName]);
								}
							}
							// A row with an empty FieldName is logged and not applied, and
							// processing moves on to the next row.
							if ((prow["FieldName"].ToString() == "") || (prow["FieldName"] == null)) 
							{
								WriteIfLogging("There was no fieldname for a special information row.");
							}
							else 
							{
								if (table == null) 
								{
									WriteIfLogging("The package attempted to add special information for an unrecognized" +
										" or unspecified tax type.");
									// The empty catch keeps a failure while logging the type from
									// stopping the remaining rows.
									try 
									{
										WriteIfLogging("\tThe type was : "  + prow["MagMediaType"]);
									} 
									catch 
									{
									}
								}
								else 
								{
									try 
									{
										string jururl = null;
										// A DBNull Jurisdiction is passed to PropComp as null
										// rather than as DBNull.
										if (prow["Jurisdiction"] != DBNull.Value) 
										{
											jururl = (string) prow["Jurisdiction"];
										}
										// The casts require CompanyID, FieldName and Value to be
										// strings. A DBNull CompanyID or a PropComp failure is
										// reported as data incompatible with earlier data, and the
										// outer handler then wraps that message again.
										table.PropComp((string)prow["CompanyID"], (string) prow["FieldName"], (string) prow["Value"], true, jururl);
									} 
									catch (Exception bb)
									{
										throw new Exception("Could not perform a data update-- the data" +
											" was incompatible with earlier data (" + 
											bb.Message + ")");
									}
								}

							}
						}
					}
				}
			} 
			catch (Exception ex) 
			{
				throw new Exception("Error while processing Special Info.  More information: " + ex.Message);
			}
		}
		
		public void XMLExport(string outname)
		{
			// Supplies progress bars and a label that are not placed on any form here, so a caller
			// without a UI can still export.
			XMLExport(outname, new ProgressBar(), new ProgressBar(), new Label());
		}

		/// <summary>
		/// The steps run in a fixed order. The UI fields are assigned first because WriteCompanies
		/// and WriteCompany update them. AddSpecialInfo runs before the writer opens, so merged
		/// special values are already in the tables that get serialized.
		/// </summary>
		public void XMLExport(string outname, ProgressBar pbar, ProgressBar pbartot, Label stagelabel)
		{
			try
			{
				prog = pbar;
				progtot = pbartot;
				stage = stagelabel;
				AddSpecialInfo();
				// XmlTextWriter creates or overwrites the file at outname and writes it with ASCII
				// encoding.
				xmlWriter = new System.Xml.XmlTextWriter(outname, System.Text.Encoding.ASCII);
				xmlWriter.WriteStartDocument();
				xmlWriter.WriteStartElement("NewDataSet");

				WriteCompanies();

				xmlWriter.WriteEndElement();
				xmlWriter.Close();
				// Both bars are set to full only on success, after the writer has been closed.
				pbar.Value = pbar.Maximum;
				pbartot.Value = pbartot.Maximum;
			}
			catch (Exception)
			{
				// On failure the writer is closed to release the file, and throw rethrows the
				// original exception unchanged. The partly written file stays on disk.
				if (xmlWriter != null)
				{
					xmlWriter.Close();
				}
				throw;
			}

			
		}



		/// <summary>
		/// Writes an element named elementName with the trimmed string in its Value attribute.
		/// Null, DBNull and whitespace-only values write nothing. A non-string value fails the
		/// cast, and any failure is rethrown as an Exception whose message is just the element
		/// name; the caller then adds its own section context. Example: "  42 " under Wages gives
		/// &lt;Wages Value="42" /&gt;.
		/// </summary>
		private void WriteDataElement(string elementName, object avalue)
		{
			if (avalue == null || avalue == DBNull.Value) 
			{
				return;
			}

			try 
			{	string s = (string) avalue;
				if (s.Trim().Length > 0) 
				{
					xmlWriter.WriteStartElement(elementName);
					xmlWriter.WriteAttributeString("Value", s.Trim());
					xmlWriter.WriteEndElement();
				}
			}
			catch (Exception)
			{
				throw new Exception(elementName);
			}
		}

		/// <summary>
		/// Follows the same rules as WriteDataElement but writes a trimmed Code attribute before
		/// Value. A null code throws at Trim and is reported by the element name.
		/// </summary>
		private void WriteBox12Element(string elementname, string code, object avalue) 
		{
			if (avalue == null || avalue == DBNull.Value) 
			{
				return;
			}

			try 
			{	string s = (string) avalue;
				if (s.Trim().Length > 0) 
				{
					xmlWriter.WriteStartElement(elementname);
					xmlWriter.WriteAttributeString("Code", code.Trim());
					xmlWriter.WriteAttributeString("Value", s.Trim());
					xmlWriter.WriteEndElement();
				}
			}
			catch (Exception)
			{
				throw new Exception(elementname);
			}
		}

		/// <summary>
		/// Unlike WriteDataElement, this accepts any value type through ToString. It writes Number
		/// and Value attributes and skips amounts that parse to zero.
		/// </summary>
		private void WriteBox1099Element(string elementname, string number, object avalue) 
		{
			if (avalue == null || avalue == DBNull.Value) 
			{
				return;
			}

			try 
			{	string s = avalue.ToString().Trim();
				if (s.Trim().Length > 0) 
				{
					// Zero amounts are not sent.
                    bool numeric = true;
					// A value counts as numeric only if every character is a digit, a period or a
					// comma. "0.00" is numeric and skipped. "-0" or "$0" contains another
					// character, so it is written even though it means zero.
					for (int i = 0; i < s.Trim().Length; i++) 
					{
						if (!Char.IsDigit(s[i]) && s[i] != '.' && s[i] != ',')
						{
							numeric = false;
							break;
						}
					}

					if (numeric) 
					{
						// decimal.Parse uses the current culture. Text such as "1.2.3" passes the
						// character check but fails to parse, and the empty catch then lets it be
						// written unchanged.
						try 
						{
							if (decimal.Parse(s) == 0) 
							{
								return;
							}
						}
						catch
						{
						}
					}

					xmlWriter.WriteStartElement(elementname);
					xmlWriter.WriteAttributeString("Number", number.Trim());
					xmlWriter.WriteAttributeString("Value", s.Trim());
					xmlWriter.WriteEndElement();
				}
			}
			catch (Exception)
			{
				throw new Exception(elementname);
			}
		}

		private bool IsPrimaryKey(DataColumn col)
		{
			// Compares by column name against the owning table's primary key. For a table without
			// a key this returns false for every column, so all of its columns are written as
			// elements.
			foreach (DataColumn c in col.Table.PrimaryKey)
			{
				if (c.ColumnName == col.ColumnName)
				{
					return true;
				}
			}
			return false;
		}

		private void WriteCompanies()
		{							

			// progtot counts companies and advances once per WriteCompany call.
			DataTable CIT = CompanyInfoTable;
			progtot.Value = 0;
			progtot.Maximum = CIT.Rows.Count;

			// First write the submitter.
			DataRow[] drs = CIT.Select("IsSubmitter = '1'");
			// Exactly one row with IsSubmitter equal to the string '1' must exist. Values such as
			// 'True', '01' or DBNull do not count as a submitter.
			if (drs.Length < 1) 
			{
				// Should never be the case.
				throw new Exception("There are no submitter companies, without a submitter company," +
					" magnetic media will not be processed correctly.");
			}
			else if (drs.Length > 1) 
			{
				throw new Exception("There is more then one submitter company, without exactly one " +
					"submitter company, magnetic media will not be processed correctly.");
			}

			// The submitter is written first so it always leads the document. The remaining rows
			// follow in table order.
			WriteCompany(drs[0]);

            foreach(DataRow dr in CIT.Rows)
			{
				// The reference comparison skips the submitter row that was already written, so it
				// is not written twice.
				if (dr != drs[0]) 
				{
					WriteCompany(dr);
				}
			}
		}

		// Write Company information.
		private void WriteCompany(DataRow dr)
		{
			// DoEvents lets the label repaint during this long synchronous export. It also
			// processes any other queued UI messages partway through the export.
			stage.Text = "Processing " + dr["CompanyName"].ToString();
			Application.DoEvents();
			try 
			{
				xmlWriter.WriteStartElement("Company");
				// CompanyID must be a non-null string; DBNull fails the cast and is reported as a
				// Company Info error.
				xmlWriter.WriteAttributeString("CompanyID", (string) dr["CompanyID"]);

				// A missing IsSubmitter is stored back into the row as "0", so the export changes
				// the data set as a side effect.
				if (dr["IsSubmitter"] == DBNull.Value) 
				{
					dr["IsSubmitter"] = "0";
				}
				xmlWriter.WriteAttributeString("IsSubmitter", (string) dr["IsSubmitter"]);

				if (dr["IsSubmitter"].ToString() == "1") 
				{
					// combined is a field set elsewhere. Both branches write CreatorName for the
					// submitter and differ only in the capitalisation of the fixed value.
					if (combined) 
					{
						WriteDataElement("CreatorName", "SyveTix Software");
					} 
					else 
					{
						// Added for auto-inserting creatorname in compliancepackage table.
						WriteDataElement("CreatorName", "Syvetix Software");
					}
				}

				// Key columns, IsSubmitter and columns with the Contact, Pre or payment-related
				// prefixes are held back here. The prefixed columns are written in the Contact and
				// CompanyPaymentInfo groups below, so a new column's name prefix decides which
				// group it lands in.
				foreach (DataColumn c in dr.Table.Columns) 
				{
					if (!IsPrimaryKey(c) 
						&& !c.ColumnName.StartsWith("Contact") 
						&& !c.ColumnName.StartsWith("Pre") 
						&& !c.ColumnName.StartsWith("Bank") 
						&& !c.ColumnName.StartsWith("Payment") 
						&& !c.ColumnName.StartsWith("Liability") 
						&& !c.ColumnName.StartsWith("Convenience")
						&& !c.ColumnName.StartsWith("Credit")
						&& !c.ColumnName.StartsWith("Approved")
						&& c.ColumnName != "IsSubmitter") 
					{						
						// Any column whose name contains Indicator is normalised through
						// NumToBool, and a false result is left out instead of being written as
						// False. Example: "Y" in SomeIndicator gives <SomeIndicator Value="True"
						// />, while "N" or blank writes nothing.
						if (c.ColumnName.IndexOf("Indicator") > -1) 
						{
							if (NumToBool(dr[c.ColumnName]) != "False") 
							{
								WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
							}
						} 
						else 
						{
							WriteDataElement(c.ColumnName, dr[c.ColumnName]);
						}
					}
				}
			
				// Contact and Pre columns go under one Contact element, which is written even when
				// all of them are empty.
				xmlWriter.WriteStartElement("Contact");

				foreach (DataColumn c in dr.Table.Columns) 
				{
					if (c.ColumnName.StartsWith("Contact") 
						|| c.ColumnName.StartsWith("Pre")) 
					{
						WriteDataElement(c.ColumnName, dr[c.ColumnName]);
					}
				}
			
				xmlWriter.WriteEndElement();

				// CompanyPaymentInfo is always written too, even if every Bank, Payment,
				// Liability, Convenience, Credit and Approved column is blank.
				xmlWriter.WriteStartElement("CompanyPaymentInfo");
				
				foreach (DataColumn c in dr.Table.Columns) 
				{
					if (c.ColumnName.StartsWith("Bank") 
						|| c.ColumnName.StartsWith("Payment")
						|| c.ColumnName.StartsWith("Liability")
						|| c.ColumnName.StartsWith("Convenience")
						|| c.ColumnName.StartsWith("Credit") 
						|| c.ColumnName.StartsWith("Approved"))
					{
						WriteDataElement(c.ColumnName, dr[c.ColumnName]);
					}
				}

				xmlWriter.WriteEndElement();
			}
			catch (Exception x) 
			{
				// This handler covers only the company-level part. The related-table writers below
				// have their own handlers, so their errors keep their own section messages.
				throw new Exception("Error while reforming the information for Company Info (" +
					x.Message + ")");
			}

			// Every section below is nested inside the Company element, which is still open. The
			// order of these calls sets the order of child elements in the output.
			WriteCompanyEParameterInfo((string) dr["CompanyID"]);
			WriteCompanyEncryptedFields((string) dr["CompanyID"]);
			WriteCompanyNewHireInfo((string) dr["CompanyID"]);
			WriteCompanySSNVInfo((string) dr["CompanyID"]);
			WriteCompanyEEOInfo((string) dr["CompanyID"]);
			WriteCompanyWorksiteInfo((string) dr["CompanyID"]);
			WriteCompanyFederalW2Info((string) dr["CompanyID"]);
			WriteCompanyCanadaInfo((string) dr["CompanyID"]);
			WriteCompanySutaInfo((string) dr["CompanyID"]);
			WriteCompanyStateW2Info((string) dr["CompanyID"]);
			WriteCompanyLocalW2Info((string) dr["CompanyID"]);
			WriteCompanyContribution401kInfo((string) dr["CompanyID"]);
			WriteCompany1099Info((string) dr["CompanyID"]);
			WriteCompanyChildSupportInfo((string) dr["CompanyID"]);
			WriteCompany941Info((string) dr["CompanyID"]);
			WriteCompany940Info((string) dr["CompanyID"]);
			WriteCompanyW3Info((string) dr["CompanyID"]);
			WriteCompany8027Info((string) dr["CompanyID"]);
			WritePayrollInfo((string) dr["CompanyID"]);
			// When writingSchema is true, the payments, payment histories, liabilities, liability
			// details and totals sections are left out entirely.
			if (!writingSchema) 
			{
				WritePayments((string) dr["CompanyID"]);
				WritePaymentHistories((string) dr["CompanyID"]);
				WriteLiabilities((string) dr["CompanyID"]);
				WriteLiabilityDetails((string) dr["CompanyID"]);
				WriteTotals((string) dr["CompanyID"]);
			}
			WriteEmployees((string) dr["CompanyID"]);
			WriteVendors((string) dr["CompanyID"]);

			// Closes the Company element opened at the start, so it must come after every nested
			// writer.
			xmlWriter.WriteEndElement();
			progtot.Increment(1);
		}

		/// <summary>
		/// Writes the PayrollTaxDeposits wrapper only when the company has deposit rows; Payments
		/// and Liabilities always write theirs. State and WagesPaidDate must be strings. They
		/// become attributes, and they are also written as child elements unless they are primary
		/// key columns.
		/// </summary>
		private void WritePayrollInfo(string compid) 
		{
			try 
			{
				DataTable table	= PayrollTaxTable;
				// Single quotes are doubled so an ID such as A'B stays inside the string literal
				// of the DataTable.Select filter instead of ending it early.
				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");

				if (drs.Length == 0) 
				{
					return;
				}

				xmlWriter.WriteStartElement("PayrollTaxDeposits");			

				foreach (DataRow dr in drs) 
				{					
					xmlWriter.WriteStartElement("TaxDeposit");
					
					xmlWriter.WriteAttributeString("State", (string) dr["State"]);					
					xmlWriter.WriteAttributeString("WagesPaidDate", (string) dr["WagesPaidDate"]);

					foreach (DataColumn c in table.Columns) 
					{
						if (!IsPrimaryKey(c)) 
						{
                            if (c.ColumnName.IndexOf("Indicator") > -1) 
							{
								if (NumToBool(dr[c.ColumnName]) != "False") 
								{
									WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
								}
							} 
							else 
							{
								WriteDataElement(c.ColumnName, dr[c.ColumnName]);
							}
						}
					}
					

					xmlWriter.WriteEndElement();
				}

				xmlWriter.WriteEndElement();

			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for Company Payroll (" +
					x.Message + ")");
			}
		}

		private void WriteCompany1099Info(string compid) 
		{
			try 
			{
				DataTable table	= Company1099Info;
				// There is one Company1099Info element per matching row and no wrapper, so a
				// company without rows produces nothing here.
				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");

				foreach (DataRow dr in drs) 
				{					
					xmlWriter.WriteStartElement("Company1099Info");

					foreach (DataColumn c in table.Columns) 
					{
						if (!IsPrimaryKey(c)) 
						{
							if (c.ColumnName.IndexOf("Indicator") > -1) 
							{
								if (NumToBool(dr[c.ColumnName]) != "False") 
								{
									WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
								}
							} 
							else 
							{
								WriteDataElement(c.ColumnName, dr[c.ColumnName]);
							}
						}
					}
					
					xmlWriter.WriteEndElement();
				}
			
			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for Company 1099 Info(" +
					x.Message + ")");
			}
		}

		private void WriteCompanyChildSupportInfo(string compid) 
		{
			try 
			{
				DataTable table	= CompanyChildSupport;
				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");

				foreach (DataRow dr in drs) 
				{					
					xmlWriter.WriteStartElement("CompanyChildSupportInfo");
					// Type must be a non-null string; it is written as an attribute before the
					// column elements.
					xmlWriter.WriteAttributeString("Type", (string) dr["Type"]);

					foreach (DataColumn c in table.Columns) 
					{
						if (!IsPrimaryKey(c)) 
						{
							if (c.ColumnName.IndexOf("Indicator") > -1) 
							{
								if (NumToBool(dr[c.ColumnName]) != "False") 
								{
									WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
								}
							} 
							else 
							{
								WriteDataElement(c.ColumnName, dr[c.ColumnName]);
							}
						}
					}
					
					xmlWriter.WriteEndElement();
				}
			
			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for Company Child Support Info(" +
					x.Message + ")");
			}
		}
		
		private void WriteCompany941Info(string compid)
		{		

			try 
			{
				DataTable table	= Company941;
				DataTable stables = Company941ScheduleB;
				// Each 941 row gets its non-key columns, then three ScheduleB elements, then a
				// ScheduleR group when writingSchema is false and client rows exist.
				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");


				// <Company941Info>
				foreach (DataRow dr in drs) 
				{					
					xmlWriter.WriteStartElement("Company941Info");

					foreach (DataColumn c in table.Columns) 
					{
						if (!IsPrimaryKey(c) ) 
						{
							if (c.ColumnName.IndexOf("Indicator") > -1) 
							{
								if (NumToBool(dr[c.ColumnName]) != "False") 
								{
									WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
								}
							} 
							else 
							{

								WriteDataElement(
									c.ColumnName,
									dr[c.ColumnName]);
							}
						}
					}

					// </Company941Info>

					// <ScheduleB> - Complex element
					DataRow[] pdrs;
					// Months 1, 2 and 3 are always written, even with no daily rows, so each
					// Company941Info holds exactly three ScheduleB children. The filter compares
					// Month as the text '1', '2' or '3', so rows must store the month in that form
					// to be picked up.
					for (int i = 1; i < 4; i++) 
					{
						// Schedule rows are selected by company and month only. If a company has
						// several 941 rows, each one gets the same ScheduleB content.
						pdrs = stables.Select("CompanyID = '" + compid.Replace("'", "''") + "' and Month = '" + i.ToString() + "'");
						xmlWriter.WriteStartElement("ScheduleB");
						xmlWriter.WriteAttributeString("Month", i.ToString());
						foreach (DataRow pdr in pdrs) 
						{
							xmlWriter.WriteStartElement("DailyTaxLiability");
							// Day and DailyTaxLiability are written as attributes, not elements,
							// and both must be non-null strings.
							xmlWriter.WriteAttributeString("Day", (string) pdr["Day"]);					
							xmlWriter.WriteAttributeString("Value", (string) pdr["DailyTaxLiability"]);
							xmlWriter.WriteEndElement();
						}
						xmlWriter.WriteEndElement();
					}
					// </ScheduleB>

					if (!writingSchema) 
					{
						// <ScheduleR>
						DataTable rables = Company941ScheduleR;
						DataRow[] rdrs = rables.Select("CompanyID = '" + compid.Replace("'", "''") + "'");

						// ScheduleR is left out when there are no client rows, unlike ScheduleB.
						if (rdrs.Length > 0) 
						{
							xmlWriter.WriteStartElement("ScheduleR");

							foreach (DataRow pdr in rdrs)
							{

								xmlWriter.WriteStartElement("Client");

								// Number and CompID must be strings. They are written as
								// attributes and are also written again as elements unless they
								// are key columns.
								xmlWriter.WriteAttributeString("Number", (string) pdr["Number"]);					
								xmlWriter.WriteAttributeString("CompID", (string) pdr["CompID"]);

								foreach (DataColumn c in rables.Columns) 
								{
									if (!IsPrimaryKey(c)) 
									{
										if (c.ColumnName.IndexOf("Indicator") > -1) 
										{
											if (NumToBool(pdr[c.ColumnName]) != "False") 
											{
												WriteDataElement(c.ColumnName, NumToBool(pdr[c.ColumnName]));
											}
										} 
										else 
										{
											WriteDataElement(c.ColumnName, pdr[c.ColumnName]);
										}
									}
								}

								xmlWriter.WriteEndElement();
							}
						
							xmlWriter.WriteEndElement();
					
						// </ScheduleR>
						}

					}
			
					// Closes Company941Info after its ScheduleB and ScheduleR children.
					xmlWriter.WriteEndElement();
					
				}

			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for Company 941 Info(" +
					x.Message + ")");
			}
		}

		private void WriteCompany940Info(string compid)
		{			
			try 
			{
				DataTable table	= Company940;
				// Inside each 940 element, a Company940StateCreditReductions wrapper follows the
				// columns. It is written even when empty and holds every credit-reduction row for
				// the company.
				DataTable stable = Company940StateCreditReductions;

				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");

				foreach (DataRow dr in drs) 
				{					
					xmlWriter.WriteStartElement("Company940Info");
					foreach (DataColumn c in table.Columns) 
					{
						if (!IsPrimaryKey(c)) 
						{
						
							if (c.ColumnName.IndexOf("Indicator") > -1) 
							{
								if (NumToBool(dr[c.ColumnName]) != "False") 
								{
									WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
								}
							} 
							else 
							{
								WriteDataElement(c.ColumnName, 
									dr[c.ColumnName]);
							}
						}
					}


					xmlWriter.WriteStartElement("Company940StateCreditReductions");
					DataRow[] srs = stable.Select("CompanyID = '" + compid.Replace("'", "''") + "'");
					foreach (DataRow sr in srs) 
					{
						xmlWriter.WriteStartElement("Company940StateCreditReduction");
						// State goes through ToString, so a DBNull state gives an empty attribute
						// instead of the cast failure the other writers raise.
						xmlWriter.WriteAttributeString("State", sr["State"].ToString());
						
						foreach (DataColumn c in stable.Columns) 
						{
							if (!IsPrimaryKey(c)) 
							{
								if (c.ColumnName.IndexOf("Indicator") > -1) 
								{
									if (NumToBool(sr[c.ColumnName]) != "False") 
									{
										WriteDataElement(c.ColumnName, NumToBool(sr[c.ColumnName]));
									}
								} 
								else 
								{
									WriteDataElement(c.ColumnName, 
										sr[c.ColumnName]);
								}
							}
						}

						xmlWriter.WriteEndElement();
					}
					// The first end tag closes the reductions wrapper, and the next one closes
					// Company940Info.
					xmlWriter.WriteEndElement();
					xmlWriter.WriteEndElement();


				}

			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for Company 940 Info(" +
					x.Message + ")");
			}
		}

		private void WriteCompanyW3Info(string compid)
		{		
			// Should NOT have child elements beneath the W3
			try 
			{
				// Columns are written as child elements of one CompanyW3Info per row; the element
				// itself gets no attributes.
				DataTable table	= CompanyW3;
				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");


				// <CompanyW3Info>
				foreach (DataRow dr in drs) 
				{					
					xmlWriter.WriteStartElement("CompanyW3Info");

					foreach (DataColumn c in table.Columns) 
					{
						if (!IsPrimaryKey(c)) 
						{
							if (c.ColumnName.IndexOf("Indicator") > -1) 
							{
								if (NumToBool(dr[c.ColumnName]) != "False") 
								{
									WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
								}
							} 
							else 
							{

								WriteDataElement(
									c.ColumnName,
									dr[c.ColumnName]);
							}
						}
					}

					xmlWriter.WriteEndElement();
				}
			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for Company W3 Info(" +
					x.Message + ")");
			}
		}

		private void WriteCompany8027Info(string compid)
		{		
			try 
			{
				DataTable table	= Company8027;
				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");


				// <Company8027Info>
				foreach (DataRow dr in drs) 
				{					
					xmlWriter.WriteStartElement("Company8027Info");
					// EstablishmentID must be a string and is written as an attribute; there is
					// one Company8027Info per establishment row.
					xmlWriter.WriteAttributeString("EstablishmentID", (string) dr["EstablishmentID"]);

					foreach (DataColumn c in table.Columns) 
					{
						if (!IsPrimaryKey(c)) 
						{
							if (c.ColumnName.IndexOf("Indicator") > -1) 
							{
								if (NumToBool(dr[c.ColumnName]) != "False") 
								{
									WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
								}
							} 
							else 
							{

								WriteDataElement(
									c.ColumnName,
									dr[c.ColumnName]);
							}
						}
					}

					xmlWriter.WriteEndElement();
				}
			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for Company 8027 Info(" +
					x.Message + ")");
			}
		}
		// Payments
		//
		///////////////////////////////////////////////////////////////////////////
		private void WritePayments(string compid) 
		{
			try 
			{
				DataTable table	= Payments;
				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");

				// The Payments wrapper is always written, even for a company with no payment rows.
				xmlWriter.WriteStartElement("Payments");
				
				foreach (DataRow dr in drs) 
				{					
					xmlWriter.WriteStartElement("Payment");
					
					// Jurisdiction, Type, SubType and PaymentDate are required string attributes.
					// A DBNull in any of them fails the cast and aborts the section with the
					// Payments message.
					xmlWriter.WriteAttributeString("Jurisdiction", (string) dr["Jurisdiction"]);					
					xmlWriter.WriteAttributeString("Type", (string) dr["Type"]);					
					xmlWriter.WriteAttributeString("SubType", (string) dr["SubType"]);					
					xmlWriter.WriteAttributeString("PaymentDate", (string) dr["PaymentDate"]);					

					foreach (DataColumn c in table.Columns) 
					{
						if (!IsPrimaryKey(c)) 
						{
							if (c.ColumnName.IndexOf("Indicator") > -1) 
							{
								if (NumToBool(dr[c.ColumnName]) != "False") 
								{
									WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
								}
							} 
							else 
							{
								WriteDataElement(c.ColumnName, dr[c.ColumnName]);
							}
						}
					}
					
					xmlWriter.WriteEndElement();
				}

				xmlWriter.WriteEndElement();

			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for Payments (" +
					x.Message + ")");
			}
		}

		///////////////////////////////////////////////////////////////////////////
		// Payment History
		//
		// <PaymentHistory Type Subtype PaymentDate ... </PaymentHistory>

		private void WritePaymentHistories(string compid) 
		{
			try 
			{
				DataTable table	= PaymentHistories;
				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");

				// Uses the same structure and attribute rules as Payments, under PaymentHistories
				// and PaymentHistory elements.
				xmlWriter.WriteStartElement("PaymentHistories");
				
				foreach (DataRow dr in drs) 
				{					
					xmlWriter.WriteStartElement("PaymentHistory");
					
					xmlWriter.WriteAttributeString("Jurisdiction", (string) dr["Jurisdiction"]);					
					xmlWriter.WriteAttributeString("Type", (string) dr["Type"]);					
					xmlWriter.WriteAttributeString("SubType", (string) dr["SubType"]);					
					xmlWriter.WriteAttributeString("PaymentDate", (string) dr["PaymentDate"]);					

					foreach (DataColumn c in table.Columns) 
					{
						if (!IsPrimaryKey(c)) 
						{
							if (c.ColumnName.IndexOf("Indicator") > -1) 
							{
								if (NumToBool(dr[c.ColumnName]) != "False") 
								{
									WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
								}
							} 
							else 
							{
								WriteDataElement(c.ColumnName, dr[c.ColumnName]);
							}
						}
					}
					
					xmlWriter.WriteEndElement();
				}

				xmlWriter.WriteEndElement();

			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for Payment Histories (" +
					x.Message + ")");
			}
		}

		///////////////////////////////////////////////////////////////////////////
		// Liabilities
		//
		// <Liability Type Subtype LiabilyDate ... </Liability>

		private void WriteLiabilities(string compid) 
		{
			try 
			{
				DataTable table	= Liabilities;
				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");

				// The Liabilities wrapper is always written. Each Liability is keyed by
				// LiabilityDate instead of PaymentDate.
				xmlWriter.WriteStartElement("Liabilities");
				
				foreach (DataRow dr in drs) 
				{					
					xmlWriter.WriteStartElement("Liability");
					
					xmlWriter.WriteAttributeString("Jurisdiction", (string) dr["Jurisdiction"]);					
					xmlWriter.WriteAttributeString("Type", (string) dr["Type"]);					
					xmlWriter.WriteAttributeString("SubType", (string) dr["SubType"]);					
					xmlWriter.WriteAttributeString("LiabilityDate", (string) dr["LiabilityDate"]);					

					foreach (DataColumn c in table.Columns) 
					{
						if (!IsPrimaryKey(c)) 
						{
							if (c.ColumnName.IndexOf("Indicator") > -1) 
							{
								if (NumToBool(dr[c.ColumnName]) != "False") 
								{
									WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
								}
							} 
							else 
							{
								WriteDataElement(c.ColumnName, dr[c.ColumnName]);
							}
						}
					}
					
					xmlWriter.WriteEndElement();
				}

				xmlWriter.WriteEndElement();

			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for Liabilities (" +
					x.Message + ")");
			}
		}

		private void WriteLiabilityDetails(string compid) 
		{
			try 
			{
				DataTable table	= LiabilityDetails;
				// Rows are selected by company only, so details for every employee of the company
				// share one LiabilityDetails wrapper, each with its own EmployeeID attribute.
				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");

				// <LiabilityDetails>
				xmlWriter.WriteStartElement("LiabilityDetails");
				foreach (DataRow dr in drs) 
				{					
					// <LiabilityDetail>
					xmlWriter.WriteStartElement("LiabilityDetail");
					
					xmlWriter.WriteAttributeString("EmployeeID", (string) dr["EmployeeID"]);					
					xmlWriter.WriteAttributeString("Jurisdiction", (string) dr["Jurisdiction"]);					
					xmlWriter.WriteAttributeString("Type", (string) dr["Type"]);					
					xmlWriter.WriteAttributeString("SubType", (string) dr["SubType"]);					
					xmlWriter.WriteAttributeString("LiabilityDate", (string) dr["LiabilityDate"]);					

					foreach (DataColumn c in table.Columns) 
					{
						if (!IsPrimaryKey(c)) 
						{
							if (c.ColumnName.IndexOf("Indicator") > -1) 
							{
								if (NumToBool(dr[c.ColumnName]) != "False") 
								{
									WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
								}
							} 
							else 
							{
								WriteDataElement(c.ColumnName, dr[c.ColumnName]);
							}
						}
					}
					
					xmlWriter.WriteEndElement();
				}
				xmlWriter.WriteEndElement();

			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for LiabilityDetails (" +
					x.Message + ")");
			}
		}

		///////////////////////////////////////////////////////////////////////////
		// Totals
		//
		// <Total> ... </Total>

		private void WriteTotals(string compid) 
		{
			try 
			{
				DataTable table	= Totals;
				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");

				// The Totals wrapper is always written. Each Total carries State and TotalName as
				// required string attributes.
				xmlWriter.WriteStartElement("Totals");
				
				foreach (DataRow dr in drs) 
				{					
					xmlWriter.WriteStartElement("Total");

					xmlWriter.WriteAttributeString("State", (string) dr["State"]);					
					xmlWriter.WriteAttributeString("TotalName", (string) dr["TotalName"]);					

					foreach (DataColumn c in table.Columns) 
					{
						if (!IsPrimaryKey(c)) 
						{							
							if (c.ColumnName.IndexOf("Indicator") > -1) 
							{
								if (NumToBool(dr[c.ColumnName]) != "False") 
								{
									WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
								}
							} 
							else 
							{
								WriteDataElement(c.ColumnName, dr[c.ColumnName]);
							}
						}
					}
					
					xmlWriter.WriteEndElement();
				}

				xmlWriter.WriteEndElement();

			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for Totals (" +
					x.Message + ")");
			}
		}


		// No child elements.
		private void WriteCompanyFederalW2Info(string compid)
		{		
			try 
			{
				DataTable table	= CompanyFedW2;
				// This also writes any W2 values that AddSpecialInfo routed here for the US
				// jurisdiction.
				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");


				// <CompanyFederalW2Info>
				foreach (DataRow dr in drs) 
				{					
					xmlWriter.WriteStartElement("CompanyFederalW2Info");

					foreach (DataColumn c in table.Columns) 
					{
						if (!IsPrimaryKey(c)) 
						{
							if (c.ColumnName.IndexOf("Indicator") > -1) 
							{
								if (NumToBool(dr[c.ColumnName]) != "False") 
								{
									WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
								}
							} 
							else 
							{

								WriteDataElement(
									c.ColumnName,
									dr[c.ColumnName]);
							}
						}
					}

					xmlWriter.WriteEndElement();
				}
			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for Company FederalW2 Info(" +
					x.Message + ")");
			}
		}

		/// <summary>
		/// Unlike the other writers, every non-key column becomes an attribute instead of a child
		/// element, and ParameterValue is renamed Value. Values are cast without checks, so a
		/// DBNull in any column aborts the section, while empty strings are written as empty
		/// attributes. ParameterName is written as Name and, unless it is a key column, again under
		/// its own name.
		/// </summary>
		private void WriteCompanyEParameterInfo(string compid) 
		{		
			try 
			{
				DataTable table	= CompanyEParameters;
				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");

				xmlWriter.WriteStartElement("EParameters");

				foreach (DataRow dr in drs) 
				{					
					xmlWriter.WriteStartElement("EParameter");
					xmlWriter.WriteAttributeString("Name", (string) dr["ParameterName"]);

					foreach (DataColumn c in table.Columns) 
					{
						if (c.ColumnName == "ParameterValue")
						{
							xmlWriter.WriteAttributeString("Value", (string) dr[c.ColumnName]);
						}
						else if (!IsPrimaryKey(c))
						{
							xmlWriter.WriteAttributeString(c.ColumnName, (string) dr[c.ColumnName]);
						}
					}
					xmlWriter.WriteEndElement();
				}
				xmlWriter.WriteEndElement();
			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for EParamters (" +
					x.Message + ")");
			}
		}

		private void WriteCompanyEncryptedFields(string compid) 
		{		
			try 
			{
				// FieldName becomes an attribute. The other columns go through WriteDataElement,
				// so blank values are left out.
				DataTable table	= CompanyEncryptedFields;
				DataRow[] drs = table.Select("CompanyID = '" + compid.Replace("'", "''") + "'");

				xmlWriter.WriteStartElement("EncryptedFields");

				foreach (DataRow dr in drs) 
				{					
					xmlWriter.WriteStartElement("EncryptedField");
					xmlWriter.WriteAttributeString("FieldName", (string) dr["FieldName"]);
					
					foreach (DataColumn c in table.Columns) 
					{
						if (!IsPrimaryKey(c))
						{
							if (c.ColumnName.IndexOf("Indicator") > -1) 
							{
								if (NumToBool(dr[c.ColumnName]) != "False") 
								{
									WriteDataElement(c.ColumnName, NumToBool(dr[c.ColumnName]));
								}
							} 
							else 
							{
								WriteDataElement(c.ColumnName, dr[c.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}
				xmlWriter.WriteEndElement();
			}
			catch (Exception x) 
			{
				throw new Exception("Error while reforming the information for Encrypted Fields (" +
					x.Message + ")");
			}
		}

	}
}
