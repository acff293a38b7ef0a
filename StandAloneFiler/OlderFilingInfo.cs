/*
 * Models one filing for a jurisdiction and tax type, and turns the work files in that filing's
 * output folder into HTML reports. OutputDirectory builds the folder path from
 * GeneralProperties.GSCDataDirectory and the SpecGroup values. GetTotalsFile parses tot.tmp into
 * the sorted Totals map and then renders totals.html from it. GetMessagesFile renders
 * messages.html, either from fail.log or from the errors and warnings that ReadLogFile groups out
 * of log.tmp. SpecGroup must be assigned before TaxType, SubType, the jurisdiction getters or
 * anything built on them is read. The smaller classes below carry agency, contact, message and
 * e-file option data, built from a DataRow or a web-service object.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;
using System.Text;
using System.Data;

using Syvetix.GSUtils;
using Syvetix.StandAloneFiler.com.syvetix.www2;
namespace Syvetix.StandAloneFiler
{
	[Serializable]
	public class OlderFilingInfo
	{
		public System.DateTime RepDate = System.DateTime.MaxValue;
		/// <summary>
		/// Marked NonSerialized so that serializing a filing does not carry its subscribers along;
		/// the event below adds and removes handlers on this field.
		/// </summary>
		[NonSerialized] private SubmissionCompleteDelegate submissionCompleteEvent = null;
		public ArrayList TransmittalFormInfos;
		public string InputXML = null;
		public string OutputFile = null;
		public MessageInfo Warnings = null;
		public MessageInfo Errors = null;
		public IDictionary Totals = null;
		public string MediaLabelPath = null;
		/// <summary>
		/// Read by StatusString for errored filings: 0 gives "Error Occured", and 3 gives "3
		/// Error(s) Occured".
		/// </summary>
		public int ErrorCount = -1;
		public int TotalEmployees = 0;
		public ContactInfo ContactInfo = null;
		public bool SaveInputXML= true;
		public string EditFile = null;
		public string EFileID = null;
		public EFileSubmissionType SelectedSubmmissionType = EFileSubmissionType.None;
		public EFileOption[] EFileOptions;
		public EFileOption SelectedEFileOption;
		public EFileSubmissionType[] SupportedSubmissionMethods;
		public bool CombinedReporting = false;
		public FilingStatus Status = FilingStatus.Pending;
		public bool FromHistory= false;
		public OldRegistrationInfo RegistrationInfo = null;
		public string ActualCompanyName;
		public SpecGroup SpecGroup;
		public bool AdvancedMode = false;

		public event SubmissionCompleteDelegate SubmissionCompleteEvent 
		{
			add { submissionCompleteEvent += value; }
			remove { submissionCompleteEvent -= value; }
		}

		/// <summary>
		/// Raises SubmissionCompleteEvent only when at least one handler is attached.
		/// </summary>
		public void OnSubmissionComplete(bool success)
		{
			if (submissionCompleteEvent != null) submissionCompleteEvent(success);
		}

		public string OutputDirectory
		{
			get
			{
				string dataDir = GeneralProperties.GSCDataDirectory;
				// Adds a trailing backslash so the folder name below is joined as a subfolder of
				// the data directory.
				if (dataDir != null && !dataDir.Trim().EndsWith("\\")) dataDir = dataDir.Trim() + "\\";
				// With data directory "C:\Data", abbreviation "CA", name "California", an empty
				// SubType and TaxType "W2", this gives "C:\Data\CA - California -- W2\"; a
				// non-blank SubType is added after the name with a leading space.
				string output = string.Format(@"{0}{1} - {2}{3} -- {4}\", dataDir, JurisdictionAbbr, JurisdictionName, (SubType != null && SubType.Trim().Length > 0) ? " " + SubType : string.Empty, TaxType);

				if (output != null)
				{
					// The search starts at index 1 and the first character is kept as is, so a
					// leading "\\" network prefix survives while doubled separators later in the
					// path collapse to one.
					int dslsh = output.IndexOf(@"\\", 1);
					while (dslsh != -1)
					{
						output = output.Substring(0, 1) + output.Substring(1).Replace(@"\\", @"\");
						dslsh = output.IndexOf(@"\\", 1);
					}
					// Turns a ".\" sequence into a plain separator, for example when a name part
					// ends in a period.
					output = output.Replace(@".\", "\\");
				}
				return output;
			}
		}

		public string Name
		{
			get { return ToString(); }
		}

		public OlderFilingInfo()
		{
			ContactInfo = new ContactInfo();
		}

        public OlderFilingInfo(SpecGroupWS group)
            : this()
        {
            SpecGroup = new SpecGroup(group);
        }

		/// <summary>
		/// Prefixes the jurisdiction abbreviation to FullTaxType; Name returns this same text.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0} - {1}", JurisdictionAbbr, FullTaxType);
		}

		public string StatusString
		{
			get
			{
				if (Status == FilingStatus.Pending)
				{
					return "Awaiting Creation";
				}
				else if (Status == FilingStatus.Errored || Status == FilingStatus.CriticalError)
				{
					return ((ErrorCount == 0) ? "Error " : ErrorCount.ToString() + " Error(s) ") + "Occured";
				}
				else if (Status == FilingStatus.Complete)
				{
                    // The count label depends on the tax type: "1099" gives Vendors, "94x" (any
                    // case) or a type containing "8027" gives Employers, and anything else gives
                    // Employees, so 12 on a 1099 reads "Total Vendors: 12".
                    string empUnit = "Employees: " + TotalEmployees.ToString();
                    if (TaxType == "1099")
                    {
                        empUnit = "Vendors: " + TotalEmployees.ToString();
                    }
                    else if (string.Compare(TaxType, "94x", true) == 0) { empUnit = "Employers: " + TotalEmployees.ToString(); }
                    else if (TaxType.IndexOf("8027") != -1) { empUnit = "Employers: " + TotalEmployees.ToString(); }
					return "Total " + empUnit;
				}
				// Statuses not handled above get an empty string.
				return string.Empty;
			}
		}

		/// <summary>
		/// Returns null when tot.tmp is absent; otherwise the path of the generated totals.html.
		/// The read must come before the write because writeTotalsFile works only from the Totals
		/// map that readTotalsFile fills.
		/// </summary>
		public string GetTotalsFile()
		{
			string tf = OutputDirectory + "tot.tmp";
			if (!System.IO.File.Exists(tf)) //Totals not available
			{
				return null;
			}

			readTotalsFile();
			return writeTotalsFile();
		}

		public string GetMessagesFile()
		{
            // fail.log takes precedence over log.tmp. A missing or zero-length chosen file yields
            // null, and writeMessagesFile can still return null when nothing is worth reporting.
            string failFile = (System.IO.File.Exists(OutputDirectory + "fail.log")) ? OutputDirectory + "fail.log" : OutputDirectory + "log.tmp";
			if (!System.IO.File.Exists(failFile) || new FileInfo(failFile).Length == 0)
			{
				return null;
			}

			return writeMessagesFile();
		}

		public string SubType { get { return this.SpecGroup.SubType; } }
		public string TaxType { get { return this.SpecGroup.TaxType; } }
        public string FullTaxType
        {
            get
            {
                // SpecGroup.Name always contains " - ", so it is never blank and this branch is
                // taken whenever SpecGroup is set.
                if (this.SpecGroup != null && this.SpecGroup.Name != null && this.SpecGroup.Name.Trim().Length != 0) return this.SpecGroup.Name;
                else
                {
                    string subName = null;
                    // A SubType is shown in parentheses only for 1099, LocalW2 (any case) and 94X
                    // types, and only when it does not contain "FROM FORM".
                    if (TaxType != null && (TaxType.Trim() == "1099" || string.Compare(TaxType.Trim(), "LocalW2", true) == 0 || TaxType.ToUpper().IndexOf("94X") != -1))
                        if (SubType != null && SubType.ToUpper().IndexOf("FROM FORM") == -1) { subName = SubType; }
                    return string.Format("{0} - {1}{2}", JurisdictionAbbr, TaxType, (subName != null && subName.Trim().Length != 0) ? " (" + subName.Trim() + ")" : null);
                }
            }
        }
		public string JurisdictionName { get { return this.SpecGroup.JurisdictionName; } }
		public string JurisdictionAbbr { get { return this.SpecGroup.JurisdictionAbbr; } }

		/// <summary>
		/// Each element carrying both Name and Value attributes becomes one "label~value" string,
		/// filed under a group key in a SortedList so that groups come out sorted by key. A name
		/// without a leading "(" goes to the "Overall" group with the whole name as its label. A
		/// name such as "(ABC) Total Wages" with Value "100" files "Total Wages~100" under "ABC",
		/// and "() Total Wages" files it under "Unknown".
		/// </summary>
		private void readTotalsFile()
		{
			string name = null;
			string company = null;
			string val = null;
			ArrayList totals = null;
			Totals = new SortedList();
			XmlTextReader xtr = new XmlTextReader(OutputDirectory + "tot.tmp");
			// With no resolver, external resources referenced by the file are not fetched while
			// reading.
			xtr.XmlResolver = null;
			try
			{
			while (xtr.Read())
			{
				if (xtr.NodeType != XmlNodeType.Element) continue;
				name = xtr.GetAttribute("Name");
				val = xtr.GetAttribute("Value");
				if (name == null || val == null) continue;
				
				if (!name.Trim().StartsWith("("))
				{
					company = name;
					name = "Overall";
				}
				else
				{
					string foundCompany = "Unknown";
					int lpn = name.Trim().IndexOf("(");
					int rpn = name.Trim().IndexOf(")");
					if (rpn - lpn - 1 != 0)
					{
						foundCompany = name.Trim().Substring(lpn + 1, rpn - lpn - 1);
					}
					company = name.Trim().Substring(rpn + 1).Trim();
					name = foundCompany;
				}

				// Lists accumulate per key, so repeated labels for a group are all kept in file
				// order.
				totals = (ArrayList)Totals[name.Trim()];
				if (totals == null)
				{
					totals = new ArrayList();
				}
				totals.Add(company.Trim() + "~" + val.Trim());
				Totals[name.Trim()] = totals;
			}
			}
			finally
			{
				// The reader is closed even when parsing throws, so the file is not left open.
				xtr.Close();
			}
		}

		private string writeTotalsFile()
		{
			//Create Output file
			string loc = OutputDirectory + "totals.html";
			XmlTextWriter xtw = new XmlTextWriter(loc, Encoding.ASCII);

			xtw.WriteStartElement("html");
			xtw.WriteStartElement("head");
			xtw.WriteStartElement("style");
			xtw.WriteAttributeString("type", "text/css");
			xtw.WriteString(
				@"body { background-color: #FFFFFF; }
body, table { font-family: Times New Roman; font-size: 12px; }
a:link, a:visited { color: #0000FF; }
table { border-collapse: collapse; margin-left: 20px; border: 1px solid #CCCCCC; }
td { padding: 2px 5px; }
.tr1 { background-color: #D7E6FE; text-align: right; }
.tr2 { text-align: right; }
.indent { margin-left: 20px; }
.header { background-color: #DDDDDD; padding: 1px 5px; margin: 5px 0px; font-size: 1.5em; font-weight: bold; }");
			xtw.WriteEndElement(); //style
			xtw.WriteEndElement(); //head
			xtw.WriteStartElement("body");
			
			// With no Overall group and exactly one company group, that company's list is used for
			// the overall table.
			ArrayList overall = (ArrayList)Totals["Overall"];
			string company = null;
			if (overall == null)
			{
                if (Totals.Count == 1)
                {
                    foreach (object key in Totals.Keys)
                    {
                        company = (string)key;
                        overall = (ArrayList)Totals[company];
                        break;
                    }
                }
			}

			// The table of contents is written only when there is more than one company group:
			// keys {Overall, A, B} give a count of 3 and a contents list, while {Overall, A} gives
			// none.
			bool toc = false;
			if ((Totals["Overall"] == null && Totals.Count > 1) ||
				(Totals["Overall"] != null && Totals.Count > 2)) toc = true;

			xtw.WriteElementString("h3", FullTaxType);
			
			if (overall != null)
			{
				writeOverallTotals(xtw, overall, toc);
			}
			if (toc)
			{
				writeTOC(xtw, Totals);
			}

			// Each group except Overall gets its own table; when toc is set, each is anchored so
			// the contents links can reach it.
			foreach (object key in Totals.Keys)
			{
				company = (string)key;
				if (company == "Overall") continue;

				writeCompanyTotals(xtw, (ArrayList)Totals[company], company, toc);
			}

			// Reached with an empty map when tot.tmp held no element that had both attributes.
			if (Totals.Count == 0)
			{
				xtw.WriteString("No totals were found in your electronic file.");
			}

			xtw.WriteEndElement(); //end body
			xtw.WriteEndElement(); //end html
			xtw.Close();

			return loc;
		}

		/// <summary>
		/// The introductory text links to the "ctotals0" anchor that writeTOC writes, so it appears
		/// only when a contents list is written.
		/// </summary>
		private void writeOverallTotals(XmlTextWriter xtw, ArrayList al, bool toc)
		{
			if (toc)
			{
				xtw.WriteString("The table below represents the overall totals found within your electronic file.  A breakdown of the totals by company can be found in the ");
				xtw.WriteStartElement("a");
				xtw.WriteAttributeString("href", "#ctotals0");
				xtw.WriteString("Company Totals");
				xtw.WriteEndElement();
				xtw.WriteString(" section.");
			}
			writeCompanyTotals(xtw, al, "Overall Totals", false);
		}


		private void writeCompanyTotals(XmlTextWriter xtw, ArrayList al, string company, bool href)
		{
			// Any heading containing "OVERALL" is rendered as h3; company headings are h4.
			string headerSize = (company.Trim().ToUpper().IndexOf("OVERALL") != -1) ? "h3" : "h4";

			xtw.WriteStartElement(headerSize);

			if (href)
			{
				xtw.WriteStartElement("a");
				// The anchor name must match the href that writeTOC builds from the same
				// cleanCompanyName call.
				xtw.WriteAttributeString("name", cleanCompanyName(company));
				xtw.WriteString(company);
				xtw.WriteEndElement();
			}		
			else
			{
				xtw.WriteString(company);
			}
			xtw.WriteEndElement();
			xtw.WriteStartElement("table");

			string t = null;
			string rowType = null;
			string[] data = null;
			for (int k = 0; k < al.Count; k++)
			{
				t = (string)al[k];
				// Entries come from readTotalsFile as "label~value", so data[1] holds the value
				// text.
				data = t.Split('~');
				xtw.WriteStartElement("tr");
				// Rows alternate tr1 and tr2 starting with tr1, giving the banded table style.
				rowType = (k % 2 == 0) ? "tr1" : "tr2";
				xtw.WriteAttributeString("class", rowType);
				
				string name = data[0].Trim();
				xtw.WriteElementString("td", name);
				xtw.WriteElementString("td", string.Empty);
				string dataVal = data[1];

				try
				{
					double val = double.Parse(dataVal);
					// Counts and ratios are written as plain grouped numbers with up to ten
					// decimals, and everything else as currency in the current culture; under
					// en-US, "Total Wages" 1234.5 becomes "$1,234.50" and "Total Employees" 12
					// becomes "12".
					if (name.ToLower().IndexOf("rate") != -1 ||
						name.ToLower().IndexOf("month") != -1 ||
						name.ToLower().IndexOf("weeks") != -1 ||
						name.ToLower().IndexOf("hours") != -1 ||
						(
							name.ToLower().IndexOf("total") != -1 &&
							(
								name.ToLower().IndexOf("employe") != -1 ||
								name.ToLower().IndexOf("males") != -1 ||
								name.ToLower().IndexOf("vendors") != -1 ||
								name.ToLower().IndexOf("payees") != -1 ||
								name.ToLower().IndexOf("payers") != -1
							)
						)
					) 
					{
						dataVal = val.ToString("#,#0.##########");
					}
					else
					{
						dataVal = val.ToString("c");
					}
				}
				catch {} //if this fails, just go with what we found

				xtw.WriteElementString("td", dataVal);

				xtw.WriteEndElement(); //tr
			}
			xtw.WriteEndElement(); //table



			// Linked sections get a link back to the contents heading.
			if (href)
			{
				xtw.WriteStartElement("p");
				xtw.WriteStartElement("a");
				xtw.WriteAttributeString("href", "#ctotals0");
                xtw.WriteString("Back to Company Totals");
				xtw.WriteEndElement();
				xtw.WriteEndElement();
			}
		}

		private void writeTOC(XmlTextWriter xtw, IDictionary totals)
		{
			xtw.WriteStartElement("h3");
			xtw.WriteStartElement("a");
			xtw.WriteAttributeString("name", "ctotals0");
			xtw.WriteString("Company Totals");
			xtw.WriteEndElement(); //a
			xtw.WriteEndElement(); //h3
			
			xtw.WriteStartElement("ul");
			
			// Keys are listed in the map's sorted order, the same order the company tables are
			// written in.
			foreach (string key in totals.Keys)
			{
				if (key == "Overall") continue;
				
				xtw.WriteStartElement("li");
				xtw.WriteStartElement("a");
				xtw.WriteAttributeString("href", "#" + cleanCompanyName(key));
				xtw.WriteString(key);
				xtw.WriteEndElement(); //a
				xtw.WriteEndElement(); //li
			}

			xtw.WriteEndElement(); //ul
		}

		/// <summary>
		/// Keeps only letters and digits, so "A&amp;B Co." becomes "ABCo"; two names that differ
		/// only in other characters end up with the same anchor.
		/// </summary>
		private string cleanCompanyName(string company)
		{
			string name = string.Empty;
			for (int k = 0; k < company.Length; k++)
			{
				char c = company[k];
				if (char.IsLetterOrDigit(c)) name += c.ToString();
			}

			return name;
		}

		/// <summary>
		/// Expects text from its first "[" shaped like "[TYPE: id]": with "EIN" and a 9-character
		/// id it returns "(EIN: 12-3456789)", with "SSN" it returns "(SSN: 123-45-6789)", and "TIN"
		/// ids and ids of other lengths stay as given. Commas are removed from the id, and an empty
		/// type or id returns an empty string.
		/// </summary>
		private string ParseStack(string sa)
		{
			string stack = sa.Substring(sa.IndexOf("["));
			string[] sis = stack.Split(':');

			string idType = sis[0].Replace("[", string.Empty).Trim();
			string id = sis[1].Replace("]", string.Empty).Replace(",", string.Empty).Trim();

			string idInfo = string.Empty;
			if (idType != string.Empty && id != string.Empty)
			{
				if (id.Length == 9)
				{
					switch (idType.Trim().ToUpper())
					{
						case "EIN" :
						{
							id = id.Insert(2, "-");
							break;
						}
						case "SSN" :
						{
							// The second insert counts the first dash, so "123456789" becomes
							// "123-456789" and then "123-45-6789".
							id = id.Insert(3, "-").Insert(6, "-");
							break;
						}
						case "TIN" :
						{
							break;
						}
					}
				}
				idInfo = "(" + idType + ": " + id + ")";
			}
			return idInfo;
		}

		private string writeMessagesFile()
		{
            // Declared outside the try so that the catch block can close a writer that was already
            // opened.
            XmlTextWriter xtw = null;
            try
            {

			
                Logger.WriteToLog("Starting to write messages from olderfilinginfo.writemessagesfile");
			xtw = new XmlTextWriter(OutputDirectory + "messages.html", Encoding.ASCII);

			xtw.WriteStartElement("html");
			xtw.WriteStartElement("head");
			xtw.WriteStartElement("style");
			xtw.WriteAttributeString("type", "text/css");
			xtw.WriteString(
				@"body { background-color: #FFFFFF; }
body, table { font-family: Times New Roman; font-size: 12px; }
toc ul { display: block; }
ul { display: list-item; }
li { margin-left: -25px; }
.critical { color: #FF0000; font-weight: bold; font-size: 12px; }
.indent { margin-left: 40px; }
.warnings { color: #000000; font-weight: bold; font-size: 16px; }
.errors { color: #FF0000; font-weight: bold; font-size: 16px; }
");
			xtw.WriteEndElement(); //style
			xtw.WriteEndElement(); //head
			xtw.WriteStartElement("body");

			// When fail.log exists, only its lines containing "ERROR MESSAGE" or "INNER" (any
			// case) are copied, each followed by a line break; log.tmp is ignored.
			if (System.IO.File.Exists(OutputDirectory + "fail.log"))
			{
				xtw.WriteStartElement("div");
				xtw.WriteAttributeString("class", "critical");
				xtw.WriteString("Critical Error");
				xtw.WriteEndElement();
				xtw.WriteStartElement("p");
				
				using (StreamReader sr = new StreamReader(OutputDirectory + "fail.log"))
				{
					string line = null;
					while ((line = sr.ReadLine()) != null)
					{
						if (line.ToUpper().IndexOf("ERROR MESSAGE") != -1 ||
							line.ToUpper().IndexOf("INNER") != -1)
						{
							xtw.WriteString(line);
							xtw.WriteElementString("br", null);
						}
					}
				}
				xtw.WriteEndElement();
			}
			else //Show the warnings and errors in the log file
			{
				// Fills the Errors and Warnings properties that the checks and writeMessages calls
				// below read.
				ReadLogFile(OutputDirectory + "log.tmp");
				// A log with warnings but no errors produces no report: the writer is closed and
				// null is returned, although the started messages.html file remains on disk.
				if (Errors == null || Errors.Messages == null || Errors.Messages.Count == 0)
				{
					xtw.Close();
					return null;
				}

				// The "top" anchor is the target of each section's "Back to Top" link.
				xtw.WriteStartElement("a");
				xtw.WriteAttributeString("name", "top");
				xtw.WriteEndElement(); //a

				xtw.WriteString("Messages are broken down into two sections: ");
				xtw.WriteStartElement("a");
				xtw.WriteAttributeString("href", "#errors");
				xtw.WriteString("Errors");
				xtw.WriteEndElement(); //a
				xtw.WriteString(" and ");
				xtw.WriteStartElement("a");
				xtw.WriteAttributeString("href", "#warnings");
				xtw.WriteString("Warnings");
				xtw.WriteEndElement(); //a
				xtw.WriteString(".  Errors will cause your electronic file to be rejected by the filing agency and must be corrected prior to submitting your file.  Warnings, however, will not cause your file to be rejected and can be ignored.  Warnings are displayed in this report for your information only.");

					// The headings "errors" and "warnings" also become the anchor names that the
					// links above point to.
					writeMessages(xtw, Errors.Messages, Errors.Order, "errors");
					writeMessages(xtw, Warnings.Messages, Warnings.Order, "warnings");
			}
			xtw.WriteEndElement(); //body
			xtw.WriteEndElement(); //html

			xtw.Close();

			return OutputDirectory + "messages.html";
            }
            catch (Exception exc)
            {
                Logger.WriteToLog(exc, "Error writing messages.");
                if (xtw != null)
                {
                    try { xtw.Close(); }
                    catch { }
                }
                return null;
            }
		}

		/// <summary>
		/// ht maps a group name to its message list, and alist gives the order in which groups are
		/// written; a group with no messages is skipped.
		/// </summary>
		private void writeMessages(XmlTextWriter xtw, Hashtable ht, ArrayList alist, string heading)
		{
			xtw.WriteElementString("p", string.Empty);
			xtw.WriteStartElement("div");
			xtw.WriteAttributeString("class", heading);
			xtw.WriteStartElement("a");
			xtw.WriteAttributeString("name", heading);
			xtw.WriteString(heading.ToUpper());
			xtw.WriteEndElement();
			xtw.WriteEndElement();

			if (alist.Count == 0)
			{
				if (heading.ToUpper().IndexOf("WARN") != -1)
				{
					xtw.WriteString("There were no warnings found in your electronic file.");
				}
				else
				{
                    xtw.WriteString("There were no errors found in your electronic file.");
				}
			}


			bool indent = false;
			string currentCompany = null;
			foreach (string type in alist)
			{
				ArrayList messages = (ArrayList)ht[type];
				if (messages == null || messages.Count == 0) continue;

				// Employee and vendor groups are indented only after a company group has appeared,
				// and a company group turns indenting off; groups matching neither keep the
				// previous state.
				if (currentCompany != null && 
					(type.ToUpper().IndexOf("EMPLOYEE") != -1 || type.ToUpper().IndexOf("VENDOR") != -1))
				{
					indent = true;
				}
				else if (type.ToUpper().IndexOf("COMPANY") != -1)
				{
					currentCompany = type;
					indent = false;
				}

				xtw.WriteElementString("p", string.Empty);

				if (indent)
				{
					xtw.WriteStartElement("div");
					xtw.WriteAttributeString("class", "indent");
				}

				xtw.WriteElementString("b", type);
				xtw.WriteStartElement("ul");
				
				foreach (string s in messages)
				{
					xtw.WriteElementString("li", s);
				}

				xtw.WriteEndElement(); //ul
				if (indent)
				{
					xtw.WriteEndElement();
				}
			}

			xtw.WriteStartElement("p");
			xtw.WriteStartElement("a");
			xtw.WriteAttributeString("href", "#top");
			xtw.WriteString("Back to Top");
			xtw.WriteEndElement(); //a
			xtw.WriteEndElement(); //p
		}

		/// <summary>
		/// Reads the log as three-line records: a context line of "~"-separated parts naming
		/// submitter, company, employee or vendor, then a "LEVEL~field~text" message line, then a
		/// line that is read and discarded. Messages are grouped under the most specific context,
		/// deduplicated, and stored in Errors and Warnings with the order in which each group first
		/// appeared. A missing file leaves both properties unchanged.
		/// </summary>
		public void ReadLogFile(string logFile)
		{
			if (!File.Exists(logFile)) return;

			Hashtable errors = new Hashtable();
			ArrayList errOrder = new ArrayList();
			
			Hashtable warnings = new Hashtable();
			ArrayList warnOrder = new ArrayList();

			using (StreamReader sr = new StreamReader(logFile))
			{
				string line = null;
				string[] fields = null;

				// Holds "Missing" and "Too Long" tags seen at company or submitter level, so that
				// the same complaint repeated for each employee or vendor below that level is
				// dropped.
				Hashtable duplicateTable = new Hashtable();
				
				while ((line = sr.ReadLine()) != null)
				{
					if (line.Trim() == string.Empty) continue;

					string submitter = null;
					string company = null;
					string employee = null;
					string vendor = null;

					fields = line.Split('~');
					foreach (string info in fields)
					{
						// Only the first part of each kind is taken, and only when it contains
						// "[", which ParseStack needs.
						if (submitter == null && info.ToLower().StartsWith("submitter") && info.IndexOf("[") != -1)
						{
							submitter = "Submitter " + ParseStack(info);
						}
						else if (company == null && info.ToLower().StartsWith("company") && info.IndexOf("[") != -1)
						{
							company = "Company " + ParseStack(info);
						}
						else if (employee == null && info.ToLower().StartsWith("employee") && info.IndexOf("[") != -1)
						{
							employee = "Employee " + ParseStack(info);
						}
						else if (vendor == null && info.ToLower().StartsWith("vendor") && info.IndexOf("[") != -1)
						{
							vendor = "Vendor " + ParseStack(info);
						}
					}

					// Employee wins over vendor, vendor over company and company over submitter; a
					// line naming none of them goes to "General".
					string type = "General";
					if (employee != null)
					{
						type = employee;
					}
					else if (vendor != null)
					{
						type = vendor;
					}
					else if (company != null)
					{
						type = company;
						// A new company or submitter starts a fresh scope for duplicate
						// suppression.
						duplicateTable.Clear();
					}
					else if (submitter != null)
					{
						type = submitter;
						duplicateTable.Clear();
					}

					// Assumes every context line is followed by a message line.
					line = sr.ReadLine();
					fields = line.Split('~');
					bool err = false;
					// Only a first field of "ERROR" (any case) counts as an error; every other
					// level is filed as a warning.
					if (fields[0].Trim().ToUpper() == "ERROR") err = true;
					
					string msg = null;
					string dupTag = null;
					string tag = fields[2].ToUpper();

					if (tag.IndexOf("NO VALUE OR DEFAULT VALUE") != -1)
					{
						msg = "Missing the " + fields[1].Trim() + ".";
						dupTag = "Missing " + fields[1].Trim();
					}
					else if (tag.IndexOf("SHORTENED BECAUSE") != -1)
					{
						// Truncation of address, name, zip or vendor name fields is not reported;
						// the record's third line is consumed so that the next loop pass starts on
						// a context line.
						if (fields[1].ToLower().IndexOf("address") != -1 ||
							fields[1].ToLower().IndexOf("name") != -1 ||
							fields[1].ToLower().IndexOf("zip") != -1 ||
							fields[1].ToLower().IndexOf("vendorna") != -1)
						{
							sr.ReadLine();
							continue;
						}
						// Offsets found in the upper-cased copy are used on the original text;
						// this works because both strings have the same length. For "VAL=ABCDEF
						// len=4", tLen becomes "4" and tVal becomes "ABCDEF ", and "len=" must
						// appear in lowercase.
						string tVal = fields[2].Substring(tag.IndexOf("VAL=") + 4);
						string tLen = tVal.Substring(tVal.IndexOf("len=") + 4);
						tVal = tVal.Substring(0, tVal.IndexOf("len="));
						msg = "The " + fields[1].Trim() + " was shortened because it was longer than the maximum length.  The maximum length is " + tLen.ToLower() + ", however, the value is " + tVal + ".";
						dupTag = "Too Long " + fields[1].Trim();
					}
					else
					{
						msg = fields[2] + ": " + fields[1] + ".";
					}

					if (dupTag != null)
					{
						// Only messages outside any employee or vendor context record a tag;
						// employee and vendor messages with a recorded tag are skipped together
						// with their third line.
						if (vendor == null && employee == null)
						{
							duplicateTable[dupTag] = true;
						}
						else
						{
							if (duplicateTable.Contains(dupTag))
							{
								sr.ReadLine();
								continue;
							}
						}
					}

					Hashtable ht = warnings;
					ArrayList order = warnOrder;
					if (err) 
					{
						ht = errors;
						order = errOrder;
					}

					// The group's first appearance fixes its position in the report.
					if (!order.Contains(type)) order.Add(type);

					ArrayList messages = (ArrayList)ht[type];
					if (messages == null) messages = new ArrayList();
					// The same text within one group is kept once.
					if (!messages.Contains(msg)) messages.Add(msg);
					ht[type] = messages;

					sr.ReadLine();
				}
			}

			// Both sets are replaced, even when they are empty.
			Warnings = new MessageInfo(warnings, warnOrder);
			Errors = new MessageInfo(errors, errOrder);
		}
}

	[Serializable]
	public class OldRegistrationInfo
	{
		public int ParentCompanyID;
		public Syvetix.Registration.AccountingPackageInfo AccountingPackage;
		public DateTime PurchaseDate;
		public DateTime LastRenewalDate;
		public string GSPackage;
		public string CompanyName;
		public string DealerName;
		public DateTime serverdate;
		public string RegistrationKey;
		public string TheirID;
		public bool AllowEPay;
	}

	[Serializable]
	public class AgencyInfo
	{
        private string name = null; 
		private string address1 = null; 
		private string address2 = null;
		private string city = null; 
		private string state = null; 
		private string zipcode = null;
		private ContactInfo ci = null;

		public AgencyInfo()
		{
		}

		/// <summary>
		/// A null row leaves every field null; otherwise ToString turns DBNull columns into empty
		/// strings. The same row also supplies the Contact* columns that ContactInfo reads.
		/// </summary>
		public AgencyInfo(DataRow row)
		{
			if (row == null) return;
			Name = row["AgencyName"].ToString();
			Address1 = row["Address1"].ToString();
			Address2 = row["Address2"].ToString();
			City = row["City"].ToString();
			State = row["State"].ToString();
			ZipCode = row["ZipCode"].ToString();
			ContactInfo = new ContactInfo(row);
		}

        /// <summary>
        /// Assigns the backing fields directly; a null argument leaves everything null, including
        /// the contact.
        /// </summary>
        public AgencyInfo(Syvetix.StandAloneFiler.com.syvetix.www2.AgencyInfoWS aiws)
        {
            if (aiws == null) return;
            this.address1 = aiws.Address1;
            this.address2 = aiws.Address2;
            this.ci = new ContactInfo(aiws);
            this.city = aiws.City;
            this.name = aiws.AgencyName;
            this.state = aiws.State;
            this.zipcode = aiws.ZipCode;
        }

		public string Name { get { return name; } set { name = value; } }
		public string Address1 { get { return address1; } set { address1 = value; } }
		public string Address2 { get { return address2; } set { address2 = value; } }
		public string City { get { return city; } set { city = value; } }
		public string State { get { return state; } set { state = value; } }
		public string ZipCode { get { return zipcode; } set { zipcode = value; } }
		public ContactInfo ContactInfo { get { return ci; } set { ci = value; } }
	}

	[Serializable]
	public class ContactInfo
	{
        private string name = null;
        private string phone = null;
		private string phoneext = null;
        private string fax = null;
        private string email = null;
		
		public ContactInfo()
		{
		}

		/// <summary>
		/// Reads the Contact* columns of a row, which may be the same row as an agency's; a null
		/// row leaves every field null.
		/// </summary>
		public ContactInfo(DataRow row)
		{
			if (row == null) return;
			Name = row["ContactName"].ToString();
			Phone = row["ContactPhone"].ToString();
			PhoneExt = row["ContactPhoneExt"].ToString();
			Fax = row["ContactFax"].ToString();
			Email = row["ContactEmail"].ToString();
		}

        public ContactInfo(Syvetix.StandAloneFiler.com.syvetix.www2.AgencyInfoWS aiws)
        {
            if (aiws == null) return;
            this.email = aiws.ContactEmail;
            this.fax = aiws.ContactFax;
            this.name = aiws.ContactName;
            this.phone = aiws.ContactPhone;
            this.phoneext = aiws.ContactPhoneExt;
        }

		public string Name { get { return name; } set { name = value; } }
		public string Phone { get { return phone; } set { phone = value; } }
		public string PhoneExt { get { return phoneext; } set { phoneext = value; } }
		public string Fax { get { return fax; } set { fax = value; } }
		public string Email { get { return email; } set { email = value; } }
	}

	[Serializable]
	public class MessageInfo
	{
		public Hashtable Messages = null;
		public ArrayList Order = null;

		public MessageInfo()
		{
			Messages = new Hashtable();
			Order = new ArrayList();
		}
		/// <summary>
		/// The default constructor runs first, and its empty collections are then replaced by the
		/// ones passed in, which may be null.
		/// </summary>
		public MessageInfo(Hashtable messages, ArrayList order) : this()
		{
			Messages = messages;
			Order = order;
		}
	}
	
	[Serializable]
	public class EFileOption
	{
		public string JurisdictionAbbr;
		public string TaxType;
		public string SubType;
		public int SpecID;
		public string Format;
		public string Instructions1;
		public string Instructions2;
		public string Instructions3;
		public string Instructions4;
		public string Instructions5;
		public string Description;
		public AgencyInfo AgencyInfo;

		public EFileOption()
		{}

		/// <summary>
		/// AgencyInfo is built only when the row has an AgencyName column, and all five instruction
		/// columns are read when Instructions1 exists. TaxType comes from the "Name" column and
		/// JurisdictionAbbr from "ABBR". int.Parse throws when SpecID is not an integer.
		/// </summary>
		public EFileOption(DataRow row)
		{
			if (row == null) return;
			if (row.Table.Columns.Contains("AgencyName")) AgencyInfo = new AgencyInfo(row);
			Description = row["Description"].ToString();
			Format = row["Format"].ToString();
			if (row.Table.Columns.Contains("Instructions1"))
			{
				Instructions1 = row["Instructions1"].ToString();
				Instructions2 = row["Instructions2"].ToString();
				Instructions3 = row["Instructions3"].ToString();
				Instructions4 = row["Instructions4"].ToString();
				Instructions5 = row["Instructions5"].ToString();
			}
			JurisdictionAbbr = row["ABBR"].ToString();
			SpecID = int.Parse(row["SpecID"].ToString());
			SubType = row["SubType"].ToString();
			TaxType = row["Name"].ToString();
		}

		public EFileOption(EFileOptionWS web)
		{
			if (web == null) return;
			JurisdictionAbbr = web.JurisdictionAbbr;
			SubType = web.SubType;
			SpecID = web.SpecID;
			TaxType = web.TaxType;
			Format = web.Format;
			Instructions1 = web.Instructions1;
			Instructions2 = web.Instructions2;
			Instructions3 = web.Instructions3;
			Instructions4 = web.Instructions4;
			Instructions5 = web.Instructions5;
			Description = web.Description;
			// Always creates an AgencyInfo; when web.AgencyInfo is null its fields stay null.
			AgencyInfo = new AgencyInfo(web.AgencyInfo);
		}
	}

	[Serializable]
	public class SpecGroup
	{
		public string TaxType;
		public string SubType;
        public string Name
        {
            // Gives "CA - W2 (Q1)" for SubType "Q1", and "CA - W2" when SubType is null or blank.
            get { return string.Format("{0} - {1}{2}", JurisdictionAbbr, TaxType, (this.SubType != null && this.SubType.Trim().Length != 0) ? " (" + SubType + ")" : null); }
        }
        
        public string JurisdictionAbbr;
		public string JurisdictionName;

		public EFileOption[] InternetOptions;
		public EFileOption[] MediaOptions;

        public SpecGroup()
        { }

        public SpecGroup(SpecGroupWS group)
        {
            if (group == null) return;
            this.TaxType = group.TaxType;
            this.SubType = group.SubType;
            this.JurisdictionAbbr = group.JurisdictionAbbr;
            this.JurisdictionName = group.JurisdictionName;
            
            // Each web option is converted in place, so the array has the same length and order; a
            // null source array leaves the field null.
            if (group.InternetOptions != null)
            {
                this.InternetOptions = new EFileOption[group.InternetOptions.Length];
                for (int k = 0; k < this.InternetOptions.Length; k++)
                {
                    this.InternetOptions[k] = new EFileOption(group.InternetOptions[k]);
                }
            }
            
            if (group.MediaOptions != null)
            {
                this.MediaOptions = new EFileOption[group.MediaOptions.Length];
                for (int k = 0; k < this.MediaOptions.Length; k++)
                {
                    this.MediaOptions[k] = new EFileOption(group.MediaOptions[k]);
                }
            }
        }

		/// <summary>
		/// Builds a group with no delivery options and an empty JurisdictionName.
		/// </summary>
		public SpecGroup(string taxtype, string subtype, string jurAbbr)
		{
			TaxType = taxtype;
			SubType = subtype;
			JurisdictionAbbr = jurAbbr;
            JurisdictionName = "";
            this.InternetOptions = null;
            this.MediaOptions = null;
		}
	}
}
