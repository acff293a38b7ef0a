// Stand-in for the maker's GSService, for tests and local runs: the e-filing operations.
// What the maker's servers would pass on to the agencies stays here: uploads, EEO-1 reports and
// logged submissions are kept in memory and their files are written under "received/" in the
// current directory. Nothing is sent anywhere.
//
// Life of an uploaded submission (UploadSubmission): it is "Pending" for TransmitDelay after it
// arrives (the maker's server has it but has not passed it on yet; CancelSubsmission can still stop
// it, and it then reports "Aborted"), and "Submitted" after that (passed on; it can no longer be
// cancelled, so CancelSubsmission answers false, as the client pages expect). A submission that was
// only logged (StoreEFileSubmission3, after a filer uploaded it to a state site itself) is
// "Submitted" at once. Test submissions are kept like the others but never count as an earlier
// filing in GetLastEFileSubmission.
//
// The state agency pages that GetEFileURLinfo and the SUTA scripts point at are in Agency.cs.
// Parameter names are the client proxy's (010 .../www2/GSService*.cs): they are the XML element names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml.Serialization;

namespace Services
{
    public partial class GSService
    {
        // This stand-in's own address, "http://127.0.0.1:<port>/" (Program sets it).
        public static string BaseUrl = "http://127.0.0.1:8731/";

        // The address the sample SUTA scripts in sutaauto/ are written for; GetSutaAutoSpec
        // rewrites it to BaseUrl.
        private const string ScriptBaseUrl = "http://127.0.0.1:8731/";

        private static readonly TimeSpan TransmitDelay = TimeSpan.FromSeconds(3);

        private class Submission
        {
            public string EFileID;
            public int CompanyID;
            public string CompanyName;
            public DateTime RepDate;
            public string TaxType;
            public string SubType;
            public bool IsTest;
            public string ContactName;
            public string ContactEmail;
            public string ContactPhone;
            public string ThemedCompanyName;
            public string ThemedSupportName;
            public DateTime Received;
            public bool Uploaded;
            public bool Aborted;
            public string StoredFile;
            public long Size;
            public string LoggedCompanyName;
            public string LoggedReturnFile;
            public string LoggedInputFile;

            public string Status(DateTime now)
            {
                if (Aborted)
                {
                    return "Aborted";
                }
                if (Uploaded && now - Received < TransmitDelay)
                {
                    return "Pending";
                }
                return "Submitted";
            }
        }

        private class EEOReport
        {
            public int ParentCompanyID;
            public string CompanyName;
            public string ContactName;
            public string ContactEmail;
            public string StoredFile;
            public DateTime Received;
        }

        private readonly object store = new object();
        private readonly Dictionary<string, Submission> submissions =
            new Dictionary<string, Submission>(StringComparer.OrdinalIgnoreCase);
        private readonly List<EEOReport> eeoReports = new List<EEOReport>();
        private readonly Dictionary<string, int> contacts = new Dictionary<string, int>();
        private int lastEFileNumber = 100000;
        private int lastLogNumber = 0;

        private static string ReceivedFolder
        {
            get
            {
                string folder = Path.Combine(Directory.GetCurrentDirectory(), "received");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        // ---- EEO-1 ---------------------------------------------------------------------------

        public void EmailEEOFile(string key, int parentCompanyID, string companyName, string contactName,
            string contactEmail, byte[] file)
        {
            if (file == null || file.Length == 0)
            {
                throw new Exception("The EEO-1 report is empty.");
            }
            lock (store)
            {
                EEOReport report = new EEOReport();
                report.ParentCompanyID = parentCompanyID;
                report.CompanyName = companyName;
                report.ContactName = contactName;
                report.ContactEmail = contactEmail;
                report.Received = DateTime.Now;
                report.StoredFile = Path.Combine(ReceivedFolder, string.Format("EEO-{0}-{1}-{2}.txt",
                    parentCompanyID, eeoReports.Count + 1, SafeName(companyName)));
                File.WriteAllBytes(report.StoredFile, file);
                eeoReports.Add(report);
            }
        }

        // ---- Uploads and their status ----------------------------------------------------------

        public string UploadSubmission(string key, bool isTest, int CompanyID, string CompanyName, DateTime repDate,
            string taxType, string subType, string contactName, string contactEmail, string contactPhone,
            byte[] fileToSubmit, string themedCompanyName, string themedSupportName, out string error)
        {
            error = null;
            byte[] content = fileToSubmit == null ? new byte[0] : Inflate(fileToSubmit);
            if (content.Length == 0)
            {
                error = "The file to submit is empty; nothing was submitted.";
                return null;
            }
            if (string.IsNullOrEmpty(taxType))
            {
                error = "No tax type was given; nothing was submitted.";
                return null;
            }
            lock (store)
            {
                Submission s = new Submission();
                s.EFileID = "GS" + (++lastEFileNumber).ToString(CultureInfo.InvariantCulture);
                s.CompanyID = CompanyID;
                s.CompanyName = CompanyName;
                s.RepDate = repDate;
                s.TaxType = taxType;
                s.SubType = subType;
                s.IsTest = isTest;
                s.ContactName = contactName;
                s.ContactEmail = contactEmail;
                s.ContactPhone = contactPhone;
                s.ThemedCompanyName = themedCompanyName;
                s.ThemedSupportName = themedSupportName;
                s.Received = DateTime.Now;
                s.Uploaded = true;
                s.Size = content.Length;
                s.StoredFile = Path.Combine(ReceivedFolder, s.EFileID + ".txt");
                File.WriteAllBytes(s.StoredFile, content);
                submissions[s.EFileID] = s;
                return s.EFileID;
            }
        }

        public string GetSubStatus(string key, string GSid, out string errorString)
        {
            return Status(GSid, out errorString);
        }

        public string Get94xSubStatus(string key, string GSid, out string errorString)
        {
            return Status(GSid, out errorString);
        }

        public bool CancelSubsmission(string key, string GSid)
        {
            return Cancel(GSid);
        }

        public bool Cancel94xSubsmission(string key, string GSid)
        {
            return Cancel(GSid);
        }

        public bool GetGenericEFileStatus(string submissionid, out string[] names, out string[] vals)
        {
            names = new string[0];
            vals = new string[0];
            lock (store)
            {
                Submission s;
                if (submissionid == null || !submissions.TryGetValue(submissionid, out s))
                {
                    return false;
                }
                string status = s.Status(DateTime.Now);
                // The client pages read every one of these; an empty value is sent as "", never null.
                string[,] pairs =
                {
                    { "EFileID", s.EFileID },
                    { "CompanyName", s.LoggedCompanyName ?? s.CompanyName },
                    { "TaxType", s.TaxType },
                    { "SubType", s.SubType },
                    { "ReportingPeriod", s.RepDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) },
                    { "TransmittedTime", s.Received.ToString("MM/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) },
                    { "Status", status },
                    { "AcknowledgedTime", "" },
                    { "GTXKey", "" },
                    { "ErrorString", s.Aborted ? "The submission was cancelled before it was passed on." : "" },
                    { "IsTest", s.IsTest ? "True" : "False" },
                    { "ContactName", s.ContactName },
                    { "ContactEmail", s.ContactEmail },
                    { "FileSize", s.Size.ToString(CultureInfo.InvariantCulture) },
                };
                int n = pairs.GetLength(0);
                names = new string[n];
                vals = new string[n];
                for (int i = 0; i < n; i++)
                {
                    names[i] = pairs[i, 0];
                    vals[i] = pairs[i, 1] ?? "";
                }
                return true;
            }
        }

        // Records a submission that a filer made itself (a state website) or adds the copies of the
        // return and its input to one uploaded through UploadSubmission (same EFileID).
        public void StoreEFileSubmission3(string key, EFileInfo einfo, string CompName)
        {
            if (einfo == null)
            {
                throw new Exception("No submission to store.");
            }
            lock (store)
            {
                Submission s;
                if (einfo.EFileID == null || !submissions.TryGetValue(einfo.EFileID, out s))
                {
                    s = new Submission();
                    s.EFileID = string.IsNullOrEmpty(einfo.EFileID)
                        ? "LOG" + (++lastLogNumber).ToString(CultureInfo.InvariantCulture)
                        : einfo.EFileID;
                    s.CompanyID = einfo.CompanyID;
                    s.CompanyName = einfo.CompanyName;
                    s.RepDate = einfo.ReportingPeriod;
                    s.TaxType = einfo.TaxType;
                    s.SubType = einfo.SubType;
                    s.IsTest = einfo.SendTest;
                    s.ContactName = einfo.ContactName;
                    s.ContactEmail = einfo.ContactEmail;
                    s.ContactPhone = einfo.ContactPhone;
                    s.Received = DateTime.Now;
                    s.Uploaded = false;
                    submissions[s.EFileID] = s;
                }
                s.LoggedCompanyName = CompName;
                string stem = Path.Combine(ReceivedFolder, SafeName(s.EFileID));
                if (einfo.ReturnFile != null && einfo.ReturnFile.Length > 0)
                {
                    s.LoggedReturnFile = stem + "-return.txt";
                    File.WriteAllBytes(s.LoggedReturnFile, einfo.ReturnFile);
                    if (s.Size == 0)
                    {
                        s.Size = einfo.ReturnFile.Length;
                    }
                }
                if (einfo.GSFFile != null && einfo.GSFFile.Length > 0)
                {
                    s.LoggedInputFile = stem + "-input.xml";
                    File.WriteAllBytes(s.LoggedInputFile, einfo.GSFFile);
                }
            }
        }

        // The time of the latest submission of this company's return (tax type, subtype, period);
        // DateTime.MaxValue when there is none. Cancelled and test submissions do not count; the
        // "NEWAUTO" marker the uploading pages add to the subtype is ignored.
        public DateTime GetLastEFileSubmission(string key, EFileInfo einfo)
        {
            if (einfo == null)
            {
                throw new Exception("No submission to look for.");
            }
            DateTime last = DateTime.MaxValue;
            lock (store)
            {
                foreach (Submission s in submissions.Values)
                {
                    if (s.Aborted || s.IsTest
                        || s.CompanyID != einfo.CompanyID
                        || !SameText(s.CompanyName, einfo.CompanyName)
                        || !SameText(s.TaxType, einfo.TaxType)
                        || !SameText(BareSubType(s.SubType), BareSubType(einfo.SubType))
                        || s.RepDate.Date != einfo.ReportingPeriod.Date)
                    {
                        continue;
                    }
                    if (last == DateTime.MaxValue || s.Received > last)
                    {
                        last = s.Received;
                    }
                }
            }
            return last;
        }

        // Filing deadlines, by tax type (and subtype), from the reporting date:
        // - W-2 and 1099: January 31 of the next year;
        // - 1042-S: March 15 of the next year; 8027: March 31 of the next year (electronic filing);
        // - 94x: 940 (subtype or tax type) January 31 of the next year; 941 and other 94x quarterly
        //   returns the last day of the month after the quarter's end;
        // - SUTA: the last day of the month after the quarter's end;
        // - new hire: 20 days after the reporting (hire) date;
        // - EEO-1: September 30 of the reporting year;
        // - anything else: the last day of the month after the quarter's end.
        public DateTime GetEfileDeadline(string key, DateTime RepDate, string Jurisdiciton, string taxtype, string subtype)
        {
            string type = (taxtype ?? "").ToUpperInvariant().Replace("-", "").Replace(" ", "");
            string sub = (subtype ?? "").ToUpperInvariant();
            DateTime rep = RepDate.Date;
            if (type.Contains("NEWHIRE"))
            {
                return rep.AddDays(20);
            }
            if (type.Contains("W2") || type.Contains("1099"))
            {
                return new DateTime(rep.Year + 1, 1, 31);
            }
            if (type.Contains("1042"))
            {
                return new DateTime(rep.Year + 1, 3, 15);
            }
            if (type.Contains("8027"))
            {
                return new DateTime(rep.Year + 1, 3, 31);
            }
            if (type.Contains("940") || (type.StartsWith("94") && sub.Contains("940")))
            {
                return new DateTime(rep.Year + 1, 1, 31);
            }
            if (type.Contains("EEO"))
            {
                return new DateTime(rep.Year, 9, 30);
            }
            return EndOfMonthAfterQuarter(rep);
        }

        private static DateTime EndOfMonthAfterQuarter(DateTime rep)
        {
            int quarterEndMonth = ((rep.Month - 1) / 3 + 1) * 3;
            DateTime quarterEnd = new DateTime(rep.Year, quarterEndMonth, 1);
            DateTime monthAfter = quarterEnd.AddMonths(1);
            return new DateTime(monthAfter.Year, monthAfter.Month, DateTime.DaysInMonth(monthAfter.Year, monthAfter.Month));
        }

        // ---- Contacts --------------------------------------------------------------------------

        // One id per contact e-mail address (case and surrounding blanks do not matter).
        public int GetCRMContactID(string key, string name, string email, string phone, int parentCompanyID)
        {
            string address = (email ?? "").Trim().ToLowerInvariant();
            if (address.Length == 0)
            {
                throw new Exception("A contact e-mail address is required.");
            }
            lock (store)
            {
                int id;
                if (!contacts.TryGetValue(address, out id))
                {
                    id = 5001 + contacts.Count;
                    contacts[address] = id;
                }
                return id;
            }
        }

        // ---- The maker's own transmitter control codes (IRS FIRE) --------------------------------

        // Filing type → where the FIRE file holds the transmitter control code (1-based position,
        // length) and the code itself. The 1099 and 1042-S files hold it in their first (transmitter)
        // record, the 8027 file at the start of every record. The codes are the stand-in's own.
        private static readonly Dictionary<string, string[]> TransmitterCodes = new Dictionary<string, string[]>
        {
            { "1099", new[] { "16", "5", "99S01" } },
            { "1042", new[] { "16", "5", "99S42" } },
            { "8027", new[] { "1", "5", "99S27" } },
        };

        public string GetTCCInfo(string key)
        {
            string[] tcc = TransmitterCodes["1099"];
            return tcc[0] + "~" + tcc[1];
        }

        public string GetFireTCC(string key, string filingType)
        {
            string[] tcc;
            if (filingType == null || !TransmitterCodes.TryGetValue(filingType.Trim(), out tcc))
            {
                throw new Exception("No transmitter control code for filing type " + filingType);
            }
            return tcc[2];
        }

        public string Get8027TCCInfo(string key)
        {
            return string.Join("~", TransmitterCodes["8027"]);
        }

        public string Get1042TCCInfo(string key)
        {
            return string.Join("~", TransmitterCodes["1042"]);
        }

        // ---- Transmittal forms -----------------------------------------------------------------

        public TransFormInfo[] GetTransForms(int specid)
        {
            switch (specid)
            {
                case 356:
                    return new[]
                    {
                        TransForm("Form W-3", "Transmittal of Wage and Tax Statements",
                            "https://www.ssa.gov/employer/")
                    };
                case 357:
                    return new[]
                    {
                        TransForm("Form 1096", "Annual Summary and Transmittal of U.S. Information Returns",
                            "https://www.irs.gov/forms-pubs/about-form-1096")
                    };
                default:
                    return new TransFormInfo[0];
            }
        }

        private static TransFormInfo TransForm(string name, string description, string link)
        {
            TransFormInfo form = new TransFormInfo();
            form.Name = name;
            form.Description = description;
            form.Link = link;
            return form;
        }

        // ---- State websites: SUTA scripts and new hire pages -------------------------------------

        // The WebAutomater script for a SUTA spec: sutaauto/<specid>.xml beside the exe, with the
        // address it was written for replaced by this stand-in's own. (Scripts can hold no XML
        // comments: WebAutomater reads every child of the root as a command.)
        public byte[] GetSutaAutoSpec(string key, int specid)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sutaauto",
                specid.ToString(CultureInfo.InvariantCulture) + ".xml");
            if (!File.Exists(file))
            {
                throw new Exception("No automation script for spec " + specid);
            }
            string script = File.ReadAllText(file).Replace(ScriptBaseUrl, BaseUrl);
            return new UTF8Encoding(false).GetBytes(script);
        }

        // The pages of a new hire upload, in order, with the inputs each one needs. California
        // (spec 601): the agency stand-in's login page, then its upload page.
        public AutoSubURL[] GetEFileURLinfo(string key, int SpecID)
        {
            if (SpecID != 601)
            {
                return new AutoSubURL[0];
            }
            AutoSubURL login = new AutoSubURL();
            login.URL = BaseUrl + "agency/login";
            login.inputs = new[]
            {
                Input("User ID", "LoginID", "username"),
                Input("Password", "LoginPW", "password"),
                Input("__VIEWSTATE", "__VIEWSTATE", "__VIEWSTATE"),
                Input("Log In", "BTN", "login"),
            };
            AutoSubURL upload = new AutoSubURL();
            upload.URL = BaseUrl + "agency/upload";
            upload.inputs = new[]
            {
                Input("Federal EIN", "FEIN", "fein"),
                Input("New hire file", "FILE", "wagefile"),
                Input("Upload File", "BTN", "upload"),
            };
            return new[] { login, upload };
        }

        // ID 1 is the page where an employer registers with the state's website.
        public NHInstructions[] GetNewHireInstructionsFromAbbrev(string key, string jurAbbr)
        {
            if (!SameText(jurAbbr, "CA"))
            {
                return new NHInstructions[0];
            }
            return new[]
            {
                Instructions(1, BaseUrl + "agency/register"),
                Instructions(2, "Log in with the user ID and password you registered, then upload the new hire file."),
            };
        }

        private static AutoSubURLinput Input(string niceName, string inputType, string inputName)
        {
            AutoSubURLinput input = new AutoSubURLinput();
            input.NiceName = niceName;
            input.inputType = inputType;
            input.inputName = inputName;
            return input;
        }

        private static NHInstructions Instructions(int id, string text)
        {
            NHInstructions instructions = new NHInstructions();
            instructions.ID = id;
            instructions.Instr1 = text;
            return instructions;
        }

        // ---- Helpers ---------------------------------------------------------------------------

        private string Status(string id, out string errorString)
        {
            lock (store)
            {
                Submission s;
                if (id == null || !submissions.TryGetValue(id, out s))
                {
                    throw new Exception("Unknown e-file id " + id);
                }
                errorString = s.Aborted ? "The submission was cancelled before it was passed on." : "";
                return s.Status(DateTime.Now);
            }
        }

        private bool Cancel(string id)
        {
            lock (store)
            {
                Submission s;
                if (id == null || !submissions.TryGetValue(id, out s))
                {
                    throw new Exception("Unknown e-file id " + id);
                }
                if (s.Aborted)
                {
                    return true;
                }
                if (s.Status(DateTime.Now) == "Submitted")
                {
                    return false;
                }
                s.Aborted = true;
                return true;
            }
        }

        // The uploading pages send the file zlib-compressed (Crypto.CompressFileToBytes); anything
        // that is not zlib data is kept as it came.
        private static byte[] Inflate(byte[] data)
        {
            if (data.Length < 6 || (data[0] & 0x0F) != 8 || ((data[0] << 8) | data[1]) % 31 != 0)
            {
                return data;
            }
            try
            {
                using (MemoryStream input = new MemoryStream(data, 2, data.Length - 2))
                using (DeflateStream inflater = new DeflateStream(input, CompressionMode.Decompress))
                using (MemoryStream output = new MemoryStream())
                {
                    inflater.CopyTo(output);
                    return output.ToArray();
                }
            }
            catch (InvalidDataException)
            {
                return data;
            }
        }

        private static string BareSubType(string subType)
        {
            return (subType ?? "").Replace("NEWAUTO", "").Trim();
        }

        private static bool SameText(string a, string b)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        internal static string SafeName(string name)
        {
            StringBuilder safe = new StringBuilder();
            foreach (char c in name ?? "")
            {
                safe.Append(char.IsLetterOrDigit(c) || c == '-' || c == '_' || c == '.' ? c : '_');
            }
            return safe.Length == 0 ? "unnamed" : safe.ToString();
        }
    }

    [XmlType(Namespace = GSService.Namespace)]
    public class EFileInfo
    {
        public int CompanyID;
        public string CompanyName;
        public string ContactName;
        public string ContactEmail;
        public string ContactPhone;
        public string TaxType;
        public string SubType;
        public DateTime ReportingPeriod;
        public bool SendTest;
        public string EFileID;
        public byte[] ReturnFile;
        public byte[] GSFFile;
    }

    [XmlType(Namespace = GSService.Namespace)]
    public class NHInstructions
    {
        public int ID;
        public string Instr1;
    }

    // The client's AutoSubURL has URL in InternetFilers (a partial of the proxy class).
    [XmlType(Namespace = GSService.Namespace)]
    public class AutoSubURL
    {
        public string URL;
        public AutoSubURLinput[] inputs;
    }

    [XmlType(Namespace = GSService.Namespace)]
    public class AutoSubURLinput
    {
        public string NiceName;
        public string inputType;
        public string inputName;
    }

    // The client proxy declares TransFormInfo without fields, so it reads these as empty objects;
    // the fields are those of the program's TransmittalFormInfo.
    [XmlType(Namespace = GSService.Namespace)]
    public class TransFormInfo
    {
        public string Name;
        public string Description;
        public string Link;
    }
}
