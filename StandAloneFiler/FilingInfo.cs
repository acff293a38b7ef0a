/*
 * Holds the state of one tax filing and turns the files that a build leaves in its output folder
 * into HTML reports. OutputDirectory derives that folder from the data directory, RepDate, the
 * company name and the SpecGroup's jurisdiction and tax type, and every report path is built from
 * it. Changing any of those inputs therefore moves every file the class reads or writes.
 * GetTotalsFile parses tot.tmp into Totals and renders totals.html, and GetMessagesFile renders
 * messages.html either from fail.log or, through ReadLogFile, from log.tmp into Errors and
 * Warnings. Two constructors lift older serialized forms into this one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Microsoft.Win32;
using System.IO;
using Syvetix.GSUtils;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// This class contains all of the relevant information to a submission. TransmittalFormInfos is of type FilingTransmittalForm
    /// </summary>
    [Serializable]
    public class FilingInfo : IComparable
    {
        #region Public Vars
        public System.Collections.ArrayList TransmittalFormInfos = null;
        public EFileOption[] EFileOptions = null;
        public EFileOption SelectedEFileOption;
        public EFileSubmissionType[] SupportedSubmissionMethods = null;
        public string ActualCompanyName = null;
        /// <summary>
        /// Supplies the jurisdiction and tax type used by OutputDirectory, ToString and
        /// FullTaxType; the pass-through properties below return null while it is unset.
        /// </summary>
        public SpecGroup SpecGroup = null;
        public string OutputFileName
        {
            get
            {
                // Rebuilds OutputFile as OutputDirectory plus the bare file name of the current
                // OutputFile, so reading this property also moves OutputFile into the current
                // directory. If OutputFile points into some older folder and ends in out.txt, the
                // getter stores and returns OutputDirectory followed by out.txt.
                outputFileName = Path.GetFileName(this.OutputFile);
                this.OutputFile = this.OutputDirectory + outputFileName;
                return this.OutputDirectory + outputFileName;
            }
            set
            {
                // Only the file-name part of value is kept, and any folder it names is replaced by
                // OutputDirectory.
                outputFileName = Path.GetFileName(value);
                this.OutputFile = this.OutputDirectory + outputFileName;
            }
        }

        public event SubmissionCompleteDelegate SubmissionCompleteEvent
        {
            // The accessors route handlers to the non-serialized backing field, so subscriptions
            // are never written out with the filing and a deserialized instance starts with none.
            add
            {
                submissionCompleteEvent += value;
            }
            remove
            {
                submissionCompleteEvent -= value;
            }
        }
        public void OnSubmissionComplete(bool success)
        {
            // With no subscribers, as after deserialization, the call does nothing.
            if (submissionCompleteEvent != null)
            {
                submissionCompleteEvent(success);
            }
        }
        /// <summary>
        /// OutputDirectory = GeneralProperties.GSCDataDirectory + repDate + "\\" + companyName/theircompanyname + "\\" + jurisAbbr + " - " + jurisName + " -- " + taxtype;
        /// </summary>
        public string OutputDirectory
        {
            get
            {
                // A missing trailing backslash is added so the date folder joins cleanly. A null
                // data directory formats as an empty string, which leaves a path relative to the
                // current directory.
                string gscd = Syvetix.GSUtils.GeneralProperties.GSCDataDirectory;
                if (gscd != null && !gscd.Trim().EndsWith("\\"))
                    gscd = gscd.Trim() + "\\";
                string comp = ActualCompanyName;
                // A non-null TheirCompanyName in the registration takes precedence over
                // ActualCompanyName for the company folder.
                if (this.RegistrationInfo != null && this.RegistrationInfo.TheirCompanyName != null)
                    comp = this.RegistrationInfo.TheirCompanyName;
                comp = Syvetix.GSUtils.FileUtils.GetFileSafeName(comp);
                string retDir = string.Format("{0}{1}\\{2}\\", gscd, this.RepDate.ToString("yyyyMMdd"), comp);
                // A non-blank subtype follows the jurisdiction name after a space. For example,
                // abbreviation XY, name Example, subtype A and tax type W2 give the folder XY -
                // Example A -- W2.
                retDir = string.Format("{0}{1} - {2}{3} -- {4}\\", retDir, this.JurisdictionAbbr, this.JurisdictionName, (this.SubType != null && this.SubType.Trim().Length > 0 ? " " + this.SubType : string.Empty), this.TaxType);
                if (retDir != null)
                {
                    // Collapses doubled separators left by empty parts, then restores the second
                    // leading backslash that a network path loses in that step. Finally it drops a
                    // dot that ends any folder name, so a company folder Acme Inc. becomes Acme
                    // Inc.
                    retDir = retDir.Replace("\\\\", "\\");
                    if (retDir.StartsWith("\\") && !retDir.StartsWith("\\\\"))
                        retDir = "\\" + retDir;
                    retDir = retDir.Replace(".\\", "\\");
                }
                return retDir;
            }
        }
        #endregion
        #region Public Var Explanations
        /// <summary>
        /// Date of the filing repsesented by this instance of FilingInfo
        /// </summary>
        public DateTime RepDate = DateTime.MaxValue;
        /// <summary>
        /// This is the path to the input xml of the submission that this instance of FilingInfo refers to
        /// </summary>
        public string InputXML = null;
        /// <summary>
        /// This is the path to the output file of the submission that this instance of FilingInfo refers to
        /// </summary>
        public string OutputFile = null;
        /// <summary>
        /// Holds the bare file name; the OutputFileName getter refreshes it from OutputFile each
        /// time it is read.
        /// </summary>
        private string outputFileName = null;
        /// <summary>
        /// All warnings found within the submission that this instance of FilingInfo refers to
        /// </summary>
        public MessageInfo Warnings = null;
        /// <summary>
        /// All errors found within the submission that this instance of FilingInfo refers to
        /// </summary>
        public MessageInfo Errors = null;
        /// <summary>
        /// This object shows the totals of the contents in the output file.  IDictionary represents nested objects: ArrayLists, each of which contains the total name and value per company.  string ArrayLists are broken down by: company, totalname, totalvalue[~totalname~totalvalue]
        /// </summary>
        public System.Collections.IDictionary Totals = null;
        /// <summary>
        /// The path to the label output file
        /// </summary>
        public string MediaLabelPath = null;
        /// <summary>
        /// Number of errors found within the submission that this instance of FilingInfo refers to
        /// </summary>
        public int ErrorCount = -1;
        /// <summary>
        /// Number of employees found within the submission that this instance of FilingInfo refers to
        /// </summary>
        public int TotalEmployees = 0;
        /// <summary>
        /// The OlderFilingInfo constructor sets this to 1 rather than copying it. StatusString
        /// never reads it, even when its label says Employers.
        /// </summary>
        public int TotalEmployers = 0;
        /// <summary>
        /// Determines whether Syvetix will try to save the input xml to be included in the submission.  This is used mainly for 1099 submissions
        /// </summary>
        public bool SaveInputXML = true;
        /// <summary>
        /// The path to the .edt file used to open up Syvetix to fill the forms
        /// </summary>
        public string EditFile = null;
        /// <summary>
        /// This is here to support the .edt editor wizard.
        /// </summary>
        public string EFileID = null;
        /// <summary>
        /// When filing agency allows you to select the submission method determines the submission method that was selected.
        /// </summary>
        public EFileSubmissionType SelectedSubmmissionType = EFileSubmissionType.None;
        public bool CombinedReporting = false;
        /// <summary>
        /// print copy of history filings
        /// </summary>
        public bool FromHistory = false;
        /// <summary>
        /// This contains the registration information of the user that is creating the filing.
        /// </summary>
        public Syvetix.Registration.RegistrationInfo RegistrationInfo = null;
        /// <summary>
        /// Determines whether Syvetix is working within advanced mode
        /// </summary>
        public bool AdvancedMode = false;
        /// <summary>
        /// This is not to be serialized because the nonserialzied object of the EventHandlerList containing all normal events declared
        /// in this class is not at the same trust level as this object.
        /// </summary>
        [NonSerialized]
        private SubmissionCompleteDelegate submissionCompleteEvent = null;
        #endregion
        #region Intra-Object Variables
        public ContactInfo ContactInfo = null;
        #endregion
        #region Public Properties
        /// <summary>
        /// Drives StatusString; a new filing starts as Pending.
        /// </summary>
        public FilingStatus Status = FilingStatus.Pending;
        #endregion
        /// <summary>
        /// set to get the ContactInfo
        /// </summary>
        public FilingInfo()
        {
            // ContactInfo is created here, and the SpecGroupWS constructor chains to this one. The
            // two conversion constructors below do not chain here; they copy ContactInfo from the
            // old object instead.
            this.ContactInfo = new ContactInfo();
        }

        public FilingInfo(Syvetix.StandAloneFiler.com.syvetix.www2.SpecGroupWS group)
            : this()
        {
            // Wraps the web-service spec group. SubType, TaxType, JurisdictionName,
            // JurisdictionAbbr and therefore OutputDirectory all read through SpecGroup.
            this.SpecGroup = new SpecGroup(group);
        }
        public FilingInfo(OldFilingInfo ofi)
        {
            // Copies each field of the older layout across by assignment, then rebuilds
            // RegistrationInfo one field at a time.
            this.ActualCompanyName = ofi.ActualCompanyName;
            this.AdvancedMode = ofi.AdvancedMode;
            this.CombinedReporting = ofi.CombinedReporting;
            this.ContactInfo = ofi.ContactInfo;
            this.EditFile = ofi.EditFile;
            this.EFileID = ofi.EFileID;
            this.EFileOptions = ofi.EFileOptions;
            this.ErrorCount = ofi.ErrorCount;
            this.Errors = ofi.Errors;
            this.FromHistory = ofi.FromHistory;
            this.InputXML = ofi.InputXML;
            this.MediaLabelPath = ofi.MediaLabelPath;
            this.OutputFile = ofi.OutputFile;
            this.RepDate = ofi.RepDate;
            this.SaveInputXML = ofi.SaveInputXML;
            this.SelectedEFileOption = ofi.SelectedEFileOption;
            this.SelectedSubmmissionType = ofi.SelectedSubmmissionType;
            this.SpecGroup = ofi.SpecGroup;
            this.Status = ofi.Status;
            this.SupportedSubmissionMethods = ofi.SupportedSubmissionMethods;
            this.TotalEmployees = ofi.TotalEmployees;
            this.TotalEmployers = ofi.TotalEmployers;
            this.Totals = ofi.Totals;
            this.TransmittalFormInfos = ofi.TransmittalFormInfos;
            this.Warnings = ofi.Warnings;
            this.RegistrationInfo = new Syvetix.Registration.RegistrationInfo();
            this.RegistrationInfo.AccountingPackage = ofi.RegistrationInfo.AccountingPackage;
            this.RegistrationInfo.AllowEPay = ofi.RegistrationInfo.AllowEPay;
            this.RegistrationInfo.CompanyName = ofi.RegistrationInfo.CompanyName;
            this.RegistrationInfo.DealerName = ofi.RegistrationInfo.DealerName;
            this.RegistrationInfo.GSPackage = ofi.RegistrationInfo.GSPackage;
            this.RegistrationInfo.LastRenewalDate = ofi.RegistrationInfo.LastRenewalDate;
            this.RegistrationInfo.ParentCompanyID = ofi.RegistrationInfo.ParentCompanyID;
            this.RegistrationInfo.PurchaseDate = ofi.RegistrationInfo.PurchaseDate;
            this.RegistrationInfo.RegistrationKey = ofi.RegistrationInfo.RegistrationKey;
            this.RegistrationInfo.serverdate = ofi.RegistrationInfo.serverdate;
            this.RegistrationInfo.TheirID = ofi.RegistrationInfo.TheirID;
            // With TheirCompanyName cleared, OutputDirectory names the company folder from
            // ActualCompanyName for converted filings.
            this.RegistrationInfo.TheirCompanyName = null;
        }
        public FilingInfo(OlderFilingInfo ofi)
        {
            this.ActualCompanyName = ofi.ActualCompanyName;
            this.AdvancedMode = ofi.AdvancedMode;
            this.CombinedReporting = ofi.CombinedReporting;
            this.ContactInfo = ofi.ContactInfo;
            this.EditFile = ofi.EditFile;
            this.EFileID = ofi.EFileID;
            this.EFileOptions = ofi.EFileOptions;
            this.ErrorCount = ofi.ErrorCount;
            this.Errors = ofi.Errors;
            this.FromHistory = ofi.FromHistory;
            this.InputXML = ofi.InputXML;
            this.MediaLabelPath = ofi.MediaLabelPath;
            this.OutputFile = ofi.OutputFile;
            this.RepDate = ofi.RepDate;
            this.SaveInputXML = ofi.SaveInputXML;
            this.SelectedEFileOption = ofi.SelectedEFileOption;
            this.SelectedSubmmissionType = ofi.SelectedSubmmissionType;
            this.SpecGroup = ofi.SpecGroup;
            this.Status = ofi.Status;
            this.SupportedSubmissionMethods = ofi.SupportedSubmissionMethods;
            this.TotalEmployees = ofi.TotalEmployees;
            // Unlike the OldFilingInfo path, TotalEmployers is fixed at 1 instead of copied.
            this.TotalEmployers = 1;
            this.Totals = ofi.Totals;
            this.TransmittalFormInfos = ofi.TransmittalFormInfos;
            this.Warnings = ofi.Warnings;
            this.RegistrationInfo = new Syvetix.Registration.RegistrationInfo();
            this.RegistrationInfo.AccountingPackage = ofi.RegistrationInfo.AccountingPackage;
            this.RegistrationInfo.AllowEPay = ofi.RegistrationInfo.AllowEPay;
            this.RegistrationInfo.CompanyName = ofi.RegistrationInfo.CompanyName;
            this.RegistrationInfo.DealerName = ofi.RegistrationInfo.DealerName;
            this.RegistrationInfo.GSPackage = ofi.RegistrationInfo.GSPackage;
            this.RegistrationInfo.LastRenewalDate = ofi.RegistrationInfo.LastRenewalDate;
            this.RegistrationInfo.ParentCompanyID = ofi.RegistrationInfo.ParentCompanyID;
            this.RegistrationInfo.PurchaseDate = ofi.RegistrationInfo.PurchaseDate;
            this.RegistrationInfo.RegistrationKey = ofi.RegistrationInfo.RegistrationKey;
            this.RegistrationInfo.serverdate = ofi.RegistrationInfo.serverdate;
            this.RegistrationInfo.TheirID = ofi.RegistrationInfo.TheirID;
            // As in the OldFilingInfo constructor, OutputDirectory then falls back to
            // ActualCompanyName.
            this.RegistrationInfo.TheirCompanyName = null;
        }


        /// <summary>
        /// get for name - mainly used when binding to a datagrid
        /// </summary>
        public string Name
        {
            get
            {
                // Returns exactly the ToString text, so a grid column bound to Name shows the same
                // label as the filing list.
                return this.ToString();
            }
        }
        /// <summary>
        /// override tostring
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // Joins JurisdictionAbbr and FullTaxType with a dash.
            return string.Format("{0} - {1}", this.JurisdictionAbbr, this.FullTaxType);
        }

        /// <summary>
        /// get for StatusString
        /// </summary>
        public string StatusString
        {
            get
            {
                // Maps Status to display text, and any status outside the four handled here gives
                // an empty string. For both error states an ErrorCount of 0 reads Error Occured
                // and 3 reads 3 Error(s) Occured; the initial -1 would print as -1 Error(s)
                // Occured.
                if (this.Status == FilingStatus.Pending)
                {
                    return "Awaiting Creation";
                }
                else if (this.Status == FilingStatus.IntermediateCompletion || this.Status == FilingStatus.CriticalError)
                { return (this.ErrorCount == 0 ? "Error " : this.ErrorCount.ToString() + " Error(s) ") + "Occured"; }
                else if (this.Status == FilingStatus.Complete)
                {
                    // The count always comes from TotalEmployees, and only the label changes. It
                    // reads Vendors for 1099, and Employers for 94x in any letter case or for any
                    // tax type containing 8027.
                    string emps = "Employees: " + this.TotalEmployees.ToString();
                    if (TaxType == "1099")
                    {
                        emps = "Vendors: " + this.TotalEmployees.ToString();
                    }
                    else if (string.Compare(TaxType, "94x", true) == 0)
                    {
                        emps = "Employers: " + this.TotalEmployees.ToString();
                    }
                    else if (this.TaxType.IndexOf("8027") != -1)
                    {
                        emps = "Employers: " + this.TotalEmployees.ToString();
                    }
                    return "Total " + emps;
                }
                else return string.Empty;
            }
        }
        /// <summary>
        /// This function opens the tot.tmp file that comes out of an output xml file and generates a totals.html to be displayed.
        /// </summary>
        /// <returns></returns>
        public string GetTotalsFile()
        {
            // Returns null when the build left no tot.tmp. Otherwise Totals is rebuilt from that
            // file before totals.html is written, and the HTML path is returned.
            string tmpFile = OutputDirectory + "tot.tmp";
            if (!System.IO.File.Exists(tmpFile))
                return null;
            else
                readTotalsFile();
            return writeTotalsFile();
        }
        /// <summary>
        /// locates the log file that comes out of submission and parses it out
        /// </summary>
        /// <returns>string</returns>
        public string GetMessagesFile()
        {
            Logger.WriteToLog("Inside FilingInfo.GetMessagesFIle");
            // fail.log wins over log.tmp whenever it exists. If the chosen file is missing or has
            // zero length, the method returns null without touching messages.html.
            string file = (System.IO.File.Exists(OutputDirectory + "fail.log") ? this.OutputDirectory + "fail.log" : this.OutputDirectory + "log.tmp");
            if (!System.IO.File.Exists(file) || new System.IO.FileInfo(file).Length == 0)
                return null;
            return writeMessagesFile();
        }
        public string SubType
        {
            get
            {
                // Like TaxType, JurisdictionName and JurisdictionAbbr, this returns null while
                // SpecGroup is unset.
                if (this.SpecGroup == null)
                    return null;
                return this.SpecGroup.SubType;
            }
        }
        public string TaxType
        {
            get
            {
                if (this.SpecGroup == null)
                    return null;
                return this.SpecGroup.TaxType;
            }
        }
        public string FullTaxType
        {
            get
            {
                // A non-blank SpecGroup name is used as is; otherwise the text is built from the
                // abbreviation and the tax type.
                if (this.SpecGroup != null && this.SpecGroup.Name != null && this.SpecGroup.Name.Trim().Length != 0)
                    return this.SpecGroup.Name;
                string subtype = null;
                // The subtype is shown only for 1099, LocalW2 in any case, and tax types
                // containing 94X, and never when it contains FROM FORM. Abbreviation XY, tax type
                // 1099 and subtype MISC give XY - 1099 (MISC).
                if (this.TaxType != null && (this.TaxType.Trim() == "1099" || string.Compare(TaxType.Trim(), "LocalW2", true) == 0 || this.TaxType.ToUpper().IndexOf("94X") != -1) && this.SubType != null && this.SubType.ToUpper().IndexOf("FROM FORM") == -1)
                    subtype = SubType;
                return string.Format("{0} - {1}{2}", this.JurisdictionAbbr, this.TaxType, (subtype != null && subtype.Trim().Length != 0 ? " (" + subtype.Trim() + ")" : null));

            }
        }

        public string JurisdictionName
        {
            get
            {
                if (this.SpecGroup == null)
                    return null;
                return this.SpecGroup.JurisdictionName;
            }
        }
        public string JurisdictionAbbr
        {
            get
            {
                if (this.SpecGroup == null)
                    return null;
                return this.SpecGroup.JurisdictionAbbr;
            }
        }
        /// <summary>
        /// This function reads the tot.tmp file and builds the data into array lists of string~string and a sorted list
        /// </summary>
        private void readTotalsFile()
        {
            string key = null;
            string val = null;
            string name = null;
            ArrayList tots = null;
            // Totals is replaced on each call. As a SortedList it keeps company keys in sorted
            // order, which fixes the order of the company sections and the TOC entries.
            this.Totals = new System.Collections.SortedList();
            XmlTextReader xtr = new XmlTextReader(this.OutputDirectory + "tot.tmp");
            // A null resolver stops the reader from fetching any external DTD or entity the file
            // refers to.
            xtr.XmlResolver = null;
            try
            {
            while (xtr.Read())
            {
                // Any element at any depth counts as a total if it carries both a Name and a Value
                // attribute; all other nodes are skipped.
                if (xtr.NodeType != System.Xml.XmlNodeType.Element)
                    continue;
                key = xtr.GetAttribute("Name");
                val = xtr.GetAttribute("Value");
                if (key == null || val == null)
                    continue;
                // A name that does not start with a parenthesis is filed under Overall with the
                // name unchanged.
                if (!key.Trim().StartsWith("("))
                {
                    name = key;
                    key = "Overall";
                }
                else
                {
                    // A parenthesized prefix names the company, so (Acme) Wages gives company Acme
                    // and total Wages, while () Wages gives company Unknown. Positions are taken
                    // on the trimmed name, so surrounding spaces do not shift the cut.
                    string compName = "Unknown";
                    int s = key.Trim().IndexOf("(");
                    int e = key.Trim().IndexOf(")");
                    if ((e - s - 1) != 0)
                        compName = key.Trim().Substring(s + 1, e - s - 1);
                    name = key.Trim().Substring(e + 1).Trim();
                    key = compName;
                }
                // Lookups and stores use the trimmed company key, so ( Acme ) Wages and (Acme)
                // Wages land in the same list.
                tots = (ArrayList)this.Totals[key.Trim()];
                if (tots == null)
                {
                    tots = new ArrayList();
                }
                // Each total is stored as name~value in arrival order, and writeCompanyTotals
                // splits it back on the tilde.
                tots.Add(name.Trim() + "~" + val.Trim());
                this.Totals[key.Trim()] = tots;

            }
            }
            finally
            {
                xtr.Close();
            }
        }
        /// <summary>
        /// This function creates the output totals.html from the totdata in tots.tmp from the output file
        /// </summary>
        /// <returns>string</returns>
        private string writeTotalsFile()
        {
            // totals.html is overwritten on every call and written as ASCII.
            string file = this.OutputDirectory + "totals.html";
            XmlTextWriter xtw = new XmlTextWriter(file, Encoding.ASCII);

            xtw.WriteStartElement("html");
            xtw.WriteStartElement("head");
            xtw.WriteStartElement("style");
            xtw.WriteAttributeString("type", "text/css");
            xtw.WriteString(@"body { background-color: #FFFFFF; }
body, table { font-family: Times New Roman; font-size: 12px; }
a:link, a:visited { color: #0000FF; }
table { border-collapse: collapse; margin-left: 20px; border: 1px solid #CCCCCC; }
td { padding: 2px 5px; }
.tr1 { background-color: #D7E6FE; text-align: right; }
.tr2 { text-align: right; }
.indent { margin-left: 20px; }
.header { background-color: #DDDDDD; padding: 1px 5px; margin: 5px 0px; font-size: 1.5em; font-weight: bold; }");
            xtw.WriteEndElement();
            xtw.WriteEndElement();
            xtw.WriteStartElement("body");
            // The Overall key exists only if tot.tmp had at least one total without a
            // parenthesized company.
            ArrayList al = (ArrayList)this.Totals["Overall"];
            string key;
            // Without an Overall entry, a lone company's list is printed as the overall table.
            if (al == null)
            {
                if (this.Totals.Count == 1)
                {
                    foreach (object willThis in this.Totals.Keys)
                    {
                        key = (string)willThis;
                        al = (ArrayList)this.Totals[key];
                        break;
                    }
                }
            }
            bool toc = false;
            // A table of contents is written only when there are at least two companies, that is,
            // three keys including Overall or two keys without it.
            if ((this.Totals["Overall"] == null && this.Totals.Count > 1) || (this.Totals["Overall"] != null && this.Totals.Count > 2))
                toc = true;
            // FullTaxType heads the page above every table.
            xtw.WriteElementString("h3", this.FullTaxType);
            if (al != null)
                writeOverallTotals(xtw, al, toc);
            if (toc)
                writeTOC(xtw, this.Totals);
            foreach (object willThis in this.Totals.Keys)
            {
                key = (string)willThis;
                if (key == "Overall")
                    continue;
                writeCompanyTotals(xtw, (ArrayList)this.Totals[key], key, toc);
            }
            // An empty Totals, from a tot.tmp with no element carrying both attributes, gets a
            // single notice instead of tables.
            if (this.Totals.Count == 0)
            {
                xtw.WriteString("No totals were found in your electronic file.");
            }
            xtw.WriteEndElement();
            xtw.WriteEndElement();
            xtw.Close();
            return file;
        }
        /// <summary>
        /// This function grabs all the totals from the $overall block and pulls them together into the table
        /// </summary>
        /// <param name="xtw"></param>
        /// <param name="al"></param>
        private void writeOverallTotals(XmlTextWriter xtw, ArrayList al, bool toc)
        {
            // The link targets the ctotals0 anchor that writeTOC creates, so it is written only
            // when toc is true.
            if (toc)
            {
                xtw.WriteString("The table below represents the overall totals found within your electronic file.  A breakdown of the totals by company can be found in the ");
                xtw.WriteStartElement("a");
                xtw.WriteAttributeString("href", "#ctotals0");
                xtw.WriteString("Company Totals");
                xtw.WriteEndElement();
                xtw.WriteString(" section.");
            }
            // href is passed as false, so the overall table gets neither an anchor nor a back
            // link.
            writeCompanyTotals(xtw, al, "Overall Totals", false);			
        }
        /// <summary>
        /// this function grabs all the totals from the company blocks and pulls them into a table
        /// </summary>
        /// <param name="xtw"></param>
        /// <param name="al"></param>
        /// <param name="company"></param>
        /// <param name="href"></param>
        private void writeCompanyTotals(XmlTextWriter xtw, ArrayList al, string company, bool href)
        {
            // A section label containing OVERALL in any case gets the larger h3 heading; companies
            // get h4.
            string header = company.Trim().ToUpper().IndexOf("OVERALL") != -1 ? "h3" : "h4";
            xtw.WriteStartElement(header);
            if (href)
            {
                xtw.WriteStartElement("a");
                // The anchor name must match the href that writeTOC builds from the same cleaned
                // name.
                xtw.WriteAttributeString("name", this.cleanCompanyName(company));
                xtw.WriteString(company);
                xtw.WriteEndElement();
            }
            else
            {
                xtw.WriteString(company);
            }
            xtw.WriteEndElement();
            xtw.WriteStartElement("table");
            string item = null;
            string style = null;
            string[] split = null;
            for (int i = 0; i < al.Count; i++)
            {
                item = (string)al[i];
                // split[0] is the total's name, and split[1] is the text between the first and
                // second tilde.
                split = item.Split('~');
                xtw.WriteStartElement("tr");
                // Rows alternate between the shaded tr1 and the plain tr2 classes, starting with a
                // shaded row.
                style = (i % 2 == 0 ? "tr1" : "tr2");
                xtw.WriteAttributeString("class", style);
                string key = split[0].Trim();
                xtw.WriteElementString("td", key);
                xtw.WriteElementString("td", string.Empty);
                string val = split[1];
                try
                {
                    decimal x = new decimal(0);
                    if (MathUtils.TryDecimal(val, out x))
                    {
                        // Rates, months, weeks, hours, counts, and totals of employees, males,
                        // vendors, payees or payers print as plain numbers, so 1234.5 shows as
                        // 1,234.5. Every other number prints as currency in the current culture,
                        // so 1234.5 shows as $1,234.50 under en-US; text that does not parse is
                        // written unchanged.
                        if (key.ToLower().IndexOf("rate") != -1 || key.ToLower().IndexOf("month") != -1 || key.ToLower().IndexOf("weeks") != -1 || key.ToLower().IndexOf("hours") != -1 || key.ToLower().IndexOf("count") != -1 || (key.ToLower().IndexOf("total") != -1 && (key.ToLower().IndexOf("employe") != -1 || key.ToLower().IndexOf("males") != -1 || key.ToLower().IndexOf("vendors") != -1 || key.ToLower().IndexOf("payees") != -1 || key.ToLower().IndexOf("payers") != -1)))
                            val = x.ToString("#,#0.##########");
                        else
                            val = x.ToString("c");
                    }
                }
                catch { }
                xtw.WriteElementString("td", val);
                xtw.WriteEndElement();
            }
            xtw.WriteEndElement();//end table
            // Company sections end with a link back to the Company Totals heading.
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
        /// <summary>
        /// This function writes out a TOC for the company totals section.
        /// </summary>
        /// <param name="xtw"></param>
        /// <param name="totals"></param>
        private void writeTOC(XmlTextWriter xtw, System.Collections.IDictionary totals)
        {
            // The ctotals0 anchor is the target of the overall introduction link and of every Back
            // to Company Totals link.
            xtw.WriteStartElement("h3");
            xtw.WriteStartElement("a");
            xtw.WriteAttributeString("name", "ctotals0");
            xtw.WriteString("Company Totals");
            xtw.WriteEndElement();
            xtw.WriteEndElement();
            xtw.WriteStartElement("ul");
            // Entries follow the dictionary's key order, which for the SortedList matches the
            // order of the company sections.
            foreach (string key in totals.Keys)
            {
                if (key == "Overall")
                    continue;
                xtw.WriteStartElement("li");
                xtw.WriteStartElement("a");
                xtw.WriteAttributeString("href", "#" + this.cleanCompanyName(key));
                xtw.WriteString(key);
                xtw.WriteEndElement();//end a
                xtw.WriteEndElement();//end li
            }
            xtw.WriteEndElement();//end ul
        }
        /// <summary>
        /// Trim here cleans out any characters that are reserved for an href and different targeting methods : #, -, *, etc.
        /// </summary>
        /// <param name="company"></param>
        /// <returns></returns>
        private string cleanCompanyName(string company)
        {
            string retString = string.Empty;
            char c;
            foreach (char ch in company)
            {
                c = ch;
                // Keeps only letters and digits, so A&B Co. becomes ABCo, which works as an anchor
                // name and as a fragment.
                if (char.IsLetterOrDigit(c))
                {
                    retString += c.ToString();
                }
            }
            return retString;
        }
        /// <summary>
        /// This function will take any one message string [...: string, ...:value] line and put together a string of the string for whatever employee it belongs to
        /// </summary>
        /// <param name="sa"></param>
        /// <returns></returns>
        private string ParseStack(string sa)
        {
            // Works on the text from the first [ onward, so callers check for a bracket first. The
            // name is taken before the first colon and the value after it, with ] and commas
            // removed; SSN [123,456,789] gives (SSN: 123-45-6789).
            string str = sa.Substring(sa.IndexOf("["));
            string[] splitstr = str.Split(':');
            string name = splitstr[0].Replace("[", string.Empty).Trim();
            string val = splitstr[1].Replace("]", string.Empty).Replace(",", string.Empty).Trim();
            string buildstr = string.Empty;
            // An empty name or value yields an empty string, so the caller's label becomes just
            // the kind word and a space.
            if (name != string.Empty && val != string.Empty)
            {
                // Only nine-character EIN and SSN values get dashes; TIN and all other names pass
                // through unchanged.
                if (val.Length == 9)
                {
                    switch (name.Trim().ToUpper())
                    {
                        case "EIN":
                            val = val.Insert(2, "-");      // NN-NNNNNNN
                            break;
                        case "SSN":
                            val = val.Insert(3, "-").Insert(6, "-");    // NNN-NN-NNNN
                            break;
                        case "TIN":
                            break;
                    }
                }
                buildstr = "(" + name + ": " + val + ")";
            }
            return buildstr;
        }

        /// <summary>
        /// This function writes the output html for the log.tmp file within the output file
        /// </summary>
        /// <returns></returns>
        private string writeMessagesFile()
        {
            // Locking on the instance stops two callers on the same filing from writing
            // messages.html at the same time.
            lock (this)
            {
                XmlTextWriter xtw = null;
                try
                {
                    Logger.WriteToLog("Starting to write messages from filinginfo.writemessagesfile");
                    // Opening messages.html is tried up to three times, a second apart. If all
                    // three attempts fail, the path is returned without anything being written.
                    for (int i = 1; i <= 3; i++)
                    {
                        try
                        {
                            xtw = new XmlTextWriter(this.OutputDirectory + "messages.html", Encoding.ASCII);
                            break;
                        }
                        catch (Exception exc)
                        {
                            Logger.WriteToLog(exc, "Couldn't get access to messages.html on try #" + i.ToString() + ".  Gonna try in a second.");
                            if (i == 3)
                                return this.OutputDirectory + "messages.html";
                            System.Threading.Thread.Sleep(1000);
                        }
                    }

                    xtw.WriteStartElement("html");
                    xtw.WriteStartElement("head");
                    xtw.WriteStartElement("style");
                    xtw.WriteAttributeString("type", "text/css");
                    xtw.WriteString(@"body { background-color: #FFFFFF; }
body, table { font-family: Times New Roman; font-size: 12px; }
toc ul { display: block; }
ul { display: list-item; }
li { margin-left: -25px; }
.critical { color: #FF0000; font-weight: bold; font-size: 12px; }
.indent { margin-left: 40px; }
.warnings { color: #000000; font-weight: bold; font-size: 16px; }
.errors { color: #FF0000; font-weight: bold; font-size: 16px; }
");
                    xtw.WriteEndElement();
                    xtw.WriteEndElement();
                    xtw.WriteStartElement("body");
                    // A fail.log replaces the error and warning sections with a Critical Error
                    // block. That block holds only the log lines that mention ERROR MESSAGE or
                    // INNER, in any case.
                    if (System.IO.File.Exists(this.OutputDirectory + "fail.log"))
                    {
                        xtw.WriteStartElement("div");
                        xtw.WriteAttributeString("class", "critical");
                        xtw.WriteString("Critical Error");
                        xtw.WriteEndElement();
                        xtw.WriteStartElement("p");
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(this.OutputDirectory + "fail.log"))
                        {
                            string line = null;
                            while ((line = sr.ReadLine()) != null)
                            {
                                if (line.ToUpper().IndexOf("ERROR MESSAGE") != -1 || line.ToUpper().IndexOf("INNER") != -1)
                                {
                                    xtw.WriteString(line);
                                    xtw.WriteElementString("br", null);
                                }
                            }
                        }
                        xtw.WriteEndElement();//p
                    }
                    else
                    {
                        // Parses log.tmp into Errors and Warnings, replacing any earlier result.
                        ReadLogFile(this.OutputDirectory + "log.tmp");
                        // With no errors the page is abandoned and null is returned, even when
                        // warnings exist, so GetMessagesFile then reports nothing.
                        if (this.Errors == null || this.Errors.Messages == null || this.Errors.Messages.Count == 0)
                        {
                            Logger.WriteToLog("No real errors found, gonna return out.");

                            if (xtw != null)
                            {
                                Logger.WriteToLog("Found a xtw to close.");
                                try
                                {
                                    Logger.WriteToLog("Closing xtw.");
                                    xtw.Close();
                                }
                                catch (Exception exc)
                                {
                                    Logger.WriteToLog("Errro while closing out xtw on premature close.", exc);
                                }
                            }
                            return null;
                        }
                        xtw.WriteStartElement("a");//name top
                        xtw.WriteAttributeString("name", "top");
                        xtw.WriteEndElement();
                        xtw.WriteString("Messages are broken down into two sections: ");
                        xtw.WriteStartElement("a");	//Errors
                        xtw.WriteAttributeString("href", "#errors");
                        xtw.WriteString("Errors");
                        xtw.WriteEndElement();//a
                        xtw.WriteString(" and ");
                        xtw.WriteStartElement("a");	//Warnings
                        xtw.WriteAttributeString("href", "#warnings");
                        xtw.WriteString("Warnings");
                        xtw.WriteEndElement();//a
                        xtw.WriteString(".  Errors will cause your electronic file to be rejected by the filing agency and must be corrected prior to submitting your file.  Warnings, however, will not cause your file to be rejected and can be ignored.  Warnings are displayed in this report for your information only.");
                        // Errors come first, and each list is printed in the order in which its
                        // contexts first appeared in the log.
                        writeMessages(xtw, this.Errors.Messages, this.Errors.Order, "errors");
                        writeMessages(xtw, this.Warnings.Messages, this.Warnings.Order, "warnings");
                    }
                    xtw.WriteEndElement();
                    xtw.WriteEndElement();
                    xtw.Close();
                    Logger.WriteToLog("Finished writing messages from writemessagesfile");
                    return this.OutputDirectory + "messages.html";
                }
                catch (Exception exc)
                {
                    Logger.WriteToLog(exc, "Error writing messages");
                    if (xtw != null)
                    {
                        try { xtw.Close(); }
                        catch { }
                    }
                    // Failures are logged and the writer is closed before the exception goes back
                    // to the caller.
                    throw exc;
                }
            }
        }
        /// <summary>
        /// This function deals with writing out the messages into the html
        /// </summary>
        /// <param name="xtw"></param>
        /// <param name="ht"></param>
        /// <param name="alist"></param>
        /// <param name="heading"></param>
        private void writeMessages(XmlTextWriter xtw, Hashtable ht, ArrayList alist, string heading)
        {
            // The section heading carries an anchor named by heading, errors or warnings, which
            // matches the links at the top of the page.
            xtw.WriteElementString("p", string.Empty);
            xtw.WriteStartElement("div");
            xtw.WriteAttributeString("class", heading);
            xtw.WriteStartElement("a");
            xtw.WriteAttributeString("name", heading);
            xtw.WriteString(heading.ToUpper());
            xtw.WriteEndElement();
            xtw.WriteEndElement();
            // An empty order list prints a none-found notice, chosen by whether heading mentions
            // WARN.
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
            bool isEmployee = false;
            string company = null;
            foreach (string item in alist)
            {
                ArrayList al = (ArrayList)ht[item];
                // Contexts that ended up with no messages print nothing.
                if (al == null || al.Count == 0)
                    continue;
                // Groups are inferred from the context text. A Company item starts a group, and
                // Employee or Vendor items after it are indented; indenting then stays on for
                // later items of any kind until the next Company item. Employee items that come
                // before any company are not indented.
                if (company != null && (item.ToUpper().IndexOf("EMPLOYEE") != -1 || item.ToUpper().IndexOf("VENDOR") != -1))
                    isEmployee = true;
                else if (item.ToUpper().IndexOf("COMPANY") != -1)
                {
                    company = item;
                    isEmployee = false;
                }
                xtw.WriteElementString("p", string.Empty);
                if (isEmployee)
                {
                    xtw.WriteStartElement("div");
                    xtw.WriteAttributeString("class", "indent");
                }
                xtw.WriteElementString("b", item);
                xtw.WriteStartElement("ul");
                foreach (string msg in al)
                {
                    xtw.WriteElementString("li", msg);
                }
                xtw.WriteEndElement();//ul
                if (isEmployee)
                {
                    xtw.WriteEndElement();//div indent
                }
            }
            xtw.WriteStartElement("p");
            xtw.WriteStartElement("a");
            xtw.WriteAttributeString("href", "#top");
            xtw.WriteString("Back to Top");
            xtw.WriteEndElement();
            xtw.WriteEndElement();
        }
        /// <summary>
        /// This function reads the log.tmp file that comes with the output file and parses the information within it out into a set of error data for use
        /// </summary>
        /// <param name="logFile"></param>
        public void ReadLogFile(string logFile)
        {
            // A missing log sets Errors to null and leaves Warnings as they were.
            if (!System.IO.File.Exists(logFile))
                this.Errors = null;
            else
            {
                // Errors and warnings each get a table from context name to message list, plus a
                // list of context names in first-seen order. Both pairs are handed to MessageInfo
                // at the end.
                System.Collections.Hashtable errors = new Hashtable();
                ArrayList errorOrder = new ArrayList();
                System.Collections.Hashtable warnings = new Hashtable();
                ArrayList warningOrder = new ArrayList();
                using (StreamReader sr = new StreamReader(logFile))
                {
                    string line = null;
                    string[] split = null;
                    // Holds the Missing and Too Long keys seen outside any employee or vendor
                    // context within the current company or submitter scope.
                    Hashtable prevLines = new Hashtable();
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Trim() == string.Empty)
                            continue;
                        // Each record spans three lines: this tilde-separated context line, a
                        // message line of type~field~text, and a debugging line that is read and
                        // discarded.
                        split = line.Split('~');
                        //the prev lines object is used to check for duplicate errors, which only occur in employee/vendor tins that
                        //are empty or invalid, and vendor names that are empty or invalid
                        string bad = null, err = null, type = null, submitter = null, exType = null;
                        foreach (string str in split)
                        {
                            // A part counts only if it starts with its kind word in any case and
                            // contains a bracket. Company and Page share one slot, as do Employee
                            // and Line, so whichever of each pair comes first in the line wins.
                            if (submitter == null && str.ToLower().StartsWith("submitter") && str.IndexOf("[") != -1)
                            {
                                submitter = ("Submitter " + this.ParseStack(str));
                            }
                            else if (err == null && str.ToLower().StartsWith("company") && str.IndexOf("[") != -1)
                            {
                                err = ("Company " + this.ParseStack(str));
                            }
                            else if (type == null && str.ToLower().StartsWith("employee") && str.IndexOf("[") != -1)
                            {
                                type = ("Employee " + this.ParseStack(str));
                            }
                            else if (err == null && str.ToLower().StartsWith("page") && str.IndexOf("[") != -1)
                            {
                                err = ("Page " + this.ParseStack(str));
                            }
                            else if (type == null && str.ToLower().StartsWith("line") && str.IndexOf("[") != -1)
                            {
                                type = ("Line " + this.ParseStack(str));
                            }
                            else if (bad == null && str.ToLower().StartsWith("vendor") && str.IndexOf("[") != -1)
                            {
                                bad = ("Vendor " + this.ParseStack(str));
                            }
                        }
                        // The most specific context names the group: Employee or Line first, then
                        // Vendor, then Company or Page, then Submitter, and otherwise General. A
                        // Company, Page or Submitter context clears prevLines, which starts a new
                        // scope for the duplicate checks.
                        exType = "General";
                        if (type != null)
                        {
                            exType = type;
                        }
                        else if (bad != null)
                        {
                            exType = bad;
                        }
                        else if (err != null)
                        {
                            exType = err;
                            prevLines.Clear();//because an employee's tin or vendor info has already been found, that is the first node
                        }
                        else if (submitter != null)
                        {
                            exType = submitter;
                            prevLines.Clear();//because an employee's tin or vendor info has already been found, that is the first node
                        }
                        // The message line must follow. Its first field decides error versus
                        // warning, and anything but ERROR counts as a warning.
                        line = sr.ReadLine();
                        split = line.Split('~');
                        bool isErr = false;
                        if (split[0].Trim().ToUpper() == "ERROR")
                            isErr = true;
                        string err1 = null, err2 = null;
                        string upper = split[2].ToUpper();
                        // A missing value becomes Missing the Field., with Missing Field as its
                        // duplicate key.
                        if (upper.IndexOf("NO VALUE OR DEFAULT VALUE") != -1)
                        {
                            err1 = "Missing the " + split[1].Trim() + ".";
                            err2 = "Missing " + split[1].Trim();
                        }
                        else if (upper.IndexOf("SHORTENED BECAUSE") != -1)
                        {
                            // Shortened address, name, zip and vendor-name fields are not reported
                            // at all. Their debugging line is still consumed so that the next
                            // record lines up.
                            if (split[1].ToLower().IndexOf("address") != -1 || split[1].ToLower().IndexOf("name") != -1 || split[1].ToLower().IndexOf("zip") != -1 || split[1].ToLower().IndexOf("vendorna") != -1)
                            {
                                sr.ReadLine();//read in the debugging line
                                continue;
                            }
                            // The text after VAL= (in any case) up to a lowercase len= is the
                            // value, and the rest is the limit. For example, VAL=ABCDEFGlen=5
                            // gives the value ABCDEFG and the limit 5.
                            string val = split[2].Substring(upper.IndexOf("VAL=") + 4);
                            string tmpVal = val.Substring(val.IndexOf("len=") + 4);
                            val = val.Substring(0, val.IndexOf("len="));
                            err1 = "The " + split[1].Trim() + " was shortened because it was longer than the maximum length.  The maximum length is " + tmpVal.ToLower() + ", however, the value is " + val + ".";
                            err2 = "Too Long " + split[1].Trim();
                        }
                        else
                        {
                            // Any other message is reported as its text, a colon and the field
                            // name, with no duplicate key.
                            err1 = split[2] + ": " + split[1] + ".";
                        }
                        if (err2 != null)//then it's missing a value or too long withing a node.  prevLines must check for a duplicate
                        {
                            // Missing and Too Long messages outside an employee or vendor context
                            // are remembered for the current scope. The same message later inside
                            // an employee or vendor context of that scope is dropped, so a company
                            // missing a field X hides the same complaint about X for every
                            // employee under it.
                            if (bad == null && type == null)//then there is no employee tin
                                prevLines[err2] = true;
                            else
                            {
                                if (prevLines.Contains(err2))
                                {
                                    sr.ReadLine();//read in the debugging line
                                    continue;
                                }
                            }
                        }
                        Hashtable ht = warnings;
                        ArrayList errorlist = warningOrder;
                        if (isErr)
                        {
                            ht = errors;
                            errorlist = errorOrder;
                        }
                        // Order lists keep each context once in first-seen order, and identical
                        // message text is stored only once per context.
                        if (!errorlist.Contains(exType))
                            errorlist.Add(exType);
                        ArrayList curList = (ArrayList)ht[exType];
                        if (curList == null)
                        {
                            curList = new ArrayList();
                        }
                        if (!curList.Contains(err1))
                            curList.Add(err1);
                        ht[exType] = curList;
                        // Each recorded message ends by consuming its debugging line, and the two
                        // early continues do the same, which keeps the three-line rhythm intact.
                        sr.ReadLine();//read in the debugging line
                    }
                }
                // Both results are replaced together only after the whole file has been read, so
                // an exception while reading leaves the previous ones in place.
                this.Warnings = new MessageInfo(warnings, warningOrder);
                this.Errors = new MessageInfo(errors, errorOrder);
            }
        }
        #region IComparable Members

        public int CompareTo(object obj)
        {
            FilingInfo other = obj as FilingInfo;
            // Any argument that is not a FilingInfo throws ArgumentOutOfRangeException naming both
            // types.
            if (other == null)
                throw new ArgumentOutOfRangeException("obj", "object was of type: " + obj.GetType().Name + " function requires type: " + this.GetType().Name);
            // The keys put 1 in front of the spec group name of US filings. Because the other
            // filing's key is compared against this one's, a sort with this comparison runs in the
            // reverse order of the keys.
            string comp1 = (other.JurisdictionAbbr == "US" ? "1" : "") + other.SpecGroup.Name;
            string comp2 = (this.JurisdictionAbbr == "US" ? "1" : "") + this.SpecGroup.Name;
            return comp1.CompareTo(comp2);
        }

        #endregion
    }
}
