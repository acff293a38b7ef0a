// Stand-in for GSService's employee SSN verification (SSNV) against the Social Security
// Administration's records, as the stand-alone filer's wizard (010 SSNVerify, SSNGenResults) uses it.
//
// Each batch (SubmitSSNVBatch) joins one line; the stand-in "SSA" works through the line in order at
// SsnvRate employees a second, so a batch waits while the batches ahead of it are worked on
// (SSNVGetPlaceInLine: the batches ahead and their employees left) and then counts up its completed
// employees (SSNVBatchCompletedCount; -1 for a cancelled or unknown batch). Each employee is checked when
// the batch arrives, against the SSN number rules and the stand-in SSA records in ssa/records.txt beside
// the exe; a finished batch answers its failures with their result codes (GetSSNVFailuresFromBatch).
// SSNVCancelBatch takes a batch out of the line; CanIProcessSSNV says no while more than SsnvCapacity
// employees are in line; CreateSSNVInvoice records the order of a detailed report.
// Submitted and cancelled batches and the invoices are appended to ssnv.log in the working folder:
//   submitted <tab> batch <tab> company id <tab> EIN <tab> employee ids (comma-separated)
//   cancelled <tab> batch
//   invoice <tab> parent company id <tab> company name <tab> e-mail <tab> quantity <tab> amount
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Services
{
    public partial class GSService
    {
        /// <summary>Employees the stand-in SSA verifies a second, one batch after another.</summary>
        public const double SsnvRate = 20;

        /// <summary>Employees in line above which CanIProcessSSNV refuses new batches.</summary>
        public const int SsnvCapacity = 1000;

        /// <summary>Price of one employee of the detailed report.</summary>
        public const decimal SsnvReportPrice = 1.99m;

        private class SsnvBatch
        {
            public int ID;
            public int Size;
            public int Completed;
            public bool Cancelled;
            public WSBriefTypicaEmployee[] Failures;
        }

        private class SsaRecord
        {
            public string LastName;
            public string FirstName;
            public DateTime BirthDate;   // MinValue: SSA has none
            public string Gender;        // "M", "F" or "" (SSA has none)
        }

        private readonly object ssnvLock = new object();
        private readonly Dictionary<int, SsnvBatch> ssnvBatches = new Dictionary<int, SsnvBatch>();
        private readonly List<SsnvBatch> ssnvLine = new List<SsnvBatch>();
        private int ssnvLastID;
        private DateTime ssnvClock = DateTime.UtcNow;
        private double ssnvBudget;
        private Dictionary<string, SsaRecord> ssaRecords;

        public bool CanIProcessSSNV(int parentCompanyID)
        {
            lock (ssnvLock)
            {
                SsnvAdvance();
                return EmployeesLeft(ssnvLine.Count) < SsnvCapacity;
            }
        }

        /// <summary>Released the server's lock on older servers; nothing to do here.</summary>
        public void FinishedProcessingSSNV()
        {
        }

        public int SubmitSSNVBatch(int companyID, string key, string EIN, WSBriefTypicaEmployee[] briefemployees)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new Exception("A web service key is required.");
            }
            string ein = (EIN ?? "").Replace("-", "").Trim();
            if (ein.Length != 9 || !AllDigits(ein))
            {
                throw new Exception("The EIN '" + EIN + "' is not a valid EIN; SSA verifies employees only for a valid EIN.");
            }
            if (briefemployees == null || briefemployees.Length == 0)
            {
                throw new Exception("The batch has no employees.");
            }

            List<WSBriefTypicaEmployee> failures = new List<WSBriefTypicaEmployee>();
            List<string> ids = new List<string>();
            foreach (WSBriefTypicaEmployee emp in briefemployees)
            {
                SSAVerificationResults code;
                if (!Verify(emp, out code))
                {
                    emp.errCode = code;
                    failures.Add(emp);
                }
                ids.Add(emp.EmployeeID);
            }

            lock (ssnvLock)
            {
                SsnvAdvance();
                SsnvBatch batch = new SsnvBatch();
                batch.ID = ++ssnvLastID;
                batch.Size = briefemployees.Length;
                batch.Failures = failures.ToArray();
                ssnvBatches[batch.ID] = batch;
                ssnvLine.Add(batch);
                SsnvLog("submitted", batch.ID, companyID, ein, string.Join(",", ids.ToArray()));
                return batch.ID;
            }
        }

        public int SSNVBatchCompletedCount(int batchid)
        {
            lock (ssnvLock)
            {
                SsnvAdvance();
                SsnvBatch batch;
                if (!ssnvBatches.TryGetValue(batchid, out batch) || batch.Cancelled)
                {
                    return -1;
                }
                return batch.Completed;
            }
        }

        /// <summary>
        /// The batches ahead of this one in line (0 once it is being worked on or done), and in employeesahead
        /// the employees they have left.
        /// </summary>
        public int SSNVGetPlaceInLine(int batchid, out int employeesahead)
        {
            lock (ssnvLock)
            {
                SsnvAdvance();
                int place = ssnvLine.FindIndex(b => b.ID == batchid);
                if (place < 0)
                {
                    employeesahead = 0;
                    return 0;
                }
                employeesahead = EmployeesLeft(place);
                return place;
            }
        }

        public WSBriefTypicaEmployee[] GetSSNVFailuresFromBatch(string key, int batchid)
        {
            lock (ssnvLock)
            {
                SsnvAdvance();
                SsnvBatch batch;
                if (!ssnvBatches.TryGetValue(batchid, out batch))
                {
                    throw new Exception("There is no verification batch " + batchid + ".");
                }
                if (batch.Cancelled)
                {
                    throw new Exception("Verification batch " + batchid + " was cancelled.");
                }
                if (batch.Completed < batch.Size)
                {
                    throw new Exception("Verification batch " + batchid + " is not finished.");
                }
                return batch.Failures;
            }
        }

        /// <summary>Takes an unfinished batch out of the line; a finished or unknown one is left as it is.</summary>
        public void SSNVCancelBatch(string key, int batchid)
        {
            lock (ssnvLock)
            {
                SsnvAdvance();
                SsnvBatch batch;
                if (!ssnvBatches.TryGetValue(batchid, out batch) || batch.Cancelled || batch.Completed == batch.Size)
                {
                    return;
                }
                batch.Cancelled = true;
                ssnvLine.Remove(batch);
                SsnvLog("cancelled", batchid);
            }
        }

        public void CreateSSNVInvoice(string key, int parentcompanyid, string theircompanyname, string digitalsignature, int quantity)
        {
            if (digitalsignature == null || digitalsignature.IndexOf('@') < 1 || digitalsignature.IndexOf('.') == -1)
            {
                throw new Exception("The order needs a valid e-mail address as its signature.");
            }
            if (quantity <= 0)
            {
                throw new Exception("The order has no employees.");
            }
            lock (ssnvLock)
            {
                SsnvLog("invoice", parentcompanyid, theircompanyname, digitalsignature, quantity,
                    (quantity * SsnvReportPrice).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        // Works the line from the last call to now, SsnvRate employees a second; time with an empty line
        // counts for nothing.
        private void SsnvAdvance()
        {
            DateTime now = DateTime.UtcNow;
            if (ssnvLine.Count > 0)
            {
                ssnvBudget += (now - ssnvClock).TotalSeconds * SsnvRate;
            }
            ssnvClock = now;
            while (ssnvLine.Count > 0 && ssnvBudget >= 1)
            {
                SsnvBatch first = ssnvLine[0];
                int done = (int)Math.Min(ssnvBudget, first.Size - first.Completed);
                first.Completed += done;
                ssnvBudget -= done;
                if (first.Completed == first.Size)
                {
                    ssnvLine.RemoveAt(0);
                }
            }
            if (ssnvLine.Count == 0)
            {
                ssnvBudget = 0;
            }
        }

        // The employees the first count batches of the line have left.
        private int EmployeesLeft(int count)
        {
            int left = 0;
            for (int i = 0; i < count; i++)
            {
                left += ssnvLine[i].Size - ssnvLine[i].Completed;
            }
            return left;
        }

        private static void SsnvLog(params object[] values)
        {
            string[] texts = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                texts[i] = Convert.ToString(values[i], System.Globalization.CultureInfo.InvariantCulture);
            }
            lock (MagNET.logLock)
            {
                File.AppendAllText("ssnv.log", string.Join("\t", texts) + Environment.NewLine);
            }
        }

        // The stand-in SSA's answer for one employee: true when all is in order, otherwise the result code.
        // The SSN must follow the number rules, then be in the records; the name matches when the first
        // 7 letters of the last name and the first name's initial do (case and punctuation aside); then the
        // birth date (when the employee has one and SSA does) and the gender (when SSA has one) are compared.
        private bool Verify(WSBriefTypicaEmployee emp, out SSAVerificationResults code)
        {
            code = SSAVerificationResults.UnknownMismatch;
            string ssn = (emp.SSN ?? "").Replace("-", "").Replace(" ", "");
            if (!IsValidSSN(ssn))
            {
                code = SSAVerificationResults.SSNInvalid;
                return false;
            }
            SsaRecord record;
            if (!SsaRecords().TryGetValue(ssn, out record))
            {
                code = SSAVerificationResults.UnknownMismatch;
                return false;
            }
            string last = Letters(emp.LastName), first = Letters(emp.FirstName);
            string recordLast = Letters(record.LastName), recordFirst = Letters(record.FirstName);
            if (last.Length == 0 || first.Length == 0
                || Left(last, 7) != Left(recordLast, 7) || first[0] != (recordFirst + " ")[0])
            {
                code = SSAVerificationResults.NameIncorrect;
                return false;
            }
            bool dobWrong = emp.BirthDate.Year > 1800 && record.BirthDate != DateTime.MinValue
                && emp.BirthDate.Date != record.BirthDate.Date;
            bool genderWrong = record.Gender.Length > 0 && (record.Gender == "M") != emp.IsMale;
            if (dobWrong && genderWrong)
            {
                code = SSAVerificationResults.DOBAndGenderIncorrect;
            }
            else if (dobWrong)
            {
                code = SSAVerificationResults.DOBIncorrect;
            }
            else if (genderWrong)
            {
                code = SSAVerificationResults.GenderIncorrect;
            }
            return !dobWrong && !genderWrong;
        }

        // SSA's number rules: 9 digits; the area (first 3) is not 000, 666 or 900-999, the group (next 2)
        // is not 00 and the serial (last 4) is not 0000.
        private static bool IsValidSSN(string ssn)
        {
            if (ssn.Length != 9 || !AllDigits(ssn))
            {
                return false;
            }
            int area = int.Parse(ssn.Substring(0, 3));
            return area != 0 && area != 666 && area < 900 && ssn.Substring(3, 2) != "00" && ssn.Substring(5) != "0000";
        }

        private static bool AllDigits(string text)
        {
            foreach (char c in text)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        private static string Letters(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text ?? "")
            {
                if (char.IsLetter(c))
                {
                    sb.Append(char.ToUpperInvariant(c));
                }
            }
            return sb.ToString();
        }

        private static string Left(string text, int length)
        {
            return text.Length > length ? text.Substring(0, length) : text;
        }

        // ssa/records.txt: one person a line, SSN|last name|first name|birth date (MM/dd/yyyy)|gender (M or F);
        // a blank birth date or gender is one SSA does not have; '#' starts a comment line.
        private Dictionary<string, SsaRecord> SsaRecords()
        {
            lock (ssnvLock)
            {
                if (ssaRecords == null)
                {
                    Dictionary<string, SsaRecord> records = new Dictionary<string, SsaRecord>();
                    string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ssa", "records.txt");
                    foreach (string line in File.ReadAllLines(file))
                    {
                        if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                        {
                            continue;
                        }
                        string[] f = line.Split('|');
                        SsaRecord record = new SsaRecord();
                        record.LastName = f[1].Trim();
                        record.FirstName = f[2].Trim();
                        record.BirthDate = f.Length > 3 && f[3].Trim().Length > 0
                            ? DateTime.ParseExact(f[3].Trim(), "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)
                            : DateTime.MinValue;
                        record.Gender = f.Length > 4 ? f[4].Trim().ToUpperInvariant() : "";
                        records[f[0].Replace("-", "").Trim()] = record;
                    }
                    ssaRecords = records;
                }
                return ssaRecords;
            }
        }
    }

    [XmlType(Namespace = GSService.Namespace)]
    public class WSBriefTypicaEmployee
    {
        public string EmployeeID;
        public string SSN;
        public string FirstName;
        public string LastName;
        public DateTime BirthDate;
        public bool IsMale;
        public SSAVerificationResults errCode;
    }

    [XmlType(Namespace = GSService.Namespace)]
    public enum SSAVerificationResults
    {
        NameIncorrect,
        SSNInvalid,
        UnknownMismatch,
        DOBAndGenderIncorrect,
        DOBIncorrect,
        GenderIncorrect,
    }
}
