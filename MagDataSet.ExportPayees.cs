/*
 * Writes the remaining company-level sections (Canada, new hire, SSNV, EEO, worksites, state and
 * local W2, 401k and SUTA) and the Employees and Vendors sections with their nested records. Each
 * writer selects rows from one table by CompanyID, and also by EmployeeID or VendorID for nested
 * records. It opens an element, writes identifying columns as attributes, writes non-key columns
 * through WriteDataElement and normalises Indicator columns with NumToBool. WriteEmployees and
 * WriteVendors call the per-employee and per-vendor writers and advance the shared prog bar.
 * WriteEmployees and WriteEmployeeSutaInfo share the wroteoi field so that OfficerIndicator is
 * written at most once per employee.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;

namespace Syvetix
{
	public partial class MagDataSet:DataSet
	{

		private void WriteCompanyCanadaInfo(string compid)
		{

			try
			{
				// There is one CompanyCanadaInfo element per matching row, with no wrapper and no
				// attributes. Blank values and false Indicator values are left out.
				DataTable tbl = CompanyCanada;
				DataRow[] rows  = tbl.Select("CompanyID = '" + compid.Replace("'","''") + "'");

				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("CompanyCanadaInfo");
					
					//Write all the attributes
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
									WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Company FederalW2 Info(" + Exc.Message + ")");
			}


		}

		private void WriteCompanyNewHireInfo(string compid)
		{

			try
			{
				DataTable tbl = CompanyNewHire;
				DataRow[] rows  = tbl.Select("CompanyID = '" + compid.Replace("'","''") + "'");

				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("CompanyNewHireInfo");
					
					//Write all the attributes
					foreach(DataColumn col in tbl.Columns)
					{
						// Besides key columns, any column whose name contains Health is left out
						// of the new-hire output.
						if(!IsPrimaryKey(col) && col.ColumnName.IndexOf("Health")==-1)
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
									WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Company NewHire Info(" + Exc.Message + ")");
			}


		}
		private void WriteCompanySSNVInfo(string compid)
		{

			try
			{
				DataTable tbl = CompanySSNVInfo;
				DataRow[] rows  = tbl.Select("CompanyID = '" + compid.Replace("'","''") + "'");

				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("CompanySSNVInfo");
					
					//Write all the attributes
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col) && col.ColumnName.IndexOf("Health")==-1)
						{
							// Unlike most writers, Indicator columns here are written even when
							// false. NumToBool always returns True or False, a non-empty string
							// that WriteDataElement never skips, so blank, DBNull or unrecognised
							// input produces Value="False".
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
								WriteDataElement(col.ColumnName,NumToBool(row[col.ColumnName]));
							}
							else
							{
									WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Company SSNV Info (" + Exc.Message + ")");
			}


		}
		private void WriteCompanyEEOInfo(string compid)
		{

			try
			{
				DataTable tbl = CompanyEEOInfo;
				DataRow[] rows  = tbl.Select("CompanyID = '" + compid.Replace("'","''") + "'");

				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("CompanyEEOInfo");
					
					//Write all the attributes
					foreach(DataColumn col in tbl.Columns)
					{
						// As in the SSNV writer, Health columns are skipped and every Indicator
						// column is written as True or False whatever its value.
						if(!IsPrimaryKey(col) && col.ColumnName.IndexOf("Health")==-1)
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
								WriteDataElement(col.ColumnName,NumToBool(row[col.ColumnName]));
							}
							else
							{
									WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Company EEO Info (" + Exc.Message + ")");
			}


		}

		private void WriteCompanyWorksiteInfo(string compid)
		{
			try
			{
				DataTable tbl = CompanyWorksiteInfo;
				DataRow[] rows  = tbl.Select("CompanyID = '" + compid.Replace("'","''") + "'");

				// The Worksites wrapper is always written. Each Worksite carries WorksiteID as an
				// attribute, and WorksiteID must be a non-null string.
				xmlWriter.WriteStartElement("Worksites");
				
				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("Worksite");

					//Write all the attributes
					string worksiteid = (string)row["WorksiteID"];
					xmlWriter.WriteAttributeString("WorksiteID", worksiteid);

					foreach(DataColumn col in tbl.Columns)
					{
						if (!IsPrimaryKey(col) && col.ColumnName.IndexOf("Health")==-1)
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
									WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}

					// Statistics rows are matched on WorksiteID alone, and only statsrows[0] is
					// written, so any further rows for the same worksite do not appear. With no
					// matching row, the CurrentEmploymentStatistics child is left out.
					DataRow[] statsrows = CompanyCurrentEmploymentStatisticsInfo.Select("WorksiteID = '" + worksiteid.Replace("'","''") + "'");
					if (statsrows.Length > 0)
					{
						xmlWriter.WriteStartElement("CurrentEmploymentStatistics");
						foreach(DataColumn col in CompanyCurrentEmploymentStatisticsInfo.Columns)
						{
							if (!IsPrimaryKey(col) && col.ColumnName.IndexOf("Health")==-1)
							{
								if(col.ColumnName.IndexOf("Indicator") > -1)
								{
                                    if (NumToBool(statsrows[0][col.ColumnName]) != "False")
                                    {
                                        WriteDataElement(col.ColumnName, NumToBool(statsrows[0][col.ColumnName]));
                                    }
								}
								else
								{
										WriteDataElement(col.ColumnName, statsrows[0][col.ColumnName]);
								}
							}
						}
						xmlWriter.WriteEndElement();
					}
					xmlWriter.WriteEndElement();
				}

				xmlWriter.WriteEndElement();
			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Company Multi Worksite Info (" + Exc.Message + ")");
			}
		}

		private void WriteCompanyStateW2Info(string compid)
		{

			try
			{
				DataTable tbl = CompanyStateW2;
				DataRow[] rows  = tbl.Select("CompanyID = '" + compid.Replace("'","''") + "'");

				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("CompanyStateW2Info");
					// State is a required string attribute, and there is one CompanyStateW2Info
					// element per state row.
					xmlWriter.WriteAttributeString("State", (string)row["State"]);
					//Write all the attributes
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                //if NumtoBool = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
									WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Company StateW2 Info(" + Exc.Message + ")");
			}

		}

		private void WriteCompanyLocalW2Info(string compid)
		{

			try
			{
				DataTable tbl = CompanyLocalW2;
				DataRow[] rows  = tbl.Select("CompanyID = '" + compid.Replace("'","''") + "'");

				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("CompanyLocalW2Info");
					// State, LocalCode and MunicipalityCode form the attribute set, and all three
					// must be non-null strings.
					xmlWriter.WriteAttributeString("State", (string)row["State"]);
					xmlWriter.WriteAttributeString("LocalCode", (string)row["LocalCode"]);
					xmlWriter.WriteAttributeString("MunicipalityCode", (string)row["MunicipalityCode"]);
					//Write all the attributes
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                //if NumtoBool = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
									WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Company StateW2 Info(" + Exc.Message + ")");
			}

		}

		private void WriteCompanyContribution401kInfo(string compid)
		{

			try
			{
				DataTable tbl = CompanyContribution401k;
				DataRow[] rows  = tbl.Select("CompanyID = '" + compid.Replace("'","''") + "'");

				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("CompanyContribution401kInfo");
					// Type is the only attribute; there is one element per contribution row.
					xmlWriter.WriteAttributeString("Type", (string)row["Type"]);
					//Write all the attributes
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                //if NumtoBool = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
									WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Company StateW2 Info(" + Exc.Message + ")");
			}

		}
		private void WriteCompanySutaInfo(string compid)
		{

			try
			{
				DataTable tbl = CompanySutaTable;
				DataRow[] rows  = tbl.Select("CompanyID = '" + compid.Replace("'","''") + "'");

				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("CompanySutaInfo");
					// State is the attribute that tells apart the CompanySutaInfo elements of one
					// company.
					xmlWriter.WriteAttributeString("State", (string)row["State"]);
					//Write all the attributes
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                //if NumtoBool = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
									WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Company Suta Info(" + Exc.Message + ")");
			}

		}
		
		private void WriteVendors(string compid)
		{

			try
			{
				DataTable tbl = VendorInfo;
				DataRow[] rows  = tbl.Select("CompanyID = '" + compid.Replace("'","''") + "'");
				// Value is reset to 0 but Maximum grows by this company's vendor count. The bar's
				// range keeps adding up across sections and companies while Value restarts each
				// time. Example: a bar with Maximum 100 that took 10 employees has Maximum 110;
				// with 4 vendors it becomes 114 and ends at Value 4.
				this.prog.Value = 0;
				this.prog.Maximum += rows.Length;
				xmlWriter.WriteStartElement("Vendors");
				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("Vendor");
					// The row is read through the VendorId name. DataRow lookup by column name
					// falls back to a case-insensitive match, so a column named VendorID is found
					// as well.
					xmlWriter.WriteAttributeString("VendorID", (string)row["VendorId"]);
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                //if NumtoBool = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
									WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					// The nested forms are written inside the Vendor element, which is still open,
					// in the order 1099, contract, 1042. The Vendor element is closed only after
					// all three.
					WriteVendor1099Info(compid,(string)row["VendorId"]);
					WriteVendorContractInfo(compid,(string)row["VendorId"]);
					WriteVendor1042Info(compid,(string)row["VendorId"]);
					xmlWriter.WriteEndElement();
					this.prog.Increment(1);
				}
				xmlWriter.WriteEndElement();
			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Vendor Data (" + Exc.Message + ")");
			}

		}

		private void WriteEmployees(string compid)
		{

			try
			{
				DataTable tbl = EmployeeInfoTable;
				// Each Employee gets its non-key columns, then OfficerIndicator, then the nested
				// sections in a fixed order. prog follows the same growing-maximum scheme as
				// WriteVendors.
				DataRow[] rows  = tbl.Select("CompanyID = '" + compid.Replace("'","''") + "'");
				this.prog.Value = 0;
				this.prog.Maximum += rows.Length;
				xmlWriter.WriteStartElement("Employees");
				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("Employee");
					xmlWriter.WriteAttributeString("EmployeeID", (string)row["EmployeeId"]);
					foreach(DataColumn col in tbl.Columns)
					{
						// OfficerIndicator is kept out of the column loop and handled after it, so
						// the SUTA writer can supply it when the employee row has none.
						if(!IsPrimaryKey(col) && col.ColumnName != "OfficerIndicator")
						{
							// NewHireIndicator bypasses NumToBool and is written as its trimmed
							// raw text, so values such as 1 or Y stay as stored.
							if(col.ColumnName.IndexOf("Indicator") > -1 && col.ColumnName != "NewHireIndicator")
							{
                                //if NumtoBool = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
								WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					// wroteoi is reset for each employee and is read later by
					// WriteEmployeeSutaInfo for the same employee.
					wroteoi = false;
					// Example: OfficerIndicator "y" writes True here and sets wroteoi, so the SUTA
					// rows add nothing. "N" writes nothing here and leaves wroteoi false, so the
					// first SUTA row with a true OfficerIndicator writes it instead.
					if(NumToBool(row["OfficerIndicator"]) != "False")
					{
						string str = row["OfficerIndicator"].ToString();
						if(str.Length > 0 && str != null &&  row["OfficerIndicator"] != System.DBNull.Value)
						{
							wroteoi = true;
						}
                        WriteDataElement("OfficerIndicator", NumToBool(row["OfficerIndicator"]));
					}
					// These calls nest every section inside the open Employee element, and their
					// order is the order of child elements in the output.
					WriteEmployeeFederalW2Info(compid, (string)row["EmployeeId"]);
					WriteEmployeeCanadaInfo(compid, (string)row["EmployeeId"]);
					WriteEmployeeCanadaROEInfo(compid, (string)row["EmployeeId"]);
					WriteEmployeeSutaInfo(compid, (string)row["EmployeeId"]);
					WriteEmployeeStateOtherInfo(compid, (string)row["EmployeeId"]);
					WriteEmployeeStateW2Info(compid, (string)row["EmployeeId"]);
					WriteEmployeeLocalW2Info(compid, (string)row["EmployeeId"]);
					WriteEmployeeContribution401kInfo(compid, (string)row["EmployeeId"]);
					WriteEmployeeOtherDeductionInfo(compid, (string)row["EmployeeId"]);
					WriteEmployeeChildSupportInfo(compid, (string)row["EmployeeId"]);
					WriteEmployeeDependentInfo(compid, (string)row["EmployeeId"]);
					WriteEmployeeInsuranceInfo(compid, (string)row["EmployeeId"]);
					xmlWriter.WriteEndElement();
					this.prog.Increment(1);
				}
				xmlWriter.WriteEndElement();

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Employee Data (" + Exc.Message + ")");
			}

		}
		/// <summary>
		/// Maps a cell to the text "True" or "False" for Indicator output. Only string values are
		/// considered, so DBNull, numbers and booleans all give "False"; a boolean true gives
		/// "False", while the text "1" gives "True".
		/// </summary>
		private string NumToBool(object o)
		{
			string s = o as string;
			if(s == null)
				return "False";

			// Letters are compared case-insensitively and "1" is compared exactly, with no
			// trimming. "Y" and "x" give "True", but " y" or "1 " give "False".
			if(s == "1" || s.ToLower() == "t" || s.ToLower() == "true" || s.ToLower() == "y" || s.ToLower() == "s" || s.ToLower() == "p" || s.ToLower() == "d" || s.ToLower() == "x")
				return "True";

			return "False";


		}

		private void WriteVendor1042Info(string compid, string vendid)
		{
			try
			{
				DataTable tbl = Vendor1042Info;
				// Rows are selected by both vendor and company, so the same vendor ID under
				// another company is not mixed in.
				DataRow[] rows  = tbl.Select("VendorID = '" + vendid.Replace("'","''") + "' and CompanyID = '" + compid.Replace("'","''") + "'");
				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("Form1042");
					// IncomeCode and CountryCode are required string attributes of Form1042.
					xmlWriter.WriteAttributeString("IncomeCode", (string)row["IncomeCode"]);
					xmlWriter.WriteAttributeString("CountryCode", (string)row["CountryCode"]);
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                //if NumtoBool = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
									WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Vendor 1099 (" + Exc.Message + ")");
			}

		}

		private void WriteVendorContractInfo(string compid, string vendid)
		{
			try
			{
				
				DataTable tbl = VendorContractInfo;
				// There is one Contract element per row for this vendor and company, with
				// ContractID and State as required string attributes.
				DataRow[] rows  = tbl.Select("VendorID = '" + vendid.Replace("'","''") + "' and CompanyID = '" + compid.Replace("'","''") + "'");
				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("Contract");
					xmlWriter.WriteAttributeString("ContractID", (string)row["ContractID"]);
					xmlWriter.WriteAttributeString("State", (string)row["State"]);
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                //if NumtoBool = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
									WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Vendor Contract (" + Exc.Message + ")");
			}

		}
		private void WriteVendor1099Info(string compid, string vendid)
		{
			try
			{
				DataTable tbl = Vendor1099Info;
				DataRow[] rows  = tbl.Select("VendorID = '" + vendid.Replace("'","''") + "' and CompanyID = '" + compid.Replace("'","''") + "'");
				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("Form1099");
					// State becomes an attribute only when the table has a State column. Type is
					// always required.
					if(row.Table.Columns.Contains("State"))
					{
						xmlWriter.WriteAttributeString("State", (string)row["State"]);
					}
					xmlWriter.WriteAttributeString("Type", (string)row["Type"]);
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                //if NumtoBool(row[col.ColumnName]) = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else if(col.ColumnName.StartsWith("Box"))
							{
								// Box columns become Box1099 elements whose Number is the column
								// name after the three-letter Box prefix. For example, Box7
								// holding "1,200.00" gives Number="7" Value="1,200.00", and "0.00"
								// writes nothing. A column with both Box and Indicator in its name
								// takes the Indicator branch above.
								string boxnumber = col.ColumnName.Substring(3);
								WriteBox1099Element("Box1099",boxnumber,row[col.ColumnName]);
							}
							else
							{
									WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}
			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Vendor 1099 (" + Exc.Message + ")");
			}
		}
		private void WriteEmployeeSutaInfo(string compid, string empid)
		{

			try
			{
				DataTable tbl = EmployeeSutaInfo;
				// Besides one Suta element per state row, this can write OfficerIndicator for the
				// employee. It uses the first SUTA row with a true value if WriteEmployees has not
				// already written one. That element goes directly under Employee, before the Suta
				// element of that row.
				DataRow[] rows  = tbl.Select("EmployeeID = '" + empid.Replace("'","''") + "' and CompanyID = '" + compid.Replace("'","''") + "'");
				

				foreach(DataRow row in rows)
				{
					if(!wroteoi && NumToBool(row["OfficerIndicator"]) != "False")
					{
						WriteDataElement("OfficerIndicator",NumToBool(row["OfficerIndicator"]));
						wroteoi = true;
					}
					
					xmlWriter.WriteStartElement("Suta");
					xmlWriter.WriteAttributeString("State", (string)row["State"]);
					foreach(DataColumn col in tbl.Columns)
					{
						// OfficerIndicator is kept out of each Suta element because it is written
						// once at the employee level.
						if(!IsPrimaryKey(col) && col.ColumnName != "OfficerIndicator")
						{
							// WorkedOn12th columns are handled like Indicators and renamed to
							// WorkedOn12th plus the last character of the column name. For
							// example, a column WorkedOn12th_2 holding "x" writes <WorkedOn12th2
							// Value="True" />.
							if(col.ColumnName.IndexOf("Indicator") > -1 || col.ColumnName.StartsWith("WorkedOn12th"))
							{
                                //if NumtoBool(row[col.ColumnName]) = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    if (col.ColumnName.StartsWith("WorkedOn12th"))
                                    {
                                        WriteDataElement("WorkedOn12th" + col.ColumnName[col.ColumnName.Length - 1], NumToBool(row[col.ColumnName]));
                                    }
                                    else
                                    {
                                        WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                    }
                                }
							}
							else
							{
								WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Employee SUTA (" + Exc.Message + ")");
			}

		}
		private void WriteEmployeeStateOtherInfo(string compid, string empid)
		{

			try
			{
				DataTable tbl = EmployeeStateOtherInfo;
				// There is one StateOther element per state row of this employee, with State as a
				// required string attribute.
				DataRow[] rows  = tbl.Select("EmployeeID = '" + empid.Replace("'","''") + "' and CompanyID = '" + compid.Replace("'","''") + "'");
				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("StateOther");
					xmlWriter.WriteAttributeString("State", (string)row["State"]);
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                //if NumtoBool(row[col.ColumnName]) = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
								WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Employee State Other (" + Exc.Message + ")");
			}

		}
		private void WriteEmployeeStateW2Info(string compid, string empid)
		{

			try
			{
				DataTable tbl = EmployeeStateW2;
				// There is one StateW2 element per state row; blank values and false Indicator
				// values are left out.
				DataRow[] rows  = tbl.Select("EmployeeID = '" + empid.Replace("'","''") + "' and CompanyID = '" + compid.Replace("'","''") + "'");
				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("StateW2");
					xmlWriter.WriteAttributeString("State", (string)row["State"]);
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                //if NumtoBool(row[col.ColumnName]) = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
								WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Employee W2 data (" + Exc.Message + ")");
			}

		}

		private void WriteEmployeeLocalW2Info(string compid, string empid)
		{
			try
			{
			DataTable tbl = EmployeeLocalW2;
			// State, LocalCode and MunicipalityCode identify each LocalW2 element, and all three
			// must be non-null strings.
			DataRow[] rows  = tbl.Select("EmployeeID = '" + empid.Replace("'","''") + "' and CompanyID = '" + compid.Replace("'","''") + "'");
			foreach(DataRow row in rows)
			{
				xmlWriter.WriteStartElement("LocalW2");
				xmlWriter.WriteAttributeString("State", (string)row["State"]);
				xmlWriter.WriteAttributeString("LocalCode", (string)row["LocalCode"]);
				xmlWriter.WriteAttributeString("MunicipalityCode", (string)row["MunicipalityCode"]);
				foreach(DataColumn col in tbl.Columns)
				{
					if(!IsPrimaryKey(col))
					{
						if(col.ColumnName.IndexOf("Indicator") > -1)
						{
                            //if NumtoBool(row[col.ColumnName]) = False then it was a blank value ... which is not allowed
                            if (NumToBool(row[col.ColumnName]) != "False")
                            {
                                WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                            }
						}
						else
						{
							WriteDataElement(col.ColumnName,row[col.ColumnName]);
						}
					}
				}
				xmlWriter.WriteEndElement();
			}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Employee W2 data (" + Exc.Message + ")");
			}

		}

		private void WriteEmployeeChildSupportInfo(string compid, string empid)
		{

			try
			{
				DataTable tbl = EmployeeChildSupport;
				// Type, CaseNumber and ChildSupportDate are required string attributes. A DBNull
				// in any of them aborts the whole employee section through the outer handlers.
				DataRow[] rows  = tbl.Select("EmployeeID = '" + empid.Replace("'","''") + "' and CompanyID = '" + compid.Replace("'","''") + "'");
				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("ChildSupport");
					xmlWriter.WriteAttributeString("Type", (string)row["Type"]);
					xmlWriter.WriteAttributeString("CaseNumber",(string)row["CaseNumber"]);
					xmlWriter.WriteAttributeString("ChildSupportDate",(string)row["ChildSupportDate"]);
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                //if NumtoBool(row[col.ColumnName]) = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
								WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Employee W2 data (" + Exc.Message + ")");
			}

		}

		private void WriteEmployeeDependentInfo(string compid, string empid)
		{

			try
			{
				DataTable tbl = EmployeeDependent;
				// There is one Dependent element per row, keyed by the DependentID attribute.
				DataRow[] rows  = tbl.Select("EmployeeID = '" + empid.Replace("'","''") + "' and CompanyID = '" + compid.Replace("'","''") + "'");
				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("Dependent");
					xmlWriter.WriteAttributeString("DependentID", (string)row["DependentID"]);
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                //if NumtoBool(row[col.ColumnName]) = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
								WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Employee Dependent data (" + Exc.Message + ")");
			}

		}
		private void WriteEmployeeInsuranceInfo(string compid, string empid)
		{

			try
			{
				DataTable tbl = EmployeeInsurance;
				// Type and Provider are the attributes of each Insurance element. This is the last
				// section written inside Employee.
				DataRow[] rows  = tbl.Select("EmployeeID = '" + empid.Replace("'","''") + "' and CompanyID = '" + compid.Replace("'","''") + "'");
				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("Insurance");
					xmlWriter.WriteAttributeString("Type", (string)row["Type"]);
					xmlWriter.WriteAttributeString("Provider", (string)row["Provider"]);
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                //if NumtoBool(row[col.ColumnName]) = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
								WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Employee Insurance data (" + Exc.Message + ")");
			}

		}
		private void WriteEmployeeContribution401kInfo(string compid, string empid)
		{

			try
			{
				DataTable tbl = EmployeeContribution401k;
				// There is one Contribution401k element per contribution type for the employee,
				// with Type as a required string attribute.
				DataRow[] rows  = tbl.Select("EmployeeID = '" + empid.Replace("'","''") + "' and CompanyID = '" + compid.Replace("'","''") + "'");
				foreach(DataRow row in rows)
				{
					xmlWriter.WriteStartElement("Contribution401k");
					xmlWriter.WriteAttributeString("Type", (string)row["Type"]);
					foreach(DataColumn col in tbl.Columns)
					{
						if(!IsPrimaryKey(col))
						{
							if(col.ColumnName.IndexOf("Indicator") > -1)
							{
                                //if NumtoBool(row[col.ColumnName]) = False then it was a blank value ... which is not allowed
                                if (NumToBool(row[col.ColumnName]) != "False")
                                {
                                    WriteDataElement(col.ColumnName, NumToBool(row[col.ColumnName]));
                                }
							}
							else
							{
								WriteDataElement(col.ColumnName,row[col.ColumnName]);
							}
						}
					}
					xmlWriter.WriteEndElement();
				}

			}
			catch(Exception Exc)
			{
				throw new System.Exception("Error while reforming the information for Employee W2 data (" + Exc.Message + ")");
			}

		}
	}
}
