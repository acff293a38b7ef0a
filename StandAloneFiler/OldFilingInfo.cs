/*
 * Holds the state of one filing for one jurisdiction and tax type, and turns the filer's output
 * files into HTML reports. The identity properties read through SpecGroup, and they also build
 * OutputDirectory, where tot.tmp, log.tmp and fail.log are looked up and the reports are written.
 * GetTotalsFile parses tot.tmp into Totals and renders totals.html. GetMessagesFile goes through
 * writeMessagesFile, which either echoes fail.log or calls ReadLogFile to fill Errors and Warnings
 * before rendering messages.html. Each returns the HTML path, or null when there is nothing to
 * show.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;

using Syvetix.GSUtils;

using Syvetix.StandAloneFiler.com.syvetix.www2;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// Serializable filing record. The event backing field is marked NonSerialized, so subscribers
    /// are never carried across serialization. A deserialized instance therefore raises nothing
    /// until handlers subscribe again.
    /// </summary>
    [Serializable]
    public class OldFilingInfo
    {
        /// <summary>
        /// Kept as an untyped ArrayList; nothing in this class reads or fills it.
        /// </summary>
        public ArrayList TransmittalFormInfos;
        public EFileOption[] EFileOptions;
        public EFileOption SelectedEFileOption;
        public EFileSubmissionType[] SupportedSubmissionMethods;
        public string ActualCompanyName;
        public SpecGroup SpecGroup;
        
        /// <summary>
        /// Defaults to DateTime.MaxValue rather than a real date.
        /// </summary>
        public DateTime RepDate = DateTime.MaxValue;
        public string InputXML           = null;
        public string OutputFile         = null;
        public MessageInfo Warnings      = null;
        public MessageInfo Errors      = null;
        /// <summary>
        /// Filled by readTotalsFile as a SortedList keyed by company label ("Overall" for
        /// unlabelled totals). Each value is an ArrayList of "name~value" strings, and the keys
        /// come back sorted when enumerated.
        /// </summary>
        public IDictionary Totals        = null; 
        public string MediaLabelPath     = null;
        /// <summary>
        /// Starts at -1. StatusString prints it whenever the status is Error or CriticalError and
        /// the value is not 0.
        /// </summary>
        public int ErrorCount            = -1;
        /// <summary>
        /// StatusString prints this count for every tax type, whether it is labelled employees,
        /// vendors or employers.
        /// </summary>
        public int TotalEmployees        = 0;
        public int TotalEmployers        = 0;
        public bool SaveInputXML         = true;
        public string EditFile           = null;
        public string EFileID            = null;
        public EFileSubmissionType SelectedSubmmissionType = EFileSubmissionType.None; 
        public bool CombinedReporting = false;
        public bool FromHistory = false;

        public OldRegistrationInfo RegistrationInfo = null;

        public bool AdvancedMode = false;

        /// <summary>
        /// Backing delegate for SubmissionCompleteEvent. It is excluded from serialization, so it
        /// is null after deserialization until handlers subscribe again.
        /// </summary>
        [NonSerialized()] private SubmissionCompleteDelegate submissionCompleteEvent = null;
        public event SubmissionCompleteDelegate SubmissionCompleteEvent
        {
            add { submissionCompleteEvent += value; }
            remove { submissionCompleteEvent -= value; }
        }
        /// <summary>
        /// Invokes every subscribed handler with the outcome. The null check makes it a no-op when
        /// nobody has subscribed.
        /// </summary>
        public void OnSubmissionComplete(bool success)
        {
            if (submissionCompleteEvent != null)
            {
                submissionCompleteEvent(success);
            }
        }

        
        public ContactInfo ContactInfo = null;

        public FilingStatus Status = FilingStatus.Pending;

        /// <summary>
        /// Only ContactInfo is created here; SpecGroup stays null. SubType, TaxType,
        /// JurisdictionName and JurisdictionAbbr dereference SpecGroup, so it must be assigned
        /// before they, ToString or OutputDirectory are used.
        /// </summary>
        public OldFilingInfo()
        {
            ContactInfo = new ContactInfo();
        }

        /// <summary>
        /// Chains to the default constructor first so ContactInfo is created, then wraps the
        /// web-service group in a SpecGroup.
        /// </summary>
        public OldFilingInfo(SpecGroupWS group) : this()
        {
            SpecGroup = new SpecGroup(group);
        }

        public string Name
        {
            get { return this.ToString(); }
        }
        public override string ToString()
        {
            // FullTaxType already starts with the abbreviation when SpecGroup.Name is blank. In
            // that case the result reads e.g. "CA - CA - 1099".
            return String.Format("{0} - {1}", JurisdictionAbbr, FullTaxType);
        }
        public string StatusString
        {
            // Maps Status to display text. Pending gives "Awaiting Creation". Error and
            // CriticalError give "Error Occured" when ErrorCount is 0, otherwise e.g. "3 Error(s)
            // Occured". Complete gives a total line, and any other status gives an empty string.
            get
            {
                if (Status == FilingStatus.Pending)
                {
                    return "Awaiting Creation";
                }
                else if (Status == FilingStatus.Error || Status == FilingStatus.CriticalError)
                {
                    return (ErrorCount == 0 ? "Error " : this.ErrorCount + " Error(s) ") + "Occured";
                }
                else if (Status == FilingStatus.Complete)
                {
                    // The label depends on TaxType, but the number is always TotalEmployees. For
                    // example, a "1099" filing with 12 records yields "Total Vendors: 12".
                    string actual = "Employees: " + this.TotalEmployees;
                    
                    if(this.TaxType == "1099")
                    {
                        actual = "Vendors: " + this.TotalEmployees;
                    }
                    else if(String.Compare(this.TaxType, "94x", true) == 0)
                    {
                        actual = "Employers: " + this.TotalEmployees;
                    }
                    else if(this.TaxType.IndexOf("8027") != -1)
                    {
                        actual = "Employers: " + this.TotalEmployees;
                    }

                    return "Total " + actual;
                }
                else
                {
                    return string.Empty;
                }

            }
        }

        public string OutputDirectory
        {
            get
            {
               // Builds "<data dir>\<abbr> - <name>[ <subtype>] -- <taxtype>\". For example,
               // "C:\Data" with CA, California, no subtype and W2 gives "C:\Data\CA - California
               // -- W2\". A trailing backslash is added to the base only when it is missing, so
               // the separator is not doubled.
               string directory = GeneralProperties.GSCDataDirectory;
                if (directory != null && !directory.Trim().EndsWith(@"\"))
                {
                    directory = directory.Trim() + @"\";
                }

                // The subtype segment, with its leading space, is added only when SubType has
                // non-blank text. If the data directory is null, the format inserts nothing and
                // the path starts at the abbreviation.
                directory = String.Format(@"{0}{1} - {2}{3} -- {4}\", directory, JurisdictionAbbr, JurisdictionName, (this.SubType != null && this.SubType.Trim().Length > 0 ? " " + this.SubType : string.Empty), TaxType);
                
                if (directory != null)
                {
                    // remove duplicate slashes
                    int index = directory.IndexOf(@"\\", 1);
                    while (index != -1)
                    {
                        directory = directory.Substring(0, 1) + directory.Substring(1).Replace(@"\\", @"\");
                        index = directory.IndexOf(@"\\", 1);
                    }

               
                    // Removes a period directly before a separator. For example, a tax type "W2."
                    // becomes the folder "W2".
                    directory = directory.Replace(@".\", @"\");
                }

                return directory;
            }
        }
        /// <summary>
        /// Returns null when the filer produced no tot.tmp. Otherwise it must parse first, because
        /// writeTotalsFile reads the Totals that readTotalsFile fills. It returns the path of
        /// totals.html.
        /// </summary>
        public string GetTotalsFile()
        {
            string tempFile = OutputDirectory + "tot.tmp";
            if (!File.Exists(tempFile))
            {
                return null;
            }
            else
            {
                readTotalsFile();
                return writeTotalsFile();
            }
        }

        public string GetMessagesFile()
        {
            // fail.log takes precedence over log.tmp, mirroring writeMessagesFile, which renders
            // fail.log as a critical error whenever it exists. A missing or zero-length file
            // yields null without writing anything.
            string tempFile = File.Exists(OutputDirectory + "fail.log") ? OutputDirectory + "fail.log" : OutputDirectory + "log.tmp" ;
            if(!File.Exists(tempFile) || new FileInfo(tempFile).Length == 0)
            {
                return null;
            }
            else
            {
                return writeMessagesFile();
            }
        }

        public string SubType
        {
            get { return SpecGroup.SubType; }
        }

        public string TaxType
        {
            get { return SpecGroup.TaxType; }
        }

        public string FullTaxType
        {
            get
            {
                // A non-blank SpecGroup.Name is used as is. Otherwise the text is built as "<abbr>
                // - <taxtype>" and, for 1099, LocalW2 (case-insensitive) or any tax type
                // containing 94X, the trimmed subtype is appended in parentheses.
                if (SpecGroup != null && SpecGroup.Name != null && SpecGroup.Name.Trim().Length != 0)
                {
                    return SpecGroup.Name;
                }
                else
                {
                    string AddOnTaxType = null;
                    if ((TaxType != null) && (TaxType.Trim() == "1099" || string.Compare(TaxType.Trim(), "LocalW2", true) == 0 || TaxType.ToUpper().IndexOf("94X") != -1))
                    {
                        // A subtype containing "FROM FORM" in any case is left off. For example,
                        // CA, 1099 and subtype "NEC" gives "CA - 1099 (NEC)".
                        if (SubType != null && SubType.ToUpper().IndexOf("FROM FORM") == -1)
                        {
                            AddOnTaxType = SubType;
                        }
                    }
                    // Passing null as the third argument makes String.Format emit nothing, so no
                    // empty parentheses appear.
                    return string.Format("{0} - {1}{2}", JurisdictionAbbr, TaxType, (AddOnTaxType == null || AddOnTaxType.Trim().Length == 0) ? null : " (" + AddOnTaxType.Trim() + ")");
                }
            }
        }

        public string JurisdictionName
        {
            get { return SpecGroup.JurisdictionName; }
        }

        public string JurisdictionAbbr
        {
            get { return SpecGroup.JurisdictionAbbr; }
        }


        /// <summary>
        /// Rebuilds Totals from tot.tmp on every call. Every XML element carrying both Name and
        /// Value attributes becomes one entry, and all other nodes are skipped.
        /// </summary>
        private void readTotalsFile()
        {
            string name = null;
            string label = null;
            string value = null;

            ArrayList list = null;

            // A SortedList makes the company sections, and their table of contents, come out in
            // alphabetical key order.
            Totals = new SortedList();

            XmlTextReader xtr = new XmlTextReader(OutputDirectory + "tot.tmp");
            try
            {
            while (xtr.Read())
            {
                if (xtr.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                label = xtr.GetAttribute("Name");
                value = xtr.GetAttribute("Value");

                if (label == null || value == null)
                {
                    continue;
                }

                // A Name with no leading "(" is an overall total. For example, Name "(ABC Co)
                // Total Wages" gives begin 0 and end 7, so the company is "ABC Co" and the name is
                // "Total Wages". An empty "()" files the total under "Unknown".
                if (!label.Trim().StartsWith("("))
                {
                    name = label;
                    label = "Overall";
                }
                else
                {
                    string result = "Unknown";
                    int begin = label.Trim().IndexOf("(");
                    int end = label.Trim().IndexOf(")");
                    if (end - begin - 1 != 0)
                    {

                        result = label.Trim().Substring(begin + 1, end - begin - 1);
                    }

                    name = label.Trim().Substring(end + 1).Trim();
                    label = result;
                }

                // Entries for one company keep the order in which they appear in the file. Each is
                // stored as "name~value" so writeCompanyTotals can split it back apart.
                list = (ArrayList)Totals[label.Trim()];

                if (list == null)
                {
                    list = new ArrayList();
                }

                list.Add(name.Trim() + "~" + value.Trim());
                Totals[label.Trim()] = list;
            }
            }
            finally
            {
                // Closing in finally releases the file handle even when the XML is malformed and
                // Read throws.
                xtr.Close();
            }
        }


        /// <summary>
        /// Writes totals.html. The page has a heading with FullTaxType, the overall table, a table
        /// of contents when there are several companies, one table per company, and a notice when
        /// Totals is empty. It expects readTotalsFile to have filled Totals.
        /// </summary>
        private string writeTotalsFile()
        {
            string html = OutputDirectory + "totals.html";

            XmlTextWriter xtw = new XmlTextWriter(html, System.Text.Encoding.ASCII);
            xtw.WriteStartElement("html");

            xtw.WriteStartElement("head");

            xtw.WriteStartElement("style");
            xtw.WriteAttributeString("type", "text/css");

            xtw.WriteString("body { background-color: #FFFFFF; }\r\n" +
                            "body, table { font-family: Times New Roman; font-size: 12px; }\r\n" +
                            "a:link, a:visited { color: #0000FF; }\r\n" +
                            "table { border-collapse: collapse; margin-left: 20px; border: 1px solid #CCCCCC; }\r\n" +
                            "td { padding: 2px 5px; }\r\n" +
                            ".tr1 { background-color: #D7E6FE; text-align: right; }\r\n" +
                            ".tr2 { text-align: right; }\r\n" +
                            ".indent { margin-left: 20px; }\r\n" +
                            ".header { background-color: #DDDDDD; padding: 1px 5px; margin: 5px 0px; font-size: 1.5em; font-weight: bold; }");

            xtw.WriteEndElement(); // style

            xtw.WriteEndElement(); // head

            xtw.WriteStartElement("body");




            ArrayList overallStat = (ArrayList)Totals["Overall"];

            // With no "Overall" key but exactly one company, that company's list is also shown as
            // the overall table. The company loop below then renders it a second time under its
            // own name.
            if (overallStat == null)
            {
                if (Totals.Count == 1)
                {
                    foreach (object item in Totals.Keys)
                    {
                        string algorithm = (string)item;
                        overallStat = (ArrayList)Totals[algorithm];
                        break;
                    }
                }
            }

            bool hasMultipleCompanies = false;
            // Counts the company keys with "Overall" left out. More than one company switches on
            // the table of contents and the named anchors with back links.
            if ((Totals["Overall"] == null && Totals.Count > 1) ||
                (Totals["Overall"] != null && Totals.Count > 2))
            {
                hasMultipleCompanies = true;
            }


            xtw.WriteElementString("h3", FullTaxType);
            if (overallStat != null)
            {
                writeOverallTotals(xtw, overallStat, hasMultipleCompanies);
            }

            if (hasMultipleCompanies)
            {
                writeTOC(xtw, Totals);
            }

            foreach (object item in Totals.Keys)
            {
                if ((string)item == "Overall")
                {
                    continue;
                }

                writeCompanyTotals(xtw, (ArrayList)Totals[(string)item], (string)item, hasMultipleCompanies);
            }

            // Reached only when tot.tmp held no usable Name/Value elements.
            if (Totals.Count == 0)
            {
                xtw.WriteString("No totals were found in your electronic file.");
            }

            xtw.WriteEndElement(); // body

            xtw.WriteEndElement(); // html

            // The writer is opened with ASCII encoding, so characters outside ASCII in company
            // names or values are written through that encoding.
            xtw.Close();

            return html;
        }




        private void writeOverallTotals(XmlTextWriter xtw, ArrayList al, bool toc)
        {
            // The lead-in sentence and its link to the "#ctotals0" anchor appear only when
            // writeTOC will emit that anchor.
            if (toc)
            {
                xtw.WriteString("The table below represents the overall totals found within your electronic file.  A breakdown of the totals by company can be found in the ");

                xtw.WriteStartElement("a");
                xtw.WriteAttributeString("href", "#ctotals0");
                xtw.WriteString("Company Totals");
                xtw.WriteEndElement(); // a

                xtw.WriteString(" section.");
            }

            // href is false, so the overall table gets no anchor or back link. The label contains
            // "Overall", which makes its header an h3.
            writeCompanyTotals(xtw, al, "Overall Totals", false);
        }
        private void writeCompanyTotals(XmlTextWriter xtw, ArrayList al, string company, bool href)
        {

            // Labels containing "OVERALL" in any case get an h3; company sections get an h4.
            string header = company.Trim().ToUpper().IndexOf("OVERALL") != -1 ? "h3" : "h4";

            xtw.WriteStartElement(header);
            if (href)
            {
                xtw.WriteStartElement("a");
                xtw.WriteAttributeString("name", cleanCompanyName(company));
                xtw.WriteString(company);
                xtw.WriteEndElement();
            }
            else
            {
                xtw.WriteString(company);
            }
            xtw.WriteEndElement(); // header

            xtw.WriteStartElement("table");

            string stat = null;
            string style = null;

            string[] stats = null;

            for (int i = 0; i < al.Count; i++)
            {

                stat = (string)al[i];
                stats = stat.Split('~');

                xtw.WriteStartElement("tr");

                // Rows alternate between shaded (tr1) and plain (tr2), starting with shaded on the
                // first row.
                style = (i % 2 == 0) ? "tr1" : "tr2";
                xtw.WriteAttributeString("class", style);

                // Each row has three cells: the total's name, an empty spacer, and the value.
                string item1 = stats[0].Trim();

                xtw.WriteElementString("td", item1);
                xtw.WriteElementString("td", string.Empty);

                string item2 = stats[1];

                try
                {
                    // Names that read as counts or rates (rate, month, weeks, hours, or "total"
                    // together with employe, males, vendors, payees or payers) are shown as plain
                    // numbers. For example, "Total Employees" with "1500" gives "1,500".
                    // Everything else is currency in the current culture, e.g. "1234.5" gives
                    // "$1,234.50" under en-US.
                    double amount = double.Parse(item2);

                    if (item1.ToLower().IndexOf("rate") != -1 ||
                        item1.ToLower().IndexOf("month") != -1 ||
                        item1.ToLower().IndexOf("weeks") != -1 ||
                        item1.ToLower().IndexOf("hours") != -1 ||
                        (item1.ToLower().IndexOf("total") != -1 &&
                        (item1.ToLower().IndexOf("employe") != -1 ||
                        item1.ToLower().IndexOf("males") != -1 ||
                        item1.ToLower().IndexOf("vendors") != -1 ||
                        item1.ToLower().IndexOf("payees") != -1 ||
                        item1.ToLower().IndexOf("payers") != -1)))
                    {
                        item2 = amount.ToString("#,#0.##########");
                    }
                    else
                    {
                        item2 = amount.ToString("c");
                    }
                }
                catch
                {
                }

                xtw.WriteElementString("td", item2);

                xtw.WriteEndElement(); // tr
            }
            xtw.WriteEndElement(); // table

            if (href)
            {
                xtw.WriteStartElement("p");
                xtw.WriteStartElement("a");
                xtw.WriteAttributeString("href", "#ctotals0");
                xtw.WriteString("Back to Company Totals");
                xtw.WriteEndElement(); // a
                xtw.WriteEndElement(); // p
            }
        }

        /// <summary>
        /// Writes the "ctotals0" anchor that the overall lead-in and each company's back link point
        /// to. It then lists every key except "Overall", in sorted order, linking to its cleaned
        /// anchor name.
        /// </summary>
        private void writeTOC(XmlTextWriter xtw, IDictionary totals)
        {
            xtw.WriteStartElement("h3");
            xtw.WriteStartElement("a");
            xtw.WriteAttributeString("name", "ctotals0");
            xtw.WriteString("Company Totals");
            xtw.WriteEndElement();
            xtw.WriteEndElement(); // h3

            xtw.WriteStartElement("ul");
            foreach (string item in totals.Keys)
            {
                if (item == "Overall")
                {
                    continue;
                }

                xtw.WriteStartElement("li");
                xtw.WriteStartElement("a");
                xtw.WriteAttributeString("href", "#" + cleanCompanyName(item));
                xtw.WriteString(item);
                xtw.WriteEndElement();
                xtw.WriteEndElement(); // li
            }
            xtw.WriteEndElement(); // ul
        }

        /// <summary>
        /// Keeps only letters and digits, so it can serve as an anchor name. For example, "ABC Co."
        /// becomes "ABCCo".
        /// </summary>
        private string cleanCompanyName(string company)
        {
            string result = string.Empty;
            foreach (char item in company)
            {
                if (Char.IsLetterOrDigit(item))
                {
                    result += item.ToString();
                }
            }

            return result;
        }

        /// <summary>
        /// Turns a log segment such as "Company [EIN: 123456789]" into "(EIN: 12-3456789)". The
        /// text from the first "[" is split on ':', the bracket is stripped from the type, and the
        /// bracket and commas are stripped from the id. If either part is empty, the result is an
        /// empty string.
        /// </summary>
        private string ParseStack(string sa)
        {
            string seg = sa.Substring(sa.IndexOf("["));
            
            string[] info = seg.Split(':');
            string idType = info[0].Replace("[", string.Empty).Trim();
            string id = info[1].Replace("]", string.Empty).Replace(",", string.Empty).Trim();

            string result = string.Empty;
            if (idType != string.Empty && id != string.Empty)
            {
                // Only nine-character ids are reformatted. SSN "123456789" becomes "123-45-6789"
                // because the second Insert counts the dash already added. TIN and other types
                // stay as they are.
                if (id.Length == 9)
                {
                    switch (idType.Trim().ToUpper())
                    {
                        case "EIN":
                            id = id.Insert(2, "-");
                            break;
                        case "SSN":
                            id = id.Insert(3, "-").Insert(6, "-");
                            break;
                        case "TIN": break;
                    }
                }
                result = "(" + idType + ": " + id + ")";
            }

            return result;
        }

        /// <summary>
        /// Writes messages.html. If fail.log exists, the page shows a critical-error block.
        /// Otherwise it parses log.tmp and lists errors and warnings. Any exception is logged, the
        /// writer is closed, and null is returned.
        /// </summary>
        private string writeMessagesFile()
        {
            XmlTextWriter xtw = null;
            try
            {
                Logger.WriteToLog("Starting to write messages from oldfilinginfo.writemessagesfile");
                
                string html = OutputDirectory + "messages.html";
            
                xtw = new XmlTextWriter(html, System.Text.Encoding.ASCII);
                xtw.WriteStartElement("html");

                xtw.WriteStartElement("head");

                xtw.WriteStartElement("style");
                xtw.WriteAttributeString("type", "text/css");

                xtw.WriteString("body { background-color: #FFFFFF; }\r\n" +
                                "body, table { font-family: Times New Roman; font-size: 12px; }\r\n" +
                                "toc ul { display: block; }\r\n" +
                                "ul { display: list-item; }\r\n" +
                                "li { margin-left: -25px; }\r\n" + 
                                ".critical { color: #FF0000; font-weight: bold; font-size: 12px; }\r\n" +
                                ".indent { margin-left: 40px; }\r\n" +
                                ".warnings { color: #000000; font-weight: bold; font-size: 16px; }\r\n" +
                                ".errors { color: #FF0000; font-weight: bold; font-size: 16px; }\r\n");

                xtw.WriteEndElement(); // style

                xtw.WriteEndElement(); // head

                xtw.WriteStartElement("body");

                // Yields a critical error message
                if (File.Exists(OutputDirectory + "fail.log"))
                {
                    xtw.WriteStartElement("div");
                    xtw.WriteAttributeString("class", "critical");
                    xtw.WriteString("Critical Error");
                    xtw.WriteEndElement();

                    xtw.WriteStartElement("p");
                    //read file out
                    using(StreamReader sr = new StreamReader(OutputDirectory + "fail.log"))
                    {
                        string line = null;
                        while((line = sr.ReadLine()) != null)
                        {
                            // Only fail.log lines containing "ERROR MESSAGE" or "INNER"
                            // (case-insensitive) are copied into the page, each followed by a line
                            // break.
                            if(line.ToUpper().IndexOf("ERROR MESSAGE") != -1 ||
                               line.ToUpper().IndexOf("INNER") != -1)
                            {
                                xtw.WriteString(line);
                                xtw.WriteElementString("br", null);
                            }
                        }
                    }
                    xtw.WriteEndElement();
                    
                }
                else
                {
                    // Fills Errors and Warnings from log.tmp, which is what the check below and
                    // both writeMessages calls read.
                    ReadLogFile(OutputDirectory + "log.tmp");

                    // With no errors, the page is abandoned and null is returned even if warnings
                    // were found, so warnings alone produce no messages report.
                    if (Errors == null || Errors.Messages == null || Errors.Messages.Count == 0)
                    {
                        xtw.Close();
                        return null;
                    }

                    // This "top" anchor is the target of the "Back to Top" link that writeMessages
                    // writes after each section.
                    xtw.WriteStartElement("a");
                    xtw.WriteAttributeString("name", "top");
                    xtw.WriteEndElement();

                    xtw.WriteString("Messages are broken down into two sections: ");

                    xtw.WriteStartElement("a");
                    xtw.WriteAttributeString("href", "#errors");
                    xtw.WriteString("Errors");
                    xtw.WriteEndElement();

                    xtw.WriteString(" and ");

                    xtw.WriteStartElement("a");
                    xtw.WriteAttributeString("href", "#warnings");
                    xtw.WriteString("Warnings");
                    xtw.WriteEndElement();

                    xtw.WriteString(".  Errors will cause your electronic file to be rejected by the filing agency and must be corrected prior to submitting your file.  Warnings, however, will not cause your file to be rejected and can be ignored.  Warnings are displayed in this report for your information only.");

                    writeMessages(xtw, Errors.Messages, Errors.Order, "errors");
                    writeMessages(xtw, Warnings.Messages, Warnings.Order, "warnings");
                }
                xtw.WriteEndElement(); // body

                xtw.WriteEndElement(); // html

                xtw.Close();

                return OutputDirectory + "messages.html";
            }
            catch(Exception x)
            {
                Logger.WriteToLog(x, "Error writing messages");
                if (xtw != null)
                {
                    try { xtw.Close(); }
                    catch { }
                }
                return null;
            }
        }
        /// <summary>
        /// Writes one section. The heading text doubles as the div class and the anchor name
        /// ("errors" or "warnings"). Entity groups follow the first-seen order in alist, and each
        /// group is a bold title over a bulleted list of its messages.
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
                xtw.WriteEndElement(); // class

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

                string lastCompany = null;

                ArrayList list = null;
                foreach (string item in alist)
                {
                    list = (ArrayList)ht[item];

                    // Order entries whose message list is missing or empty are skipped without
                    // output.
                    if (list == null || list.Count == 0)
                    {
                        continue;
                    }

                    // Employee and vendor groups are indented only once a company group has
                    // appeared. A company group clears the indent. Groups matching neither test
                    // keep whatever indent the previous group set.
                    if (lastCompany != null && (item.ToUpper().IndexOf("EMPLOYEE") != -1 || item.ToUpper().IndexOf("VENDOR") != -1))
                    {
                        indent = true;
                    }
                    else if (item.ToUpper().IndexOf("COMPANY") != -1)
                    {
                        lastCompany = item;
                        indent = false;
                    }

                    xtw.WriteElementString("p", string.Empty);
                    
                    if (indent)
                    {
                        xtw.WriteStartElement("div");
                        xtw.WriteAttributeString("class", "indent");
                    }

                    xtw.WriteElementString("b", item);

                    xtw.WriteStartElement("ul");
                    foreach (string msg in list)
                    {
                        xtw.WriteElementString("li", msg);
                    }
                    xtw.WriteEndElement();

                    if (indent)
                    {
                        xtw.WriteEndElement();
                    }

                }

            xtw.WriteStartElement("p");
            xtw.WriteStartElement("a");
            xtw.WriteAttributeString("href", "#top");
            xtw.WriteString("Back to Top");
            xtw.WriteEndElement();
            xtw.WriteEndElement();

        }

        // this will read in the log file and create Warnings and Errors
        public void ReadLogFile(string logFile)
        {
            if (!File.Exists(logFile))
            {
                return;
            }

            Hashtable warnings = new Hashtable();
            ArrayList warningsOrder = new ArrayList();

            Hashtable errors = new Hashtable();
            ArrayList errorsOrder = new ArrayList();

            using(StreamReader sr = new StreamReader(logFile))
            {
                string line = null; // line
                string[] parts = null;

                // Keys of "missing" and "too long" messages already reported at submitter, company
                // or general level. Matching messages on employees or vendors beneath them are
                // dropped. The set is cleared whenever a record's most specific context is a
                // company or submitter, so it covers only one block.
                Hashtable caughtErrs = new Hashtable();

                while((line = sr.ReadLine()) != null) 
                {
                    if(line.Trim() == string.Empty)
                    {
                        continue;
                    }

                    string curSubmitter = null;
                    string curCompany = null;
                    string curEmployee = null;
                    string curVendor = null;

                    parts = line.Split('~');

            
                    // For each kind, only the first part that starts with it (case-insensitive)
                    // and contains "[" is taken.
                    foreach (string item in parts) 
                    {
                        if (curSubmitter == null && item.ToLower().StartsWith("submitter") && item.IndexOf("[") != -1)
                        {
                            curSubmitter = "Submitter " + ParseStack(item);
                        }
                        else if (curCompany == null && item.ToLower().StartsWith("company") && item.IndexOf("[") != -1)
                        {
                            curCompany = "Company " + ParseStack(item);
                        }
                        else if (curEmployee == null && item.ToLower().StartsWith("employee") && item.IndexOf("[") != -1)
                        {
                            curEmployee = "Employee " + ParseStack(item);
                        }
                        else if(curVendor == null && item.ToLower().StartsWith("vendor") && item.IndexOf("[") != -1)
                        {
                            curVendor = "Vendor " + ParseStack(item);
                        }
                        
                    }
                   

                    // The group is the most specific context found: employee, then vendor, then
                    // company, then submitter. Records with none of these fall under "General".
                    string curType = "General";

                    if (curEmployee != null)
                    {
                        curType = curEmployee;
                    }
                    else if(curVendor != null)
                    {
                        curType = curVendor;
                    }
                    else if (curCompany != null)
                    {
                        curType = curCompany;
                        caughtErrs.Clear();
                    }
                    else if (curSubmitter != null)
                    {
                        curType = curSubmitter;
                        caughtErrs.Clear();
                    }

                    // get the next line
                    line = sr.ReadLine();

                    parts = line.Split('~');

                    bool isError = false;
                    // Only an exact "ERROR" in the first field (after trimming, any case) makes an
                    // error; every other type is a warning. Field 1 is the field name and field 2
                    // the message text.
                    if (parts[0].Trim().ToUpper() == "ERROR")
                    {
                        isError = true;
                    }

                    string msg = null;
                    string key = null;
                    string upper = parts[2].ToUpper();

                    if (upper.IndexOf("NO VALUE OR DEFAULT VALUE") != -1)
                    {
                        msg = "Missing the " + parts[1].Trim() + ".";

                        key = "Missing " + parts[1].Trim();
                    }
                    else if(upper.IndexOf("SHORTENED BECAUSE") != -1)
                    {
                        // Shortened address, name, zip and vendor-name fields are not reported.
                        // The record's third line is consumed first, so the next pass starts at a
                        // context line.
                        if(parts[1].ToLower().IndexOf("address") != -1 ||
                        
                            parts[1].ToLower().IndexOf("name") != -1 ||
                        
                            parts[1].ToLower().IndexOf("zip") != -1 ||
                           parts[1].ToLower().IndexOf("vendorna") != -1)
                        {
                            string devnull = sr.ReadLine();
                            continue;
                        }

                        // "VAL=" is found case-insensitively through the upper-case copy, but
                        // "len=" must be lower case. For example, text ending "VAL=Smithsonian
                        // len=10" gives the value "Smithsonian " and the maximum "10".
                        string attention = parts[2].Substring(upper.IndexOf("VAL=") + 4);
                        string maxlen = attention.Substring(attention.IndexOf("len=") + 4);
                        attention = attention.Substring(0, attention.IndexOf("len="));

                        msg = "The " + parts[1].Trim() + " was shortened because it was longer than the maximum length.  The maximum length is " + maxlen.ToLower() + ", however, the value is " + attention + ".";

                        key = "Too Long " + parts[1].Trim();
                    }
                    else
                    {
                        // Messages of other kinds carry no key, so they are never suppressed by
                        // caughtErrs.
                        msg = parts[2] + ": " + parts[1] + ".";    
                    }

                    if(key != null)
                    {
                        if(curVendor == null && curEmployee == null)
                        {
                            caughtErrs[key] = true;
                        }
                        else
                        {
                            // The same problem is already reported for the enclosing company,
                            // submitter or general group. The record's third line is consumed
                            // before skipping, so the record alignment holds.
                            if(caughtErrs.Contains(key))
                            {
                                string devnull = sr.ReadLine();
                                continue; 
                            }    
                        }
                             
                        

                    }


                    Hashtable ht = warnings;
                    ArrayList al = warningsOrder;
                    if (isError)
                    {
                        ht = errors;
                        al = errorsOrder;
                    }


                    // The order list records each group the first time it gets a message.
                    // writeMessages walks groups in this order.
                    if (!al.Contains(curType))
                    {
                        al.Add(curType);
                    }

                    ArrayList list = (ArrayList)ht[curType];
                    if (list == null)
                    {
                        list = new ArrayList();
                    }

                    // Identical messages within one group are collapsed into one.
                    if (!list.Contains(msg))
                    {
                        list.Add(msg);
                    }
                    ht[curType] = list;

                    // error log file
                    line = sr.ReadLine();
                }
            }

            // Built only after the whole file is read, so a read that throws partway leaves the
            // previous Warnings and Errors unchanged.
            Warnings = new MessageInfo(warnings, warningsOrder);
            Errors = new MessageInfo(errors, errorsOrder);
        }
    }
}
