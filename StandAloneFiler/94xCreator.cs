/*
 * Builds Form 940/941 filings by one of two routes, chosen through ClaimResponsibility.
 * _94xCreator takes 940s dated before 2011 and runs the local Builder94x pipeline: XML or edited
 * GSF, then an error check, then the final file. EFP94xCreator takes 941s and later 940s and works
 * through Form94xWebService. It first strips and adjusts the input XML with Strip94xXml, and hands
 * the filing back to _94xCreator when the period is before 2011 or Schedule R rows exist.
 * Otherwise it finds or uploads a snapshot, optionally opens the web editor, validates the
 * snapshot, and writes either error lines to log.tmp or totals to tot.tmp in the output directory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Syvetix.Forms;
using Syvetix.GSUtils;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Data;
using Syvetix.FileBuilder;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// Local 94x builder; Build must run before Do94xProcessing because the FilingInfo field that
    /// method reads is set there.
    /// </summary>
    public class _94xCreator : ICreator
    {
        /// <summary>
        /// Set by Build and read throughout Do94xProcessing; a later Build call on the same
        /// instance replaces it.
        /// </summary>
        private FilingInfo FilingInfo;

        /// <summary>
        /// The callback is not used on this route. OutputFile is the final 94x file when the GSF
        /// checks clean, otherwise the path of the GSF itself, which starts as output.gsf in the
        /// output directory.
        /// </summary>
        public void Build(FilingInfo fiToBuild, FileBuilder.FilingInfoDelegate callback, out string OutputFile)
        {
            this.FilingInfo = fiToBuild;
            // OutputDirectory is joined by plain concatenation, so it must already end with a path
            // separator.
            OutputFile = Do94xProcessing(fiToBuild.OutputDirectory + "output.gsf");
        }
        public bool ClaimResponsibility(FilingInfo fiToBuild)
        {
            // Claims only 940s whose reporting year is before 2011;
            // EFP94xCreator.ClaimResponsibility takes the 2011-and-later 940s, so the two never
            // both claim the same 940.
            return fiToBuild.SubType == "940" && (fiToBuild.RepDate.Year < 2011);
        }
        private string Do94xProcessing(string outputgsf)
        {
            // An existing GSF is reused as is: when it exists but advanced mode is off, neither
            // the editor nor the XML build runs, and the file goes straight to the check below.
            if (File.Exists(outputgsf) || FilingInfo.AdvancedMode)
            {
                if (FilingInfo.AdvancedMode)
                {
                    try
                    {
                        Editor94x ed = null;
                        Logger.WriteToLog("attempting to start 94x editor using previously edited gsf file.");
                          // The editor works on the GSF path directly, so whatever the user saves
                          // there is what Checker and BuildFromGSF read next.
                          ed = new Editor94x(FilingInfo.SubType, FilingInfo.InputXML, outputgsf, false);
                        ed.ShowDialog();
                        
                    }
                    catch (Exception eee)
                    {
                        Logger.WriteToLog(eee, "Error building 94x file from editor mode.");
                        throw new UserFriendlyException("An error occurred building your 94x file.", eee);
                    }
                }
            }
            else
            {
                try
                {
                    Logger.WriteToLog("Attempting to Build 94x GSF in normal mode using XML file.");
                    // Any SubType other than 940 after trimming, including 941, builds as Nine41.
                    // The returned path replaces outputgsf for the steps below.
                    outputgsf = Builder94x.BuildFromXML(FilingInfo.InputXML, outputgsf, (FilingInfo.SubType.Trim() == "940" ? Type94x.Nine40 : Type94x.Nine41), false);
                }
                catch (Exception eee)
                {                    
                    Logger.WriteToLog(eee, "Error building 94x file from XML.");
                    throw new UserFriendlyException("An error occurred building your 94X file.", eee);
                }
            }

            Logger.WriteToLog("Checking 94x GSF for errors prior to building 94x file.");

            // Checker writes its messages to log.tmp in the output directory and returns the error
            // count, which is stored on FilingInfo for the caller.
            FilingInfo.ErrorCount = Builder94x.Checker(FilingInfo.SubType, outputgsf, FilingInfo.OutputDirectory + "log.tmp");

            // With any errors no final file is built, and the method returns the GSF path instead
            // of a finished file.
            if (FilingInfo.ErrorCount == 0)
            {
                try
                {
                    // Status is set to Complete before BuildFromGSF runs.
                    FilingInfo.Status = FilingStatus.Complete;
                    Logger.WriteToLog("Attempting to build 94x file.");
                    return Builder94x.BuildFromGSF(outputgsf, FilingInfo.OutputDirectory, (FilingInfo.SubType.Trim() == "940" ? Type94x.Nine40 : Type94x.Nine41), false);
                }
                catch (Exception eee)
                {
                    Logger.WriteToLog(eee, "Error building 94x file from GSF.");
                    throw new UserFriendlyException("An error occurred building your 94X file in Advanced Mode.", eee);
                }
            }
            return outputgsf;
        }

    }


    /// <summary>
    /// Web-service route for 941s and 2011-and-later 940s; apart from the service key it keeps no
    /// fields between calls.
    /// </summary>
    public class EFP94xCreator:ICreator
    {
        /// <summary>
        /// Passed as the first argument to every Form94xWebService call made in this class.
        /// </summary>
        string key = "EFP_SERVICE_KEY_PLACEHOLDER";

        /// <summary>
        /// On the web-service route OutputFile stays empty and results are left as files in the
        /// output directory, plus TotalEmployees on fiToBuild; only the hand-off to _94xCreator
        /// fills OutputFile.
        /// </summary>
        public void Build(FilingInfo fiToBuild, FileBuilder.FilingInfoDelegate callback, out string OutputFile)
        {
            OutputFile = "";
            Syvetix.StandAloneFiler.Form94xWebServiceSpace.Form94xWebService ws = 
                new Syvetix.StandAloneFiler.Form94xWebServiceSpace.Form94xWebService();

            
            int parentID = fiToBuild.RegistrationInfo.ParentCompanyID;
            string companyID = fiToBuild.RegistrationInfo.TheirID;
            // Form IDs sent to the service: 5 for a 940, 12 for anything else.
            int formID = 12;
            if(fiToBuild.SubType == "940")
            {
                formID = 5;
            }
            DateTime repper = fiToBuild.RepDate;
            bool display_941r = false;
            // Strip94xXml runs before the year check because it also reports whether Schedule R
            // rows exist; its stripped copy is only uploaded further down.
            string path = Strip94xXml(fiToBuild.InputXML, fiToBuild.SubType, out display_941r);
            

            // Pre-2011 periods and filings with Schedule R data go through the local builder with
            // the original input XML, not the stripped copy.
            if (repper.Date.Year < 2011 || display_941r)
            {                
                _94xCreator c = new _94xCreator();
                c.Build(fiToBuild, callback, out OutputFile);
                return;
            }


            // 0 means no snapshot; it stays 0 when the lookup fails and the user chooses to
            // continue.
            int snapshotID = 0;
            // True means the stripped XML is uploaded below as the snapshot data; only choosing
            // Yes to load a previous snapshot sets it false.
            bool supressCreate = true;
            try
            {
                snapshotID = ws.GetExistingFilingSnapshotID(key, parentID, companyID, formID, repper);
            }
            catch {
                Logger.WriteToLog("Unable to call GetExistingFilingSnapshotID from web service.");
                // No stops the whole build with a UserFriendlyException; Yes continues and, with
                // snapshotID still 0, goes on to upload.
                if (System.Windows.Forms.DialogResult.No == MessageBox.Show("At this time, we are not able to communicate with the web service." + Environment.NewLine + Environment.NewLine
                    + "Click Yes to load a new set and continue editing.\r\n" +
                "Click No to stop this load and resolve any issues (check your internet, etc)"
                      , "No web service", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    throw new UserFriendlyException("The " + fiToBuild.SubType + " load was stopped because the web service could not be reached.");
                }
            }

            if (snapshotID > 0)
            {

                // Yes keeps the existing snapshotID and skips the upload; No leaves supressCreate
                // true so the upload below replaces the previous data.
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(
                    "There was a previously created " + fiToBuild.SubType + " file for the selected period for this company.\r\n\r\n" +
                    "Click Yes to load the previously created file and continue editing.\r\n" +
                    "Click No to overwrite your previous file and start from scratch.  If you click 'No' then any previous edits will be lost.",
                    "Previous " + fiToBuild.SubType + " Filing!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    supressCreate = false;
                }
            }

            if (supressCreate)
            {
                // The bytes of the stripped XML written by Strip94xXml are what the service
                // stores.
                byte[] dataset = File.ReadAllBytes(path);
                try
                {
                    snapshotID = ws.UploadFilingSnapshotData(key, parentID, companyID, formID, repper, dataset);
                }
                catch(Exception e) {
                    // On failure snapshotID is reset to 0 and the build carries on, so the editor
                    // and validation below are called with snapshot 0.
                    Logger.WriteToLog("Web service failed. Forcing overrite.", e);
                    snapshotID = 0;
                }
            }

            // Only advanced mode opens the web editor; the dialog blocks until the user leaves it,
            // so validation below runs after any edits.
            if (fiToBuild.AdvancedMode)
            {
                string formname = fiToBuild.SubType;

                // C carries the parent company ID and W a fixed token, both encrypted with the
                // same message key, and S is the snapshot number.
                string companyToken = GoWebUtils.EncryptMessage(parentID.ToString(), "MESSAGE_ENCRYPTION_KEY_PLACEHOLDER");
                string webtoken = GoWebUtils.EncryptMessage("WEB_TOKEN_PLACEHOLDER", "MESSAGE_ENCRYPTION_KEY_PLACEHOLDER");

                // The editor page sits beside the service (its Url setting); R is the page the editor closes on.
                string redirect = new Uri(new Uri(ws.Url), "form" + formname + "editor.aspx").AbsoluteUri + "?C=" + companyToken + "&W=" + webtoken + "&S=" + snapshotID + "&R=" + EFPWebEditor94x.ReturnURL;

            // Only the part before the query string is logged, so the encrypted tokens stay out of
            // the log; the URL always contains '?', so IndexOf cannot return -1 here.
            Logger.WriteToLog("EFP94xEditor url:" + redirect.Substring(0, redirect.IndexOf('?')));

            EFPWebEditor94x editor = new EFPWebEditor94x(redirect, System.Windows.Forms.Screen.PrimaryScreen.Bounds);
            editor.ShowDialog();
            }


            int strictMode = 0;
            // Validation is always non-strict (0) and runs whether or not the web editor was
            // shown.
            Form94xWebServiceSpace.ValidationResult res = ws.ValidateFilingSnapshot(key, snapshotID, parentID, companyID, strictMode, formID, repper);

            // A null result is replaced with one holding a single Other-type error, so the user
            // gets a log.tmp entry and res.Errors is never null below.
            if (res == null)
            {

                Logger.WriteToLog(string.Format("Attempted to ValidateFilingSnapshot(key, {0}, {1}, {2}, {3}, {4}, {5}) and returned null.  Something went wrong in the webservice."
                    , snapshotID, parentID, companyID, strictMode, formID, repper.ToShortDateString()));

                res = new Syvetix.StandAloneFiler.Form94xWebServiceSpace.ValidationResult();

                Form94xWebServiceSpace.EFPError e = new Form94xWebServiceSpace.EFPError();
                e.CompanyID = companyID;
                e.DataColumn = "";
                e.EmployeeID = "";
                e.ErrorType = Form94xWebServiceSpace.EFPErrorType.Other;
                e.Message = "Unexpected error occured validating your data.";

                res.Errors = new Form94xWebServiceSpace.EFPError[] { e };
            }

            // Errors and totals are exclusive: any error writes only log.tmp, while totals and
            // TotalEmployees are written only when the error list is empty. A failure writing
            // either file is logged and swallowed.
            if (res.Errors.Length > 0)
            {
                try
                {
                    writeErrors(res.Errors, fiToBuild.OutputDirectory);
                }
                catch(Exception ee) {
                    Logger.WriteToLog(ee, "Could not write Output Messages file");
                }
            }
            else
            {
                try
                {
                    fiToBuild.TotalEmployees = writeTotals(res.Totals, fiToBuild.OutputDirectory);
                }
                catch (Exception ee)
                {
                    Logger.WriteToLog(ee, "Could not write Output Messages file");
                }
            }


        }
        /// <summary>
        /// Writes three lines per error into log.tmp, replacing any earlier file: a company header
        /// such as '~Company[Info:CompanyID-12,]', then severity, message and data column joined by
        /// '~', then a blank line.
        /// </summary>
        private static void writeErrors(Form94xWebServiceSpace.EFPError[] msgs, string path)
        {



            using (StreamWriter file = new StreamWriter(path + "log.tmp"))
            {
                foreach (Form94xWebServiceSpace.EFPError dm in msgs)
                {
                    file.WriteLine("~Company[Info:CompanyID-" + dm.CompanyID + ",]");
                    file.WriteLine(dm.Severity.ToString() + "~{0}~{1}", dm.Message, dm.DataColumn);
                    file.WriteLine("");
                }
            }

        }
        private static int writeTotals(Form94xWebServiceSpace.EFPTotal[] totals, string path)
        {
            // Distinct non-empty contexts, each counted once.
            List<string> employersCounted = new List<string>();
            // Running sums keyed by the part after '] '; entries are new EFPTotal objects, so
            // summing never changes the totals written one by one.
            Dictionary<string, Form94xWebServiceSpace.EFPTotal> overAllTotals = new Dictionary<string, Form94xWebServiceSpace.EFPTotal>();
            
            // Any earlier tot.tmp in the directory is overwritten.
            using (XmlTextWriter file = new XmlTextWriter(path + "tot.tmp", Encoding.ASCII))
            {
                file.WriteStartElement("Totals");
                foreach (Form94xWebServiceSpace.EFPTotal total in totals)
                {
                    Logger.WriteToLog("overallTotalName: [" + total.TotalName.ToString() + "," + (total.Value == null ? "NULL" : total.Value.ToString() ) + "]");

                    //build off of the overall total at all times.
                    string localTotalName = total.TotalName.Replace('[', '(').Replace(']', ')');

                    string context = total.TotalName.Substring((total.TotalName.IndexOf('[') >= 0 ? total.TotalName.IndexOf('[') + 1 : total.TotalName.Length-1)
                                                                , Math.Max( total.TotalName.IndexOf(']', total.TotalName.IndexOf('[') >= 0 ? total.TotalName.IndexOf('[') : total.TotalName.Length-1 ) - 1,0));

                    if (!employersCounted.Contains(context) && context != string.Empty)
                    {
                        employersCounted.Add(context);
                    }

                    // Skips the two characters '] ', so one space is expected after the bracket;
                    // without ']' the whole name is used.
                    string totalName = total.TotalName.Substring(total.TotalName.IndexOf(']') >=0 ? total.TotalName.IndexOf(']') + 2 : 0);

                    if (totalName != string.Empty)
                    {


                        // Sums follow the type of the first value seen. A decimal sum casts later
                        // values to decimal, and a value that is not a boxed decimal makes the
                        // cast throw and is dropped by the empty catch. An int sum becomes decimal
                        // when a decimal arrives. Any other type keeps the first value only.
                        if (overAllTotals.ContainsKey(totalName))
                        {
                            if (overAllTotals[totalName].Value is decimal)
                            {
                                try
                                {
                                    overAllTotals[totalName].Value = (decimal)overAllTotals[totalName].Value + (decimal)total.Value;
                                }
                                catch
                                {
                                }
                            }
                            else if (overAllTotals[totalName].Value is int)
                            {
                                if (total.Value is decimal)
                                {
                                    overAllTotals[totalName].Value = (int)overAllTotals[totalName].Value + (decimal)total.Value;
                                }
                                else
                                {
                                    try
                                    {
                                        overAllTotals[totalName].Value = (int)overAllTotals[totalName].Value + (int)total.Value;
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            else
                            {
                                //just skip it.
                            }

                        }
                        else
                        {
                            // The first occurrence of a name seeds the sum with its own value.
                            overAllTotals.Add(totalName, new Form94xWebServiceSpace.EFPTotal() { TotalName = totalName, Value = total.Value });
                        }
                    }

                    // Each service total is also written unchanged under its own name, with square
                    // brackets turned into parentheses.
                    file.WriteStartElement("Total");
                    file.WriteAttributeString("Name", localTotalName);

                    // Decimals are written as currency with ToString("c") in the current culture;
                    // other values use ToString.
                    if (total.Value is decimal)
                    {
                        file.WriteAttributeString("Value", ((decimal)total.Value).ToString("c"));
                    }
                    else
                    {
                        file.WriteAttributeString("Value", total.Value.ToString());
                    }

                    file.WriteEndElement();
                }

                file.WriteStartElement("Total");
                file.WriteAttributeString("Name", "Total Employers");
                // Never below 1, so a return with no bracketed totals still reports one employer;
                // the count returned below has no such floor.
                file.WriteAttributeString("Value", Math.Max(employersCounted.Count,1).ToString());
                file.WriteEndElement();

                foreach (Form94xWebServiceSpace.EFPTotal e in overAllTotals.Values)
                {
                    file.WriteStartElement("Total");
                    file.WriteAttributeString("Name", e.TotalName);

                    if (e.Value is decimal)
                    {
                        file.WriteAttributeString("Value", ((decimal)e.Value).ToString("c"));
                    }
                    else
                    {
                        file.WriteAttributeString("Value", e.Value.ToString());
                    }

                    file.WriteEndElement();
                }

                file.WriteEndElement();
            }
            return employersCounted.Count;
        }

        /// <summary>
        /// Brings each company's Company940StateCreditReductions rows in line with the reduction
        /// rates the service returns for the reporting date. Credit reduction is rate times FUTA
        /// taxable wages: for total payments 50000, exempt 2000 and over-7000 payments 30000, wages
        /// are 18000, and a rate of 0.003 gives 54.
        /// </summary>
        private void Validate940CreditReductions(MagDataSet mds, DateTime reportingDate)
        {


            Syvetix.StandAloneFiler.Form94xWebServiceSpace.Form94xWebService s = new Syvetix.StandAloneFiler.Form94xWebServiceSpace.Form94xWebService();


            Syvetix.StandAloneFiler.Form94xWebServiceSpace.StateReductionRate[] states = s.GetReductionRates(key, reportingDate);

            Dictionary<string, decimal> crs = new Dictionary<string, decimal>();

            foreach (Syvetix.StandAloneFiler.Form94xWebServiceSpace.StateReductionRate r in states)
            {
                // A state listed twice by the service makes Add throw.
                crs.Add(r.State, r.ReductionRate);
            }




            foreach (DataRow r in mds.CompanyInfoTable.Rows)
            {
                string cid = r["CompanyID"].ToString();
                string state = r["cState"].ToString();

                // Single quotes are doubled so an ID containing a quote still forms a valid filter
                // expression.
                DataRow[] rows = mds.Company940.Select("CompanyID = '" + cid.Replace("'", "''") + "'");


                // Companies without a Company940 row are left untouched; only the first matching
                // row is used.
                if (rows.Length > 0)
                {
                    DataRow cr = rows[0];

                    decimal totalPayment = new decimal(0);
                    // Empty or unparseable amounts count as 0, since TryParse sets 0 on failure.
                    decimal.TryParse(cr["TotalPayments"].ToString(), out totalPayment);
                    decimal exemptPayment = new decimal(0);
                    decimal.TryParse(cr["ExemptPayments"].ToString(), out exemptPayment);
                    decimal over7000 = new decimal(0);
                    decimal.TryParse(cr["PaymentsMoreThan7000"].ToString(), out over7000);

                    // Floored at 0, so exempt and over-7000 amounts larger than the total never
                    // give negative wages.
                    decimal ftWages = Math.Max(totalPayment - exemptPayment - over7000, 0);


                    //State Credit Reductions
                    DataRow[] reductions = mds.Company940StateCreditReductions.Select("CompanyID = '" + cid.Replace("'", "''") + "'");

                    // A row is created only when the company has none and its state has a positive
                    // rate; otherwise existing rows are checked, which does nothing when there are
                    // none.
                    if (reductions.Length == 0 && crs.ContainsKey(state) && crs[state] > 0)
                    {
                        //no valid row, create it
                        DataRow scr = mds.Company940StateCreditReductions.NewRow();
                        scr["CompanyID"] = cid;
                        scr["State"] = state;
                        scr["FutaTaxableWages"] = ftWages;
                        scr["ReductionRate"] = crs[state];
                        scr["CreditReduction"] = crs[state] * ftWages;

                        mds.Company940StateCreditReductions.AddandCombine(scr);
                    }
                    else
                    {
                        //ensure the row matches the one from the database
                        List<DataRow> tbr = new List<DataRow>();
                        foreach (DataRow row in reductions)
                        {
                            string state2 = row["State"].ToString();
                            decimal odWages = new decimal(0);
                            decimal.TryParse(row["FutaTaxableWages"].ToString(), out odWages);
                            decimal odRate = new decimal(0);
                            decimal.TryParse(row["ReductionRate"].ToString(), out odRate);

                            // Existing rows keep their stored FutaTaxableWages; a changed rate
                            // recomputes CreditReduction from those wages, and rows for states the
                            // service does not list are queued for removal.
                            if (crs.ContainsKey(state2))
                            {
                                if (crs[state2] != odRate)
                                {
                                    row["ReductionRate"] = crs[state2];
                                    row["CreditReduction"] = crs[state2] * odWages;
                                }
                            }
                            else
                            {
                                tbr.Add(row);
                            }
                        }

                        // Rows are removed only after the scan, from the collected list.
                        foreach (DataRow rr in tbr)
                        {
                            mds.Company940StateCreditReductions.Rows.Remove(rr);
                        }


                    }

                }
            }


        }
        

        /// <summary>
        /// Extracts the input XML into a MagDataSet, sets tax rates, keeps only the tables the form
        /// type needs, runs the 940 credit reduction check, and exports to
        /// '&lt;input&gt;_&lt;type&gt;.xml' beside the input, returning that path. is941R is true
        /// when Schedule R rows were present.
        /// </summary>
        private string Strip94xXml(string path, string type, out bool is941R)
        {
            XmlSourceIntegration xsi = new XmlSourceIntegration();
            string[] args = {path};
            xsi.Init( args );

            // The two progress bars and the label are fresh controls created just for this call.
            MagDataSet mds = xsi.Extract(new ProgressBar(), new ProgressBar(), new Label());

            // Stays MaxValue when no row is marked as submitter, which then falls in the
            // after-2012 branch of the rate choice below.
            DateTime reportingDate = DateTime.MaxValue;

            foreach (DataRow row in mds.CompanyInfoTable.Rows)
            {
                // Every company row gets the same fixed name control value before export.
                row["BusinessNameControlCode"] = "FAKE";
                // Submitter rows must carry a parseable ReportingDate or the whole load stops;
                // with several submitters the last one wins.
                if (row["IsSubmitter"] != null && row["IsSubmitter"].ToString() == "1")
                {
                    if (row["ReportingDate"] != null)
                    {
                        if (!DateTime.TryParse(row["ReportingDate"].ToString(), out reportingDate))
                        {
                            throw new UserFriendlyException("There is no specified reporting date on the submitter company in your data file.  You cannot create a filing without a proper reporting date.");
                        }
                        
                    }
                    else
                    {
                        throw new UserFriendlyException("There is no specified reporting date on the submitter company in your data file.  You cannot create a filing without a proper reporting date.");
                    }
                }
            }
            decimal ss = .104M;
            decimal mediCare = .029M;
            // Social security is 10.4% for 2011 and 2012 and 12.4% for any other year; Medicare
            // stays at 2.9%. Both overwrite whatever the input had on every Company941 row.
            if (reportingDate.Year < 2011 || reportingDate.Year > 2012)
            {
                ss = .124M;
            }

            foreach (DataRow row in mds.Company941.Rows)
            {
                row["MedicareTaxRate"] = mediCare;
                row["SocialSecurityTaxRate"] = ss;
            }


            // Checked before the table clearing below.
            is941R = mds.Company941ScheduleR.Rows.Count  > 0;

            string outputPath = path + "_" + type + ".xml";



            List<string> alwaysTables = new List<string>();
            alwaysTables.Add("CompanyInfo");

            if (type == "941")
            {
                alwaysTables.Add("Company941Info");
                alwaysTables.Add("Company941ScheduleB");
                alwaysTables.Add("Company941ScheduleR");
            }
            else
            {
                alwaysTables.Add("Company940Info");
                alwaysTables.Add("Company940StateCreditReductions");
                alwaysTables.Add("CompanySutaInfo");
            }

            // Constraints are off while clearing so parent and child tables can be emptied in any
            // order; turning them back on checks the rows that remain.
            mds.EnforceConstraints = false;
            foreach (DataTable tbl in mds.Tables)
            {
                if (!alwaysTables.Contains(tbl.TableName))
                {
                    tbl.Rows.Clear();
                }
            }
            mds.EnforceConstraints = true;

            if (type == "940")
            {
                // Runs on the stripped dataset, so rows it creates, updates or removes end up in
                // the exported file.
                Validate940CreditReductions(mds, reportingDate);
            }


            mds.XMLExport(outputPath);


            return outputPath;
        }

        public bool ClaimResponsibility(FilingInfo fiToBuild)
        {
            // Claims every 941 regardless of year, and 940s from 2011 on.
            return fiToBuild.SubType == "941" || (fiToBuild.SubType == "940" && fiToBuild.RepDate.Year  >= 2011);
        }
    }
}
