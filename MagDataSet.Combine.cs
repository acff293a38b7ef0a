/*
 * Part of the MagDataSet DataSet that writes employee and company child rows as XML through the
 * shared xmlWriter, exposes typed accessors for its named tables, and merges data. The private
 * Write methods select the rows for one company and employee, or one company, with a quote-escaped
 * filter and emit one element per row, passing Indicator columns through NumToBool.
 * CombineSSNWages folds a table's rows for employees of one company who share an SSN onto a single
 * EmployeeID, summing total columns. CombineMagDataSets copies several data sets into a fresh one
 * and marks the submitter, and CombineCompanies picks a target and source companies and hands each
 * pair to a per-company overload. Logging goes either to numbered log files opened in place or to
 * the static logwriter set up by MakeLog.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Syvetix
{
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class MagDataSet : DataSet {

		/// <summary>
		/// Writes one OtherDeduction element per EmployeeOtherDeduction row for the given company
		/// and employee into the shared xmlWriter, so it must be called while that writer sits
		/// inside the parent employee element. Type, OtherDeductionCode and MunicipalityCode become
		/// attributes; the column loop does not exclude them, so unless IsPrimaryKey marks them
		/// they are also written as child elements. Any failure is rethrown as a plain Exception
		/// that keeps only the original message.
		/// </summary>
		private void WriteEmployeeOtherDeductionInfo(string compid, string empid) {
			try {
				DataTable emp = this.EmployeeOtherDeduction;

				// Single quotes in the IDs are doubled so they stay inside the quoted literals of
				// the Select filter; an ID A'B becomes A''B.
				DataRow[] empdrs = emp.Select("EmployeeID = '" + empid.Replace("'", "''") + "' and CompanyID = '" + compid.Replace("'", "''") + "'");

				foreach (DataRow empdr in empdrs) {
					xmlWriter.WriteStartElement("OtherDeduction");

					// These string casts throw when a column holds DBNull, and the catch below
					// turns that into the wrapped error.
					xmlWriter.WriteAttributeString("Type", (string)empdr["Type"]);
					xmlWriter.WriteAttributeString("OtherDeductionCode", (string)empdr["OtherDeductionCode"]);
					xmlWriter.WriteAttributeString("MunicipalityCode", (string)empdr["MunicipalityCode"]);

					foreach (DataColumn col in emp.Columns) {
						if (!this.IsPrimaryKey(col)) {
							// Indicator columns are written only when NumToBool does not give
							// "False", so a false flag produces no element at all; every other
							// non-key column is written with its raw value.
							if (col.ColumnName.IndexOf("Indicator") > -1) {
								if (NumToBool(empdr[col.ColumnName]) != "False") {
									this.WriteDataElement(col.ColumnName, NumToBool(empdr[col.ColumnName]));
								}
							} else {
								this.WriteDataElement(col.ColumnName, empdr[col.ColumnName]);
							}
						}
					}

					xmlWriter.WriteEndElement();
				}
			} catch (Exception ex) {
				throw new Exception("Error while reforming the information for Employee W2 data (" + ex.Message + ")");
			}
		}

		/// <summary>
		/// Writes one FederalW2 element per matching EmployeeFederalW2Info row: first every non-key
		/// column whose name lacks "Box12", then a nested Box12 element with one entry per Box12
		/// column, so Box12 is emitted even when the table has no such columns.
		/// </summary>
		private void WriteEmployeeFederalW2Info(string compid, string empid) {
			try {
				DataTable emp = EmployeeFedW2;

				DataRow[] empdrs = emp.Select("EmployeeID = '" + empid.Replace("'", "''") + "' and CompanyID = '" + compid.Replace("'", "''") + "'");

				foreach (DataRow empdr in empdrs) {
					xmlWriter.WriteStartElement("FederalW2");

					foreach (DataColumn col in emp.Columns) {
						if (!IsPrimaryKey(col) && col.ColumnName.IndexOf("Box12") == -1) {
							// Unlike the OtherDeduction writer, an Indicator column whose
							// NumToBool result is "False" is not skipped here; it falls to the
							// else branch and its raw cell value is written.
							if (col.ColumnName.IndexOf("Indicator") > -1 && NumToBool(empdr[col.ColumnName]) != "False") {
								this.WriteDataElement(col.ColumnName, NumToBool(empdr[col.ColumnName]));
							} else {
								this.WriteDataElement(col.ColumnName, empdr[col.ColumnName]);
							}
						}
					}

					xmlWriter.WriteStartElement("Box12");

					foreach (DataColumn col in emp.Columns) {
						if (!IsPrimaryKey(col) && col.ColumnName.IndexOf("Box12") > - 1) {
							// The box name is the text after "Box12": a column named orBox12D
							// gives "D" and, through its leading "or", the orAmount element, while
							// Box12D gives "D" with Amount.
							string boxname = col.ColumnName.Substring(col.ColumnName.IndexOf("Box12") + 5);

							if (col.ColumnName.StartsWith("or")) {
								this.WriteBox12Element("orAmount", boxname, empdr[col.ColumnName]);
							} else {
								this.WriteBox12Element("Amount", boxname, empdr[col.ColumnName]);
							}
						}
					}

					// The first call closes Box12 and the second closes FederalW2; this order
					// keeps the XML nesting balanced.
					xmlWriter.WriteEndElement();
					xmlWriter.WriteEndElement();
				}
			} catch (Exception ex) {
				throw new Exception("Error while reforming the information for Employee W2 data (" + ex.Message + ")");
			}
		}

		/// <summary>
		/// Writes one Canada element per EmployeeCanadaInfo row for the employee, leaving out
		/// columns whose names contain "OtherInformation" and nesting in their place an
		/// OtherInformation element built from the EmployeeCanadaOtherInfo table.
		/// </summary>
		private void WriteEmployeeCanadaInfo(string compid, string empid) {
			try {
				DataTable emp = EmployeeCanada;

				DataRow[] empdrs = emp.Select("EmployeeID = '" + empid.Replace("'", "''") + "' and CompanyID = '" + compid.Replace("'", "''") + "'");

				foreach (DataRow empdr in empdrs) {
					xmlWriter.WriteStartElement("Canada");

					foreach (DataColumn col in emp.Columns) {
						if (!IsPrimaryKey(col) && col.ColumnName.IndexOf("OtherInformation") == -1) {
							if (col.ColumnName.IndexOf("Indicator") > -1 && NumToBool(empdr[col.ColumnName]) != "False") {
								this.WriteDataElement(col.ColumnName, NumToBool(empdr[col.ColumnName]));
							} else {
								this.WriteDataElement(col.ColumnName, empdr[col.ColumnName]);
							}
						}
					}

					// The other-info rows are filtered by employee and company only, not by the
					// current Canada row, so an employee with several Canada rows gets the same
					// OtherInformation block under each.
					DataRow[] otherinfodrs = this.EmployeeCanadaOtherInfo.Select("EmployeeID = '" + empid.Replace("'", "''") + "' and CompanyID = '" + compid.Replace("'", "''") + "'");

					// The wrapper is written only when at least one other-info row exists; each
					// row goes out through WriteBox12Element as InfoAmount, with its code as the
					// box name and its amount as a string.
					if (otherinfodrs.Length > 0) {
						xmlWriter.WriteStartElement("OtherInformation");
						foreach (DataRow otherinfodr in otherinfodrs) {
							this.WriteBox12Element("InfoAmount", otherinfodr["OtherInfoCode"].ToString(), otherinfodr["OtherInfoAmount"].ToString());
						}
						xmlWriter.WriteEndElement();
					}

					xmlWriter.WriteEndElement();
				}
			} catch (Exception ex) {
				throw new Exception("Error while reforming the information for Employee Canada data (" + ex.Message + ")");
			}
		}

		/// <summary>
		/// Writes one CanadaROE element per EmployeeCanadaROEInfo row, copying every non-key column
		/// with the same Indicator handling as the federal W2 writer.
		/// </summary>
		private void WriteEmployeeCanadaROEInfo(string compid, string empid) {
			try {
				DataTable emp = this.EmployeeCanadaROEInfo;

				DataRow[] empdrs = emp.Select("EmployeeID = '" + empid.Replace("'", "''") + "' and CompanyID = '" + compid.Replace("'", "''") + "'");

				foreach (DataRow empdr in empdrs) {
					xmlWriter.WriteStartElement("CanadaROE");

					foreach (DataColumn col in emp.Columns) {
						if (!IsPrimaryKey(col)) {
							if (col.ColumnName.IndexOf("Indicator") > -1 && NumToBool(empdr[col.ColumnName]) != "False") {
								this.WriteDataElement(col.ColumnName, NumToBool(empdr[col.ColumnName]));
							} else {
								this.WriteDataElement(col.ColumnName, empdr[col.ColumnName]);
							}
						}
					}

					xmlWriter.WriteEndElement();
				}
			} catch (Exception ex) {
				throw new Exception("Error while reforming the information for Employee ROE data (" + ex.Message + ")");
			}
		}

		/// <summary>
		/// Writes one TaxDeposit element per PayrollTaxDeposits row of the company, holding only
		/// the wages-paid date, the withheld amount and the deposited amount; other columns of that
		/// table are not written.
		/// </summary>
		private void WritePayrollTaxDeposits(string compid) {
			try {
				DataTable stdict = this.PayrollTaxTable;
				DataRow[] stdictdrs = stdict.Select("CompanyID = '" + compid.Replace("'", "''") + "'");

				foreach (DataRow stdictdr in stdictdrs) {
					xmlWriter.WriteStartElement("TaxDeposit");

					WriteDataElement("WagesPaidDate", stdictdr["WagesPaidDate"]);
					WriteDataElement("AmountWithheld", stdictdr["AmountWithheld"]);
					WriteDataElement("AmountDeposited", stdictdr["AmountDeposited"]);

					xmlWriter.WriteEndElement();
				}
			} catch (Exception ex) {
				throw new Exception("Error while reforming the information for Payroll Tax Deposits (" + ex.Message + ")");
			}
		}

		/// <summary>
		/// Each accessor here looks up a table by name in this DataSet and casts it to DataTableEx;
		/// many property names differ from the table name, as CompanyStateW2 reads
		/// CompanyStateW2Info. When no table has that name the property returns null, and a table
		/// of another type makes the cast throw.
		/// </summary>
		public DataTableEx CompanyInfoTable {
            get {
                return (DataTableEx)this.Tables["CompanyInfo"];
            }
        }
		public DataTableEx CompanyStateW2 {
			get {
				return (DataTableEx)this.Tables["CompanyStateW2Info"];
			}
		}
		public DataTableEx Company941 {
			get {
				return (DataTableEx)this.Tables["Company941Info"];
			}
		}
		public DataTableEx Company940 {
			get {
				return (DataTableEx)this.Tables["Company940Info"];
			}
		}
		public DataTableEx Company940StateCreditReductions {
			get {
				return (DataTableEx)this.Tables["Company940StateCreditReductions"];
			}
		}
		public DataTableEx CompanyW3 {
			get {
				return (DataTableEx)this.Tables["CompanyW3Info"];
			}
		}
		public DataTableEx Company8027 {
			get {
				return (DataTableEx)this.Tables["Company8027Info"];
			}
		}
		public DataTableEx Company941ScheduleB {
			get {
				return (DataTableEx)this.Tables["Company941ScheduleB"];
			}
		}
		public DataTableEx Company941ScheduleR {
			get {
				return (DataTableEx)this.Tables["Company941ScheduleR"];
			}
		}
		public DataTableEx CompanySSNVInfo {
			get {
				return (DataTableEx)this.Tables["CompanySSNVInfo"];
			}
		}
		public DataTableEx CompanyEEOInfo {
			get {
				return (DataTableEx)this.Tables["CompanyEEOInfo"];
			}
		}
		public DataTableEx CompanyWorksiteInfo {
			get {
				return (DataTableEx)this.Tables["CompanyWorksiteInfo"];
			}
		}
		public DataTableEx CompanyCurrentEmploymentStatisticsInfo {
			get {
				return (DataTableEx)this.Tables["CompanyCurrentEmploymentStatisticsInfo"];
			}
		}
		public DataTableEx EmployeeStateW2 {
			get {
				return (DataTableEx)this.Tables["EmployeeStateW2Info"];
			}
		}
		public DataTableEx Company1099Info {
			get {
				return (DataTableEx)this.Tables["Company1099Info"];
			}
		}
		public DataTableEx CompanyEParameters {
			get {
				return (DataTableEx)this.Tables["CompanyEParameterInfo"];
			}
		}
		public DataTableEx CompanyEncryptedFields {
			get {
				return (DataTableEx)this.Tables["CompanyEncryptedFieldInfo"];
			}
		}
		public DataTableEx Liabilities {
			get {
				return (DataTableEx)this.Tables["LiabilityInfo"];
			}
		}
		public DataTableEx LiabilityDetails {
			get {
				return (DataTableEx)this.Tables["LiabilityDetailInfo"];
			}
		}
		public DataTableEx Totals {
			get {
				return (DataTableEx)this.Tables["TotalInfo"];
			}
		}
        public DataTableEx Payments {
            get
            {
                return (DataTableEx)this.Tables["PaymentInfo"];
            }
        }
        public DataTableEx PaymentHistories
        {
            get
            {
                return (DataTableEx)this.Tables["PaymentHistoryInfo"];
            }
        }
        public DataTableEx VendorInfo {
			get {
				return (DataTableEx)this.Tables["VendorInfo"];
			}
		}
		public DataTableEx Vendor1099Info {
			get {
				return (DataTableEx)this.Tables["Vendor1099Info"];
			}
		}
		public DataTableEx EmployeeSutaInfo {
			get {
				return (DataTableEx)this.Tables["EmployeeSutaInfo"];
			}
		}
		public DataTableEx EmployeeStateOtherInfo {
			get {
				return (DataTableEx)this.Tables["EmployeeStateOtherInfo"];
			}
		}
		public DataTableEx EmployeeInfoTable {
			get {
				return (DataTableEx)this.Tables["EmployeeInfo"];
			}
		}
		public DataTableEx SpecialTable {
			get {
				return (DataTableEx)this.Tables["SpecialInfo"];
			}
		}
		public DataTableEx CompanySutaTable {
			get {
				return (DataTableEx)this.Tables["CompanySutaInfo"];
			}
		}
		public DataTableEx EmployeeFedW2 {
			get {
				return (DataTableEx)this.Tables["EmployeeFederalW2Info"];
			}
		}
		public DataTableEx CompanyFedW2 {
			get {
				return (DataTableEx)this.Tables["CompanyFederalW2Info"];
			}
		}
		public DataTableEx EmployeeCanada {
			get {
				return (DataTableEx)this.Tables["EmployeeCanadaInfo"];
			}
		}
		public DataTableEx EmployeeCanadaOtherInfo {
			get {
				return (DataTableEx)this.Tables["EmployeeCanadaOtherInfo"];
			}
		}
		public DataTableEx EmployeeCanadaROEInfo {
			get {
				return (DataTableEx)this.Tables["EmployeeCanadaROEInfo"];
			}
		}
		public DataTableEx CompanyCanada {
			get {
				return (DataTableEx)this.Tables["CompanyCanadaInfo"];
			}
		}
		public DataTableEx CompanyNewHire {
			get {
				return (DataTableEx)this.Tables["CompanyNewHireInfo"];
			}
		}
		public DataTableEx PayrollTaxTable {
			get {
				return (DataTableEx)this.Tables["PayrollTaxDeposits"];
			}
		}
	    public DataTableEx Vendor1042Info 
		{
			get {
				return (DataTableEx)this.Tables["Vendor1042Info"];
			}
		}
	    public DataTableEx VendorContractInfo 
		{
			get {
				return (DataTableEx)this.Tables["VendorContractInfo"];
			}
		}
		public DataTableEx EmployeeLocalW2 {
			get {
				return (DataTableEx)this.Tables["EmployeeLocalW2Info"];
			}
		}
		public DataTableEx EmployeeOtherDeduction {
			get {
				return (DataTableEx)this.Tables["EmployeeOtherDeductionInfo"];
			}
		}

        public DataTableEx CompanyLocalW2 {
			get {
				return (DataTableEx)this.Tables["CompanyLocalW2Info"];
			}
		}
		public DataTableEx CompanyContribution401k {
			get {
				return (DataTableEx)this.Tables["CompanyContribution401kInfo"];
			}
		}
		public DataTableEx EmployeeContribution401k {
			get {
				return (DataTableEx)this.Tables["EmployeeContribution401kInfo"];
			}
		}
        public DataTableEx CompanyChildSupport
        {
            get
            {
                return (DataTableEx)this.Tables["CompanyChildSupportInfo"];
            }
        }
        public DataTableEx EmployeeChildSupport
        {
            get
            {
                return (DataTableEx)this.Tables["EmployeeChildSupportInfo"];
            }
        }
		public DataTableEx EmployeeInsurance {
			get {
				return (DataTableEx)this.Tables["EmployeeInsuranceInfo"];
			}
		}
		public DataTableEx EmployeeDependent {
			get {
				return (DataTableEx)this.Tables["EmployeeDependentInfo"];
			}
		}
		/// <summary>
		/// Pushes name/value pairs from each row of toprop onto company tables through PropComp.
		/// The namename and valname columns must hold strings, since the casts throw on DBNull.
		/// State comes from a non-null State column, and a non-null Jurisdiction column replaces
		/// it, so Jurisdiction wins when both are filled.
		/// </summary>
		public void PropComps(DataTableEx toprop, string compid, string namename, string valname) {

			string name, val;
			bool written;
			string state;

			foreach (DataRow dr in toprop.Rows) {
				name = (string)dr[namename];
				val = (string)dr[valname];

				written = false;

				if (!written) {
					state = null;
					if (toprop.Columns.Contains("State") && dr["State"] != System.DBNull.Value) {
						state = (string)dr["State"];
					}
					if (toprop.Columns.Contains("Jurisdiction") && dr["Jurisdiction"] != System.DBNull.Value) {
						state = (string)dr["Jurisdiction"];
					}

					// SpecialTable is offered every pair; then CompanySutaTable, Company1099Info,
					// CompanyNewHire, CompanyFedW2 and CompanyInfoTable are tried in that order,
					// each only when every earlier one in that chain returned false.
					written = SpecialTable.PropComp(compid, name, val, true, state);

					written = CompanySutaTable.PropComp(compid, name, val, true, state);

					if (!written) {
						written = Company1099Info.PropComp(compid, name, val, true, state);
						if (!written) {
							written = this.CompanyNewHire.PropComp(compid, name, val, true, state);
							if (!written) {
								written = CompanyFedW2.PropComp(compid, name, val, true, state);
								if (!written) {
									written = CompanyInfoTable.PropComp(compid, name, val, true, state);
								}
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// Merges rows of tocombine that belong to employees of one company sharing an SSN, so each
        /// such group ends up under one EmployeeID. The EmployeeInfo table itself and tables
        /// without an EmployeeID column are returned from untouched.
        /// </summary>
        public void CombineSSNWages(DataTableEx tocombine) {
            if (tocombine.TableName == "EmployeeInfo" || !tocombine.Columns.Contains("EmployeeID"))
                return;

            // Groups EmployeeInfo rows under the key SSN~CompanyID; rows with a null SSN join no
            // group, and one SSN under two companies forms two separate groups.
            Hashtable SSNs = new Hashtable();
            int i;
            DataRow dr;
            string SSN, CompanyID;

            for (i = 0; i < this.EmployeeInfoTable.Rows.Count; i++) {
                dr = this.EmployeeInfoTable.Rows[i];
                if (dr["SSN"] != System.DBNull.Value) {
                    SSN = (string)dr["SSN"];
                    CompanyID = (string)dr["CompanyID"];

                    if (!SSNs.Contains(SSN + "~" + CompanyID))
                        SSNs.Add(SSN + "~" + CompanyID, new ArrayList());

                    ((ArrayList)SSNs[SSN + "~" + CompanyID]).Add(dr);
                }
            }

            string combtoempid;
            Hashtable dupeemps;
            // Only groups of two or more employees are merged; the EmployeeID of the group's first
            // row, in EmployeeInfo row order, becomes the target every other row in the group
            // moves to.
            foreach (ArrayList duperows in SSNs.Values) {
                if (duperows.Count < 2)
                    continue;
                combtoempid = ((DataRow)duperows[0])["EmployeeID"].ToString();

                // dupeemps maps a row's primary key without EmployeeID to the first row seen with
                // that key, which becomes the surviving row. With a key of CompanyID, EmployeeID
                // and State, employees E1 and E2 each having a row for company C and state NY
                // share the key "C~NY~", so E2's row is folded into E1's.
                dupeemps = new Hashtable();

                foreach (DataRow dupemp in duperows) {
                    DataRow[] dupempdrs =
                        tocombine.Select("CompanyID = '" + ((string)dupemp["CompanyID"]).Replace("'", "''") + "' and " +
                                              "EmployeeID = '" + ((string)dupemp["EmployeeID"]).Replace("'", "''") + "'");
                    foreach (DataRow dupempdr in dupempdrs) {


                        // A key already seen means this row duplicates a surviving row: its totals
                        // are added into that row and the row is then removed from the table.
                        if (dupeemps.Contains(GetNonEmployeeIDKey(dupempdr))) {
                            DataRow combdr = (DataRow)dupeemps[GetNonEmployeeIDKey(dupempdr)];

                            foreach (DataTableEx.TotalColumn tc in tocombine.TotalColumns) {
                                // A null total in the surviving row simply takes the duplicate's
                                // value, whatever the column's kind.
                                if (combdr[tc.ColumnName] == System.DBNull.Value) {
                                    combdr[tc.ColumnName] = dupempdr[tc.ColumnName];
                                    continue;
                                }
                                // Indicator and WorkedOn columns act as flags: the surviving value
                                // is replaced only when it reads "false" in any letter case, so a
                                // true flag in either row stays true after the merge.
                                if (tc.ColumnName.IndexOf("Indicator") > -1 || tc.ColumnName.StartsWith("WorkedOn")) {
                                    if (combdr[tc.ColumnName].ToString().ToLower() == "false") {
                                        combdr[tc.ColumnName] = dupempdr[tc.ColumnName];
                                    }
                                    continue;
                                }//decimal columns here
                                // Other totals are summed as decimals with an empty cell counted
                                // as zero: 100.50 and 20 give 120.50, and 100.50 with an empty
                                // cell stays 100.50. If either value fails to parse, the surviving
                                // cell is left as it was.
                                try {
                                    string combstring = combdr[tc.ColumnName].ToString();
                                    decimal combval = combstring.Length == 0 ? 0 : decimal.Parse(combstring);
                                    try {
                                        string dupstring = dupempdr[tc.ColumnName].ToString();
                                        decimal dupval = dupstring.Length == 0 ? 0 : decimal.Parse(dupstring);
                                        combdr[tc.ColumnName] = combval + dupval;
                                    } catch {
                                    }
                                } catch {
                                }


                            }
                            //for Fed W2s that use dynamic number of Box 14 's, have to combine those.
                            if (dupempdr.Table.TableName == "EmployeeFederalW2Info") {
                                // Box14 labels and amounts in slots 1 to 10 of both rows are
                                // pooled by exact label text with amounts added; slots with a null
                                // or empty label or an unparseable amount are dropped. A:10 and
                                // B:5 in the surviving row plus A:3 in the duplicate give A:13 and
                                // B:5.
                                Dictionary<string, decimal> box14dict = new Dictionary<string, decimal>();
                                int maxa = 10;
                                for (int ibox = 1; ibox < maxa + 1; ibox++) {
                                    string labelname = "Box14Label" + ibox;
                                    string amountname = "Box14Amount" + ibox;
                                    //first, add combdr's 14s
                                    if (combdr.Table.Columns.Contains(labelname)) {
                                        if (combdr[labelname] != System.DBNull.Value && combdr[labelname].ToString().Length > 0) {
                                            decimal amount = 0;
                                            if (decimal.TryParse(combdr[amountname].ToString(), out amount)) {
                                                if (!box14dict.ContainsKey(combdr[labelname].ToString())) {
                                                    box14dict.Add(combdr[labelname].ToString(), 0);
                                                }
                                                box14dict[combdr[labelname].ToString()] += amount;
                                            }
                                        }
                                    }
                                    if (dupempdr.Table.Columns.Contains(labelname)) {
                                        if (dupempdr[labelname] != System.DBNull.Value && dupempdr[labelname].ToString().Length > 0) {
                                            decimal amount = 0;
                                            if (decimal.TryParse(dupempdr[amountname].ToString(), out amount)) {
                                                if (!box14dict.ContainsKey(dupempdr[labelname].ToString())) {
                                                    box14dict.Add(dupempdr[labelname].ToString(), 0);
                                                }
                                                box14dict[dupempdr[labelname].ToString()] += amount;
                                            }
                                        }
                                    }
                                }
                                // The pooled entries are written back from slot 1, one per
                                // distinct label, and writing stops after slot 10, so any label
                                // past the tenth distinct one is lost.
                                int curbox = 1;
                                foreach (string labeltocombine in box14dict.Keys) {
                                    if (curbox > maxa)
                                        break;
                                    combdr["Box14Label" + curbox] = labeltocombine;
                                    combdr["Box14Amount" + curbox] = box14dict[labeltocombine];
                                    curbox++;
                                }
                            }
                            //finished 14s



                            if (tocombine.dohash) {
                                // When tocombine keeps its opthash index, the row's entry is
                                // dropped before the row is removed so the index does not point at
                                // a deleted row.
                                tocombine.opthash.Remove(tocombine.GetHashCode(dupempdr));
                            }
                            tocombine.Rows.Remove(dupempdr);
                        } else {
                            // First time this key is seen, so the row is kept and moved to the
                            // target EmployeeID. With hashing on, a search row with the same
                            // primary key values but the target EmployeeID is built; when
                            // GetUpdateRows finds nothing for it, the row is entered in opthash
                            // under the search row's hash and its old entry removed, before the
                            // EmployeeID change below.
                            if (tocombine.dohash) {
                                DataRow searchdr = tocombine.NewRow();
                                foreach (DataColumn tcdc in tocombine.PrimaryKey) {
                                    searchdr[tcdc.ColumnName] = dupempdr[tcdc.ColumnName];
                                }
                                searchdr["EmployeeID"] = combtoempid;

                                DataRow[] updaterows = tocombine.GetUpdateRows(searchdr);
                                if (updaterows.Length == 0) {
                                    tocombine.opthash.Add(tocombine.GetHashCode(searchdr), dupempdr);
                                    tocombine.opthash.Remove(tocombine.GetHashCode(dupempdr));
                                }
                            }
                            // The target employee's own rows pass through here first, which
                            // registers them in dupeemps so the other employees' rows merge into
                            // them.
                            dupempdr["EmployeeID"] = combtoempid;
                            dupeemps.Add(GetNonEmployeeIDKey(dupempdr), dupempdr);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Builds the merge key from the values of every primary key column other than EmployeeID,
        /// each followed by "~", in PrimaryKey order, then upper-cases it so values differing only
        /// in letter case match.
        /// </summary>
        private string GetNonEmployeeIDKey(DataRow dr) {
            string val = "";
            foreach (DataColumn dc in dr.Table.PrimaryKey) {
                if (dc.ColumnName != "EmployeeID")
                    val += dr[dc].ToString() + "~";
            }
            return val.ToUpper();
        }

        /// <summary>
        /// Runs the full merge with throwaway progress bars and labels, for callers that have no
        /// form to update.
        /// </summary>
        public static MagDataSet CombineMagDataSets(MagDataSet[] mdstocombine, string submitterid) {
            return CombineMagDataSets(mdstocombine, submitterid, new ProgressBar(), new ProgressBar(), new Label(), new Label());
        }
        /// <summary>
        /// Copies every table of each data set in turn into a new MagDataSet flagged combined,
        /// logging to the first combinemdsN.log that can be opened for writing, and finally marks
        /// which company is the submitter.
        /// </summary>
        public static MagDataSet CombineMagDataSets(MagDataSet[] mdstocombine, string submitterid, ProgressBar curbar, ProgressBar totbar, Label curlab, Label totlab) {

            StreamWriter logfile = null;
            // A number whose file cannot be opened, for example one held open elsewhere, is
            // skipped and the next number tried.
            for (int lognum = 1; lognum > 0; lognum++) {
                try {
                    logfile = new StreamWriter("combinemds" + lognum.ToString() + ".log", false);
                    break;
                } catch (Exception) {
                    continue;
                }
            }

            MagDataSet newset = new MagDataSet();
            newset.combined = true;
            // The overall bar counts one step per table per source set, based on the new set's
            // table count; each source table adds its step once all its rows are copied.
            totbar.Maximum = newset.Tables.Count * mdstocombine.Length;
            foreach (MagDataSet mdstocombine0 in mdstocombine) {
                totlab.Text = "Reading DataSet - '" + mdstocombine0.DataSetName + "'";
                logfile.WriteLine("Currently combining the MagDataSet named '" + mdstocombine0.DataSetName + "' with a submitter company named '" + mdstocombine0.ToString() + "'");
                foreach (DataTableEx readsrc in mdstocombine0.Tables) {
                    curlab.Text = "Reading Table - '" + readsrc.TableName + "'";
                    // DoEvents lets the form repaint the labels and bars while this loop holds the
                    // UI thread.
                    Application.DoEvents();

                    curbar.Value = 0;
                    curbar.Maximum = readsrc.Rows.Count;

                    foreach (DataRow readdr in readsrc.Rows) {
                        // A CompanyID already in the combined table gets "+" appended until it is
                        // unique, so a second C1 becomes C1+ and a third C1++. The source row
                        // itself is changed, so the caller's data set sees the new ID too.
                        if (readsrc.TableName == "CompanyInfo") {

                            DataRow[] drs = newset.CompanyInfoTable.Select("CompanyID = '" + readdr["CompanyID"].ToString().Replace("'", "''") + "'");
                            while (drs.Length > 0) {
                                readdr["CompanyID"] = readdr["CompanyID"].ToString() + "+";
                                drs = newset.CompanyInfoTable.Select("CompanyID = '" + readdr["CompanyID"].ToString().Replace("'", "''") + "'");
                            }

                        } else if (readsrc.TableName == "EmployeeInfo") {
                            // The source EmployeeInfo row's CompanyID is copied into its
                            // ccCompanyID column, so the copied row carries that value as well.
                            readdr["ccCompanyID"] = readdr["CompanyID"];
                        }
                        // Values are copied by column name, so each source column must exist in
                        // the same-named table of the new set, and each source table must be a
                        // DataTableEx for the loop's cast to succeed.
                        DataRow writedr = newset.Tables[readsrc.TableName].NewRow();
                        foreach (DataColumn dc in readsrc.Columns) {
                            writedr[dc.ColumnName] = readdr[dc.ColumnName];
                        }
                        // A row the new table rejects, such as one breaking a key or constraint,
                        // is logged and skipped instead of ending the merge.
                        try {

                            newset.Tables[readsrc.TableName].Rows.Add(writedr);
                        } catch (Exception ee) {
                            logfile.WriteLine("Error Importing Data: " + ee.Message);
                        }
                        curbar.Increment(1);
                    }
                    totbar.Increment(1);
                }
            }

            // Only a company whose CompanyID, after any renaming above, equals submitterid gets
            // "1"; all others get "0", so a renamed submitter must be named by its new ID.
            foreach (DataRow dr in newset.CompanyInfoTable.Rows) {
                if (dr["CompanyID"].ToString() == submitterid) {
                    dr["IsSubmitter"] = "1";
                    logfile.WriteLine("The submitter has been set to '" + submitterid + "'");
                } else {
                    dr["IsSubmitter"] = "0";
                }
            }
            logfile.Close();
            return newset;
        }
        /// <summary>
        /// Builds a sample XML file and its schema: every table gets one row holding "1" in each
        /// column, the set is exported with XMLExport, and that output is read back into a plain
        /// DataSet so its inferred schema can be written to outfile.xsd and the XML rewritten
        /// without an inline schema.
        /// </summary>
        public static void WriteFullXmlAndSchema(string outfile) {
            MagDataSet ds = new MagDataSet();
            ds.writingSchema = true;
            //Add a full line of junk to every table
            foreach (DataTable dt in ds.Tables) {
                string[] rowstuff = new string[dt.Columns.Count];
                for (int colnum = 0; colnum < dt.Columns.Count; colnum++) {
                    rowstuff[colnum] = "1";
                }
                // The string array fills the columns in order; a column whose type cannot take "1"
                // makes Rows.Add throw.
                dt.Rows.Add(rowstuff);
            }
            ds.XMLExport(outfile + ".xml");
            {
                DataSet oddset = new DataSet();
                oddset.ReadXml(outfile + ".xml");
                oddset.WriteXmlSchema(outfile + ".xsd");
                oddset.WriteXml(outfile + ".xml", XmlWriteMode.IgnoreSchema);
            }
        }

        /// <summary>
        /// Clears old numbered logs and opens a fresh one in the static logwriter used by
        /// WriteIfLogging. The first loop deletes fbase1.log, fbase2.log and so on up to the first
        /// missing number, ignoring failed deletes; the second opens the lowest number that does
        /// not exist.
        /// </summary>
        public static void MakeLog(string fbase) {
            for (int i = 1; ; i++) {
                if (!File.Exists(fbase + i + ".log")) {
                    break;
                } else {
                    try {
                        File.Delete(fbase + i + ".log");
                    } catch {
                    }
                }
            }

            // If imp1.log and imp2.log exist and imp2.log cannot be deleted, the first loop stops
            // at imp3.log and this loop opens imp1.log.
            for (int i = 1; ; i++) {
                if (!File.Exists(fbase + i + ".log")) {
                    try {
                        logwriter = new StreamWriter(fbase + i + ".log");
                        break;
                    } catch {
                        // Where no log file can be written, the import goes on without one.
                        logwriter = null;
                        return;
                    }
                }
            }
            // AutoFlush sends each written line to the file at once, so the log holds every line
            // written even if the process ends abruptly.
            logwriter.AutoFlush = true;
        }
        /// <summary>
        /// Writes a line to the log opened by MakeLog, or does nothing when no log writer exists.
        /// </summary>
        public static void WriteIfLogging(string errortext) {
            if (logwriter == null)
                return;

            logwriter.WriteLine(errortext);
        }
        public static int GetLineCount(string filename) {
            return GetLineCount(filename, new ProgressBar());
        }
        /// <summary>
        /// Counts newline bytes in 3,000,000-byte chunks and adds one, so "a\nb" gives 2, "a\nb\n"
        /// gives 3 and an empty file gives 1; carriage returns are not counted, so CRLF and LF
        /// files count the same. The bar runs in thousands of bytes.
        /// </summary>
        public static int GetLineCount(string filename, ProgressBar pb){
            FileStream fs = new FileStream(filename, FileMode.Open);
            pb.Value = 0;
            pb.Maximum = (int)(fs.Length/1000);
            byte[] nl = System.Text.Encoding.ASCII.GetBytes("\n");
            int lines = 1;
            int len = 3000000;
            byte[] fbytes = new byte[len];
            int read = fs.Read(fbytes, 0, len);
            while (read > 0) {
                for (int i = 0; i < read; i++) {
                    if (fbytes[i] == nl[0]) {
                        lines++;
                    }
                }
                read = fs.Read(fbytes, 0, len);
                pb.Value = (int)(fs.Position/1000);
            }
            pb.Value = pb.Maximum;
            fs.Close();
            return lines;
        }

		/// <summary>
		/// Opens the first combinecompaniesN.log that can be created, runs the submitter-based
		/// merge with throwaway controls, then closes the log.
		/// </summary>
		public void CombineCompanies() {
			StreamWriter sw = null;
			for (int i = 1; ; i++) {
				try {
					sw = new StreamWriter("combinecompanies" + i.ToString() + ".log", false);
					break;
				} catch (Exception) {
					continue;
				}
			}
			CombineCompanies(sw, new ProgressBar(), new Label());
			sw.Close();
		}
		public void CombineCompanies(StreamWriter cclog) {
			this.CombineCompanies(cclog, new ProgressBar(), new Label());
		}
		/// <summary>
		/// Same as the parameterless form, but reports progress on the given controls.
		/// </summary>
		public void CombineCompanies(ProgressBar progbar, Label curlab) {
			StreamWriter sw = null;
			for (int i = 1; ; i++) {
				try {
					sw = new StreamWriter("combinecompanies" + i.ToString() + ".log", false);
					break;
				} catch (Exception) {
					continue;
				}
			}
			CombineCompanies(sw, progbar, curlab);
			sw.Close();
		}
		/// <summary>
		/// Chooses target and sources from CompanyInfo: the first row with IsSubmitter "1" becomes
		/// the target, and every other company, including any further submitter, becomes a source,
		/// in table row order.
		/// </summary>
		public void CombineCompanies(StreamWriter cclog, ProgressBar progbar, Label curlab) {
			ArrayList combinefrom = new ArrayList();
			string combineto = string.Empty;
			foreach (DataRow dr in this.CompanyInfoTable.Rows) {
				if (dr["IsSubmitter"].ToString() == "1") {
					if (combineto == string.Empty) {
						combineto = dr["CompanyID"].ToString();
					} else {
						combinefrom.Add(dr["CompanyID"].ToString());
					}
				} else {
					combinefrom.Add(dr["CompanyID"].ToString());
				}
			}
			this.CombineCompanies(combineto, combinefrom, cclog, progbar, curlab, false);
		}
		/// <summary>
		/// Merges each source company into the target one at a time through the per-company
		/// overload, in list order; the list must hold only strings, or the foreach cast throws.
		/// </summary>
		public void CombineCompanies(string combineto, ArrayList combinefrom, StreamWriter cclog,ProgressBar progbar,Label curlab,bool warning) {
			foreach (string combfrom in combinefrom) {
				this.CombineCompanies(combineto, combfrom, cclog, progbar, curlab, warning);
			}
		}
		/// <summary>
		/// Convenience forms that supply throwaway controls and pass false for warning.
		/// </summary>
		public void CombineCompanies(string combineto, ArrayList combinefrom, StreamWriter cclog) {
			this.CombineCompanies(combineto, combinefrom, cclog, new ProgressBar(), new Label(), false);
		}
		public void CombineCompanies(string combineto, string combinefrom, StreamWriter cclog) {
			this.CombineCompanies(combineto, combinefrom, cclog, new ProgressBar(), new Label(), false);
		}

		
	}
}
