// Stand-in for the maker's 94x filing-snapshot service (Form94xWebService), for tests and local runs.
// The program (011 EFP94xCreator, the 94x submitter's NCC and Submit pages) uploads the stripped 94x data
// set of a 941 or 940 (MagDataSet.XMLExport: <NewDataSet><Company CompanyID=..><EIN Value=../>
// <Company941Info>..<ScheduleB Month=..><DailyTaxLiability Day=.. Value=../></ScheduleB></Company941Info>
// or <Company940Info>..<Company940StateCreditReductions>..), and this service keeps it in memory as a
// "filing snapshot", checks it, totals it, edits it (the editor page) and files it.
//
// Operations (SOAP, namespace http://tempuri.org/, parameter names as the client proxy's):
// - GetExistingFilingSnapshotID: the latest snapshot of (parentID, companyID, formID, repDate's day), 0 if none.
// - UploadFilingSnapshotData: a new snapshot id for each upload of `dataset` (the XML as the client reads it
//   from disk; gzip or zlib data is inflated first). Name control codes remembered for the same filer and
//   company are put back into it.
// - ValidateFilingSnapshot: EFPTotal entries "[<company name>] <total>" per company that has the form's
//   table, and EFPError entries (severity Error) for what would get the return rejected:
//     every company: a missing EIN, or one that is not 9 digits; an amount that is not a number;
//     941 (formID 12): when Schedule B is used (any daily entry, or SemiweeklyDepositorIndicator), the daily
//       liabilities must add up to the quarter's total tax liability: FirstMonthLiability +
//       SecondMonthLiability + ThirdMonthLiability when any of them is given, else the computed total taxes;
//     940 (formID 5): each Company940StateCreditReduction row must carry the reporting year's rate for its
//       state (GetReductionRates) and CreditReduction = FutaTaxableWages x rate (to the cent); a company whose
//       own state (cState) has a rate above 0 needs a row for it.
//   strictMode other than 0 (the Submit page passes its contact id there) adds, also as errors: company name
//   and address (cAddress1, cCity, cState, cZip), a real name control code (not the client's "FAKE"), a 941
//   monthly depositor's three month liabilities adding up to the total taxes, and a 940's four quarter
//   liabilities adding up to the total FUTA tax when that is over $500.
//   An unknown snapshot gives one error instead of a fault, as the builder only lists errors.
// - GetReductionRates: every state, DC, PR and VI with its FUTA credit reduction rate for repDate's year
//   (0 for most; the client looks up each company's state in it, so none may be left out). The rates are a
//   stand-in's table, not official figures; years after the last one listed use the last one.
// - GetBusinessNameControlCodesToUpdate: per company filing the form, the remembered code or one derived
//   from the business name (IRS rule: drop a leading "The ", keep letters and digits, first four, upper case).
// - UpdateBusinessNameControlCodes: checks (1 to 4 letters, digits, '&' or '-'), remembers them for the filer
//   and company, and writes them into the snapshot (BusinessNameControlCode).
// - BuildAndSubmitFilingSnapshot2: refuses a snapshot with errors; otherwise builds the return (an XML
//   summary of the employers and totals), hands out one e-file id per snapshot (a second call answers the
//   same id) and logs it with the GSService stand-in (StoreEFileSubmission3), so that its 94x status
//   operations and the received/ folder know it.
//
// The editor page that EFP94xCreator opens (form941editor.aspx / form940editor.aspx beside the .asmx, query
// C = 3DES token of the filer id, W = web token, S = snapshot id, R = return address) is HandlePage: GET shows
// the snapshot's values in an HTML form; its Save button posts them back, they are stored in the snapshot and
// the answer redirects to R. Field names are "<CompanyID>|<section>|<field>" with section Company,
// Company941Info / Company940Info, ScheduleB<month> (field = day) or CreditReduction.<state>; an empty value
// removes the entry.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Services
{
    public class Form94xWebService
    {
        public const string Namespace = "http://tempuri.org/";
        public const string ServicePath = "/webservices/form94xwebservice/form94xwebservice.asmx";
        internal const string PageFolder = "/webservices/form94xwebservice/";

        private const int Form941 = 12;
        private const int Form940 = 5;

        // The client's token keys (011 EFP94xCreator: GoWebUtils.EncryptMessage).
        private const string MessageKey = "MESSAGE_ENCRYPTION_KEY_PLACEHOLDER";
        private const string WebToken = "WEB_TOKEN_PLACEHOLDER";

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private static readonly string[] Jurisdictions =
        {
            "AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "DC", "FL", "GA", "HI", "ID", "IL", "IN", "IA", "KS",
            "KY", "LA", "ME", "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NV", "NH", "NJ", "NM", "NY", "NC",
            "ND", "OH", "OK", "OR", "PA", "PR", "RI", "SC", "SD", "TN", "TX", "UT", "VT", "VA", "VI", "WA", "WV",
            "WI", "WY",
        };

        // Credit reduction states by year (stand-in values); every other jurisdiction has 0.
        private static readonly SortedDictionary<int, Dictionary<string, decimal>> ReductionsByYear =
            new SortedDictionary<int, Dictionary<string, decimal>>
            {
                { 2022, new Dictionary<string, decimal> { { "CA", 0.003m }, { "NY", 0.003m }, { "VI", 0.033m } } },
                { 2023, new Dictionary<string, decimal> { { "CA", 0.006m }, { "NY", 0.006m }, { "VI", 0.036m } } },
                { 2024, new Dictionary<string, decimal> { { "CA", 0.009m }, { "VI", 0.039m } } },
                { 2025, new Dictionary<string, decimal> { { "CA", 0.012m }, { "VI", 0.042m } } },
                { 2026, new Dictionary<string, decimal> { { "CA", 0.015m }, { "VI", 0.045m } } },
            };

        // The fields the editor page always shows, in this order (others found in the data follow).
        private static readonly string[] CompanyFields = { "CompanyName", "EIN", "cAddress1", "cCity", "cState", "cZip" };
        private static readonly string[] Fields941 =
        {
            "Total941Employees", "Total941Wages", "Total941IncomeTaxWithheld", "TaxableSocialSecurityWages",
            "TaxableSocialSecurityTips", "TaxableMedicareWagesTips", "TaxOnUnreportedTips",
            "IncomeTaxWithheldAdjustment", "SickPayAdjustment", "FractionOfCentsAdjustment", "OtherAdjustment",
            "AdvancedEICPayments", "Total941Deposits", "MonthlyDepositorIndicator", "SemiweeklyDepositorIndicator",
            "FirstMonthLiability", "SecondMonthLiability", "ThirdMonthLiability",
        };
        private static readonly string[] Fields940 =
        {
            "TotalPayments", "ExemptPayments", "PaymentsMoreThan7000", "FUTATaxAllIncrease", "FUTATaxSomeIncrease",
            "QuarterFUTALiability1", "QuarterFUTALiability2", "QuarterFUTALiability3", "QuarterFUTALiability4",
            "TotalDeposits",
        };
        private static readonly string[] ReductionFields = { "FutaTaxableWages", "ReductionRate", "CreditReduction" };

        private class Snapshot
        {
            public int ID;
            public int ParentID;
            public string CompanyID;
            public int FormID;
            public DateTime RepDate;
            public byte[] Uploaded;
            public XmlDocument Data;
            public string EFileID;
            public int ContactID;
            public DateTime Filed;

            public string FormName { get { return FormID == Form940 ? "940" : "941"; } }
            public string InfoTable { get { return FormID == Form940 ? "Company940Info" : "Company941Info"; } }
        }

        private readonly object gate = new object();
        private readonly GSService gsService;
        private readonly Dictionary<int, Snapshot> snapshots = new Dictionary<int, Snapshot>();
        // Name control codes set through UpdateBusinessNameControlCodes: "<parentID>|<companyID>|<data CompanyID>".
        private readonly Dictionary<string, string> nameControls = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private int lastSnapshotID = 1000;
        private int lastEFileNumber = 500000;

        public Form94xWebService(GSService gsService)
        {
            this.gsService = gsService;
        }

        // ---- SOAP operations -------------------------------------------------------------------------

        public int GetExistingFilingSnapshotID(string key, int parentID, string companyID, int formID, DateTime repDate)
        {
            lock (gate)
            {
                Snapshot latest = Latest(parentID, companyID, formID, repDate);
                return latest == null ? 0 : latest.ID;
            }
        }

        public int UploadFilingSnapshotData(string key, int parentID, string companyID, int formID, DateTime repDate, byte[] dataset)
        {
            if (formID != Form941 && formID != Form940)
            {
                throw new Exception("Unknown form id " + formID + " (12 is the 941, 5 the 940).");
            }
            if (dataset == null || dataset.Length == 0)
            {
                throw new Exception("The filing data is empty.");
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                using (MemoryStream input = new MemoryStream(Inflate(dataset)))
                {
                    doc.Load(input);
                }
            }
            catch (XmlException ex)
            {
                throw new Exception("The filing data is not an XML data set: " + ex.Message);
            }
            if (doc.DocumentElement == null || doc.DocumentElement.Name != "NewDataSet")
            {
                throw new Exception("The filing data is not a data set export (no NewDataSet).");
            }
            lock (gate)
            {
                Snapshot s = new Snapshot();
                s.ID = ++lastSnapshotID;
                s.ParentID = parentID;
                s.CompanyID = companyID ?? "";
                s.FormID = formID;
                s.RepDate = repDate.Date;
                s.Uploaded = dataset;
                s.Data = doc;
                foreach (XmlElement company in Companies(s))
                {
                    string code;
                    if (nameControls.TryGetValue(NameControlKey(s, CompanyKey(company)), out code))
                    {
                        SetValue(company, "BusinessNameControlCode", code, "Contact");
                    }
                }
                snapshots[s.ID] = s;
                return s.ID;
            }
        }

        public ValidationResult ValidateFilingSnapshot(string key, int snapshotID, int parentID, string companyID,
            int strictMode, int formID, DateTime repDate)
        {
            lock (gate)
            {
                Snapshot s;
                string problem = Find(snapshotID, parentID, companyID, formID, repDate, out s);
                if (problem != null)
                {
                    ValidationResult none = new ValidationResult();
                    none.Errors = new[] { Error(companyID, null, "", "SNAPSHOT", problem) };
                    none.Totals = new EFPTotal[0];
                    return none;
                }
                return Validate(s, strictMode != 0);
            }
        }

        public StateReductionRate[] GetReductionRates(string key, DateTime repDate)
        {
            Dictionary<string, decimal> rates = RatesFor(repDate.Year);
            List<StateReductionRate> table = new List<StateReductionRate>();
            foreach (string state in Jurisdictions)
            {
                StateReductionRate rate = new StateReductionRate();
                rate.State = state;
                rate.ReductionRate = rates.ContainsKey(state) ? rates[state] : 0m;
                table.Add(rate);
            }
            return table.ToArray();
        }

        public UpdatedBusinessNameControlCode[] GetBusinessNameControlCodesToUpdate(string key, int snapshotID,
            int parentID, string companyID, int formID, DateTime repDate)
        {
            lock (gate)
            {
                Snapshot s = Get(snapshotID, parentID, companyID, formID, repDate);
                List<UpdatedBusinessNameControlCode> codes = new List<UpdatedBusinessNameControlCode>();
                foreach (XmlElement company in FilingCompanies(s))
                {
                    UpdatedBusinessNameControlCode code = new UpdatedBusinessNameControlCode();
                    code.CompanyID = CompanyKey(company);
                    code.CompanyName = Value(company, "CompanyName") ?? "";
                    code.BusinessNameControlCode = NameControlOf(s, company);
                    codes.Add(code);
                }
                return codes.ToArray();
            }
        }

        public void UpdateBusinessNameControlCodes(string key, int snapshotID, int parentID, string companyID,
            int formID, DateTime repDate, UpdatedBusinessNameControlCode[] codes)
        {
            lock (gate)
            {
                Snapshot s = Get(snapshotID, parentID, companyID, formID, repDate);
                if (codes == null)
                {
                    return;
                }
                // Check them all before changing any.
                List<KeyValuePair<XmlElement, string>> changes = new List<KeyValuePair<XmlElement, string>>();
                foreach (UpdatedBusinessNameControlCode code in codes)
                {
                    if (code == null)
                    {
                        continue;
                    }
                    XmlElement company = FindCompany(s, code.CompanyID);
                    if (company == null)
                    {
                        throw new Exception("Company " + code.CompanyID + " is not in filing snapshot " + s.ID + ".");
                    }
                    string value = (code.BusinessNameControlCode ?? "").Trim().ToUpperInvariant();
                    if (!IsNameControl(value))
                    {
                        throw new Exception("The name control code '" + code.BusinessNameControlCode + "' for "
                            + (code.CompanyName ?? code.CompanyID) + " must be 1 to 4 letters, digits, '&' or '-'.");
                    }
                    changes.Add(new KeyValuePair<XmlElement, string>(company, value));
                }
                foreach (KeyValuePair<XmlElement, string> change in changes)
                {
                    nameControls[NameControlKey(s, CompanyKey(change.Key))] = change.Value;
                    SetValue(change.Key, "BusinessNameControlCode", change.Value, "Contact");
                }
            }
        }

        public string BuildAndSubmitFilingSnapshot2(string key, int snapshotID, int parentID, string companyID,
            int contactID, int formID, DateTime repDate)
        {
            Snapshot s;
            byte[] returnFile;
            string companyName;
            lock (gate)
            {
                s = Get(snapshotID, parentID, companyID, formID, repDate);
                if (s.EFileID != null)
                {
                    return s.EFileID;
                }
                ValidationResult result = Validate(s, false);
                if (result.Errors.Length > 0)
                {
                    List<string> messages = new List<string>();
                    foreach (EFPError e in result.Errors)
                    {
                        messages.Add(e.Message + ".");
                    }
                    throw new Exception("Filing snapshot " + s.ID + " has errors and was not submitted: "
                        + string.Join(" ", messages.ToArray()));
                }
                s.EFileID = "EFP" + (++lastEFileNumber).ToString(Inv);
                s.ContactID = contactID;
                s.Filed = DateTime.Now;
                returnFile = BuildReturn(s, result.Totals);
                List<XmlElement> filing = FilingCompanies(s);
                companyName = filing.Count > 0 ? Value(filing[0], "CompanyName") ?? CompanyKey(filing[0]) : s.CompanyID;
            }
            if (gsService != null)
            {
                EFileInfo einfo = new EFileInfo();
                einfo.CompanyID = s.ParentID;
                einfo.CompanyName = companyName;
                einfo.ContactName = "CRM contact " + contactID.ToString(Inv);
                einfo.TaxType = "94X";
                einfo.SubType = s.FormName;
                einfo.ReportingPeriod = s.RepDate;
                einfo.EFileID = s.EFileID;
                einfo.ReturnFile = returnFile;
                einfo.GSFFile = s.Uploaded;
                gsService.StoreEFileSubmission3(key, einfo, companyName);
            }
            return s.EFileID;
        }

        // ---- Validation and totals -------------------------------------------------------------------

        private ValidationResult Validate(Snapshot s, bool strict)
        {
            List<EFPError> errors = new List<EFPError>();
            List<EFPTotal> totals = new List<EFPTotal>();
            List<XmlElement> filing = new List<XmlElement>();
            foreach (XmlElement company in Companies(s))
            {
                if (Info(s, company) != null)
                {
                    filing.Add(company);
                }
            }
            if (filing.Count == 0)
            {
                errors.Add(Error(s.CompanyID, null, s.InfoTable, "NO-" + s.FormName,
                    "There is no Form " + s.FormName + " information (" + s.InfoTable + ") for any company in this filing."));
            }
            foreach (XmlElement company in filing)
            {
                Checker c = new Checker(CompanyKey(company), Value(company, "CompanyName"), errors);
                string ein = Value(company, "EIN");
                if (string.IsNullOrEmpty(ein))
                {
                    c.Error("EIN", "EIN-MISSING", "The company's EIN (Employer Identification Number) is missing.");
                }
                else if (ein.Replace("-", "").Length != 9 || !AllDigits(ein.Replace("-", "")))
                {
                    c.Error("EIN", "EIN-INVALID", "The company's EIN '" + ein + "' must have 9 digits.");
                }
                if (strict)
                {
                    foreach (string field in CompanyFields)
                    {
                        if (field != "EIN" && string.IsNullOrEmpty(Value(company, field)))
                        {
                            c.Error(field, "MISSING-" + field, "The company's " + field + " is missing.");
                        }
                    }
                    if (!IsNameControl(NameControlOf(s, company, false)))
                    {
                        c.Error("BusinessNameControlCode", "NCC-MISSING", "The company has no business name control code.");
                    }
                }
                string prefix = "[" + c.Name.Replace('[', '(').Replace(']', ')') + "] ";
                if (s.FormID == Form940)
                {
                    Totals940(s, company, c, strict, prefix, totals);
                }
                else
                {
                    Totals941(s, company, c, strict, prefix, totals);
                }
            }
            ValidationResult result = new ValidationResult();
            result.Errors = errors.ToArray();
            result.Totals = totals.ToArray();
            return result;
        }

        private void Totals941(Snapshot s, XmlElement company, Checker c, bool strict, string prefix, List<EFPTotal> totals)
        {
            XmlElement info = Info(s, company);
            decimal ssRate = s.RepDate.Year == 2011 || s.RepDate.Year == 2012 ? 0.104m : 0.124m;
            const decimal medicareRate = 0.029m;

            int employees = (int)Math.Round(c.Amount(info, "Total941Employees"));
            decimal wages = c.Amount(info, "Total941Wages");
            decimal withheld = c.Amount(info, "Total941IncomeTaxWithheld");
            decimal ssTax = Cents((c.Amount(info, "TaxableSocialSecurityWages") + c.Amount(info, "TaxableSocialSecurityTips")) * ssRate);
            decimal medicareTax = Cents(c.Amount(info, "TaxableMedicareWagesTips") * medicareRate);
            decimal beforeAdjustments = withheld + ssTax + medicareTax + c.Amount(info, "TaxOnUnreportedTips");
            decimal adjustments = c.Amount(info, "IncomeTaxWithheldAdjustment") + c.Amount(info, "SickPayAdjustment")
                + c.Amount(info, "FractionOfCentsAdjustment") + c.Amount(info, "OtherAdjustment");
            decimal totalTaxes = beforeAdjustments + adjustments - c.Amount(info, "AdvancedEICPayments");
            decimal deposits = c.Amount(info, "Total941Deposits");

            bool anyMonth = false;
            decimal months = 0m;
            foreach (string field in new[] { "FirstMonthLiability", "SecondMonthLiability", "ThirdMonthLiability" })
            {
                anyMonth |= !string.IsNullOrEmpty(Value(info, field));
                months += c.Amount(info, field);
            }
            decimal daily = 0m;
            bool anyDaily = false;
            foreach (XmlElement entry in info.SelectNodes("ScheduleB/DailyTaxLiability"))
            {
                anyDaily = true;
                daily += c.Amount(entry, null);
            }
            decimal quarterLiability = anyMonth ? months : totalTaxes;
            if ((anyDaily || IsTrue(Value(info, "SemiweeklyDepositorIndicator"))) && Math.Abs(daily - quarterLiability) >= 0.005m)
            {
                c.Error("DailyTaxLiability", "SCHEDULEB-TOTAL", "The Schedule B daily tax liabilities add up to "
                    + Money(daily) + ", but the quarter's total tax liability ("
                    + (anyMonth ? "FirstMonthLiability + SecondMonthLiability + ThirdMonthLiability" : "total taxes after adjustments")
                    + ") is " + Money(quarterLiability) + ".");
            }
            if (strict && IsTrue(Value(info, "MonthlyDepositorIndicator")) && Math.Abs(months - totalTaxes) >= 0.005m)
            {
                c.Error("FirstMonthLiability", "MONTHS-TOTAL", "The three month liabilities add up to " + Money(months)
                    + ", but the total taxes after adjustments are " + Money(totalTaxes) + ".");
            }

            totals.Add(Total(prefix + "Number of Employees", employees));
            totals.Add(Total(prefix + "Total Wages", wages));
            totals.Add(Total(prefix + "Federal Income Tax Withheld", withheld));
            totals.Add(Total(prefix + "Social Security Tax", ssTax));
            totals.Add(Total(prefix + "Medicare Tax", medicareTax));
            totals.Add(Total(prefix + "Total Taxes", totalTaxes));
            totals.Add(Total(prefix + "Total Deposits", deposits));
            totals.Add(Total(prefix + "Balance Due", Math.Max(totalTaxes - deposits, 0m)));
            totals.Add(Total(prefix + "Overpayment", Math.Max(deposits - totalTaxes, 0m)));
        }

        private void Totals940(Snapshot s, XmlElement company, Checker c, bool strict, string prefix, List<EFPTotal> totals)
        {
            XmlElement info = Info(s, company);
            Dictionary<string, decimal> rates = RatesFor(s.RepDate.Year);

            decimal payments = c.Amount(info, "TotalPayments");
            decimal exempt = c.Amount(info, "ExemptPayments");
            decimal over7000 = c.Amount(info, "PaymentsMoreThan7000");
            decimal taxable = Math.Max(payments - exempt - over7000, 0m);
            decimal futaTax = Cents(taxable * 0.006m);
            decimal adjustments = c.Amount(info, "FUTATaxAllIncrease") + c.Amount(info, "FUTATaxSomeIncrease");

            decimal creditReduction = 0m;
            HashSet<string> statesListed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (XmlElement row in info.SelectNodes("Company940StateCreditReductions/Company940StateCreditReduction"))
            {
                string state = (row.GetAttribute("State") ?? "").Trim().ToUpperInvariant();
                statesListed.Add(state);
                decimal wages = c.Amount(row, "FutaTaxableWages");
                decimal rate = c.Amount(row, "ReductionRate");
                decimal amount = c.Amount(row, "CreditReduction");
                decimal expectedRate = rates.ContainsKey(state) ? rates[state] : 0m;
                if (rate != expectedRate)
                {
                    c.Error("ReductionRate", "CR-RATE", "The credit reduction rate for " + state + " in "
                        + s.RepDate.Year.ToString(Inv) + " is " + expectedRate.ToString(Inv) + ", not "
                        + rate.ToString(Inv) + ".");
                }
                else if (Math.Abs(amount - Cents(wages * expectedRate)) > 0.01m)
                {
                    c.Error("CreditReduction", "CR-AMOUNT", "The credit reduction for " + state + " should be "
                        + Money(Cents(wages * expectedRate)) + " (" + Money(wages) + " x " + expectedRate.ToString(Inv)
                        + "), not " + Money(amount) + ".");
                }
                creditReduction += Cents(amount);
            }
            string ownState = (Value(company, "cState") ?? "").Trim().ToUpperInvariant();
            if (ownState.Length > 0 && rates.ContainsKey(ownState) && rates[ownState] > 0m && !statesListed.Contains(ownState))
            {
                c.Error("Company940StateCreditReductions", "CR-MISSING", ownState + " is a credit reduction state for "
                    + s.RepDate.Year.ToString(Inv) + " (rate " + rates[ownState].ToString(Inv)
                    + "), but there is no state credit reduction line for it.");
            }

            decimal totalFuta = futaTax + adjustments + creditReduction;
            decimal deposits = c.Amount(info, "TotalDeposits");
            if (strict && totalFuta > 500m)
            {
                decimal quarters = c.Amount(info, "QuarterFUTALiability1") + c.Amount(info, "QuarterFUTALiability2")
                    + c.Amount(info, "QuarterFUTALiability3") + c.Amount(info, "QuarterFUTALiability4");
                if (Math.Abs(quarters - totalFuta) >= 0.005m)
                {
                    c.Error("QuarterFUTALiability1", "QUARTERS-TOTAL", "The four quarter liabilities add up to "
                        + Money(quarters) + ", but the total FUTA tax is " + Money(totalFuta) + ".");
                }
            }

            totals.Add(Total(prefix + "Total Payments", payments));
            totals.Add(Total(prefix + "Exempt Payments", exempt));
            totals.Add(Total(prefix + "Payments Over $7,000", over7000));
            totals.Add(Total(prefix + "FUTA Taxable Wages", taxable));
            totals.Add(Total(prefix + "FUTA Tax Before Adjustments", futaTax));
            totals.Add(Total(prefix + "Credit Reduction", creditReduction));
            totals.Add(Total(prefix + "Total FUTA Tax", totalFuta));
            totals.Add(Total(prefix + "Total Deposits", deposits));
            totals.Add(Total(prefix + "Balance Due", Math.Max(totalFuta - deposits, 0m)));
            totals.Add(Total(prefix + "Overpayment", Math.Max(deposits - totalFuta, 0m)));
        }

        // Reads amounts of one company and records an error for each value that is not a number.
        private class Checker
        {
            public readonly string CompanyID;
            public readonly string Name;
            private readonly List<EFPError> errors;

            public Checker(string companyID, string companyName, List<EFPError> errors)
            {
                CompanyID = companyID;
                Name = string.IsNullOrEmpty(companyName) ? companyID : companyName;
                this.errors = errors;
            }

            public void Error(string column, string code, string message)
            {
                errors.Add(Form94xWebService.Error(CompanyID, Name, column, code, message));
            }

            // field null: the element's own Value.
            public decimal Amount(XmlElement parent, string field)
            {
                string text = field == null ? parent.GetAttribute("Value") : Value(parent, field);
                if (string.IsNullOrEmpty(text))
                {
                    return 0m;
                }
                decimal amount;
                if (!TryAmount(text, out amount))
                {
                    string what = field ?? parent.Name + " of day " + parent.GetAttribute("Day");
                    Error(field ?? parent.Name, "NOT-A-NUMBER", "The " + what + " value '" + text + "' is not a number.");
                    return 0m;
                }
                return amount;
            }
        }

        private static EFPError Error(string companyID, string who, string column, string code, string message)
        {
            EFPError e = new EFPError();
            e.CompanyID = companyID ?? "";
            e.EmployeeID = "";
            e.DataColumn = column ?? "";
            e.Severity = EFPErrorSeverity.Error;
            e.ErrorType = EFPErrorType.Other;
            e.Message = message.TrimEnd('.'); // the program's message list adds the full stop
            e.ErrorCode = code;
            e.FriendlyWho = who ?? companyID ?? "";
            return e;
        }

        private static EFPTotal Total(string name, object value)
        {
            EFPTotal t = new EFPTotal();
            t.TotalName = name;
            t.Value = value;
            return t;
        }

        private static byte[] BuildReturn(Snapshot s, EFPTotal[] totals)
        {
            MemoryStream output = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (XmlWriter w = XmlWriter.Create(output, settings))
            {
                w.WriteStartElement("Return94x");
                w.WriteAttributeString("Form", s.FormName);
                w.WriteAttributeString("PeriodEnd", s.RepDate.ToString("yyyy-MM-dd", Inv));
                w.WriteAttributeString("SnapshotID", s.ID.ToString(Inv));
                w.WriteAttributeString("EFileID", s.EFileID);
                w.WriteAttributeString("ContactID", s.ContactID.ToString(Inv));
                foreach (XmlElement company in FilingCompanies(s))
                {
                    string name = Value(company, "CompanyName");
                    name = string.IsNullOrEmpty(name) ? CompanyKey(company) : name;
                    w.WriteStartElement("Employer");
                    w.WriteAttributeString("CompanyID", CompanyKey(company));
                    w.WriteAttributeString("Name", name);
                    w.WriteAttributeString("EIN", Value(company, "EIN") ?? "");
                    w.WriteAttributeString("NameControl", NameControlOfStatic(company));
                    string prefix = "[" + name.Replace('[', '(').Replace(']', ')') + "] ";
                    foreach (EFPTotal t in totals)
                    {
                        if (t.TotalName.StartsWith(prefix, StringComparison.Ordinal))
                        {
                            w.WriteStartElement("Total");
                            w.WriteAttributeString("Name", t.TotalName.Substring(prefix.Length));
                            w.WriteAttributeString("Value", Convert.ToString(t.Value, Inv));
                            w.WriteEndElement();
                        }
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            return output.ToArray();
        }

        // ---- Name control codes ------------------------------------------------------------------------

        // IRS business name control: a leading "The " is dropped; letters and digits; the first four, upper case.
        internal static string DeriveNameControl(string name)
        {
            string text = (name ?? "").Trim();
            if (text.StartsWith("The ", StringComparison.OrdinalIgnoreCase) && text.Substring(4).Trim().Length > 0)
            {
                text = text.Substring(4);
            }
            StringBuilder code = new StringBuilder();
            foreach (char ch in text.ToUpperInvariant())
            {
                if (code.Length == 4)
                {
                    break;
                }
                if ((ch >= 'A' && ch <= 'Z') || (ch >= '0' && ch <= '9'))
                {
                    code.Append(ch);
                }
            }
            return code.ToString();
        }

        private static bool IsNameControl(string code)
        {
            if (string.IsNullOrEmpty(code) || code.Length > 4 || code == "FAKE")
            {
                return false;
            }
            foreach (char ch in code)
            {
                if (!((ch >= 'A' && ch <= 'Z') || (ch >= '0' && ch <= '9') || ch == '&' || ch == '-'))
                {
                    return false;
                }
            }
            return true;
        }

        private string NameControlOf(Snapshot s, XmlElement company)
        {
            return NameControlOf(s, company, true);
        }

        // The remembered code, else the one in the data (the client sends "FAKE" there), else (derive) the
        // one made from the business name.
        private string NameControlOf(Snapshot s, XmlElement company, bool derive)
        {
            string code;
            if (nameControls.TryGetValue(NameControlKey(s, CompanyKey(company)), out code))
            {
                return code;
            }
            code = (Value(company, "BusinessNameControlCode") ?? "").Trim().ToUpperInvariant();
            if (IsNameControl(code))
            {
                return code;
            }
            return derive ? DeriveNameControl(Value(company, "CompanyName")) : "";
        }

        private static string NameControlOfStatic(XmlElement company)
        {
            string code = (Value(company, "BusinessNameControlCode") ?? "").Trim().ToUpperInvariant();
            return IsNameControl(code) ? code : DeriveNameControl(Value(company, "CompanyName"));
        }

        private static string NameControlKey(Snapshot s, string dataCompanyID)
        {
            return s.ParentID.ToString(Inv) + "|" + s.CompanyID + "|" + dataCompanyID;
        }

        // ---- The editor page ---------------------------------------------------------------------------

        // GET: the form; POST: store the edits and redirect to R.
        internal void HandlePage(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                HttpListenerRequest request = context.Request;
                string path = request.Url.AbsolutePath.ToLowerInvariant();
                int formID = path.EndsWith("/form941editor.aspx") ? Form941 : path.EndsWith("/form940editor.aspx") ? Form940 : 0;
                string rawUrl = request.RawUrl ?? "";
                int q = rawUrl.IndexOf('?');
                NameValueCollection query = ParseQuery(q < 0 ? "" : rawUrl.Substring(q + 1));
                if (formID == 0)
                {
                    Send(response, 404, Page("Not Found", "<p>There is no page " + Html(path) + ".</p>"));
                    return;
                }
                int snapshotID;
                int.TryParse(query["S"], NumberStyles.Integer, Inv, out snapshotID);
                string page;
                lock (gate)
                {
                    Snapshot s;
                    if (!snapshots.TryGetValue(snapshotID, out s) || s.FormID != formID)
                    {
                        Send(response, 404, Page("Not Found", "<p>There is no Form " + (formID == Form940 ? "940" : "941")
                            + " filing snapshot " + Html(query["S"] ?? "") + ".</p>"));
                        return;
                    }
                    if (!Authorized(s, query["C"], query["W"]))
                    {
                        Send(response, 403, Page("Not Allowed", "<p>The company or web token of this link is not valid for this filing.</p>"));
                        return;
                    }
                    if (request.HttpMethod == "POST")
                    {
                        string body;
                        using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                        {
                            body = reader.ReadToEnd();
                        }
                        Apply(s, ParseQuery(body));
                        string back = query["R"];
                        Uri target;
                        if (!string.IsNullOrEmpty(back) && Uri.TryCreate(back, UriKind.Absolute, out target))
                        {
                            response.RedirectLocation = target.AbsoluteUri;
                            Send(response, 302, Page("Saved", "<p>Your changes were saved. <a href=\"" + Html(target.AbsoluteUri) + "\">Continue</a></p>"));
                            return;
                        }
                        page = Page("Saved", "<p>Your changes were saved.</p>");
                    }
                    else
                    {
                        page = EditorPage(s, rawUrl);
                    }
                }
                Send(response, 200, page);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try
                {
                    Send(response, 500, Page("Error", "<p>" + Html(ex.Message) + "</p>"));
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                response.Close();
            }
        }

        private static bool Authorized(Snapshot s, string companyToken, string webToken)
        {
            try
            {
                return Decrypt(companyToken) == s.ParentID.ToString(Inv) && Decrypt(webToken) == WebToken;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private string EditorPage(Snapshot s, string action)
        {
            StringBuilder b = new StringBuilder();
            b.Append("<h1>Form ").Append(s.FormName).Append(" for the period ending ")
                .Append(s.RepDate.ToString("MM/dd/yyyy", Inv)).Append("</h1>\n");
            b.Append("<form method=\"post\" action=\"").Append(Html(action)).Append("\">\n");
            int n = 0;
            foreach (XmlElement company in FilingCompanies(s))
            {
                string id = CompanyKey(company);
                XmlElement info = Info(s, company);
                b.Append("<fieldset><legend>").Append(Html((Value(company, "CompanyName") ?? id) + " (" + id + ")"))
                    .Append("</legend>\n<table>\n");
                foreach (string field in CompanyFields)
                {
                    Input(b, ref n, id + "|Company|" + field, field, Value(company, field));
                }
                List<string> fields = new List<string>(s.FormID == Form940 ? Fields940 : Fields941);
                foreach (XmlNode child in info.ChildNodes)
                {
                    XmlElement e = child as XmlElement;
                    if (e != null && e.HasAttribute("Value") && !fields.Contains(e.Name))
                    {
                        fields.Add(e.Name);
                    }
                }
                foreach (string field in fields)
                {
                    Input(b, ref n, id + "|" + s.InfoTable + "|" + field, field, Value(info, field));
                }
                foreach (XmlElement month in info.SelectNodes("ScheduleB"))
                {
                    foreach (XmlElement day in month.SelectNodes("DailyTaxLiability"))
                    {
                        Input(b, ref n, id + "|ScheduleB" + month.GetAttribute("Month") + "|" + day.GetAttribute("Day"),
                            "Schedule B month " + month.GetAttribute("Month") + " day " + day.GetAttribute("Day"),
                            day.GetAttribute("Value"));
                    }
                }
                foreach (XmlElement row in info.SelectNodes("Company940StateCreditReductions/Company940StateCreditReduction"))
                {
                    string state = row.GetAttribute("State");
                    foreach (string field in ReductionFields)
                    {
                        Input(b, ref n, id + "|CreditReduction." + state + "|" + field, state + " " + field, Value(row, field));
                    }
                }
                b.Append("</table></fieldset>\n");
            }
            b.Append("<p><input type=\"submit\" name=\"Save\" value=\"Save\"></p>\n</form>\n");
            return Page("Form " + s.FormName + " Editor", b.ToString());
        }

        private static void Input(StringBuilder b, ref int n, string name, string label, string value)
        {
            n++;
            b.Append("<tr><td><label for=\"f").Append(n).Append("\">").Append(Html(label)).Append("</label></td>")
                .Append("<td><input type=\"text\" id=\"f").Append(n).Append("\" name=\"").Append(Html(name))
                .Append("\" value=\"").Append(Html(value ?? "")).Append("\"></td></tr>\n");
        }

        // Stores posted fields "<CompanyID>|<section>|<field>" into the snapshot.
        private void Apply(Snapshot s, NameValueCollection form)
        {
            foreach (string name in form.AllKeys)
            {
                if (name == null)
                {
                    continue;
                }
                int last = name.LastIndexOf('|');
                int middle = last > 0 ? name.LastIndexOf('|', last - 1) : -1;
                if (middle <= 0)
                {
                    continue;
                }
                XmlElement company = FindCompany(s, name.Substring(0, middle));
                if (company == null)
                {
                    continue;
                }
                string section = name.Substring(middle + 1, last - middle - 1);
                string field = name.Substring(last + 1);
                string value = (form[name] ?? "").Trim();
                XmlElement info = Info(s, company);
                if (section == "Company")
                {
                    SetValue(company, field, value, "Contact");
                }
                else if (section == s.InfoTable && info != null)
                {
                    SetValue(info, field, value, s.FormID == Form940 ? "Company940StateCreditReductions" : "ScheduleB");
                }
                else if (section.StartsWith("ScheduleB") && info != null && s.FormID == Form941)
                {
                    SetDaily(info, section.Substring("ScheduleB".Length), field, value);
                }
                else if (section.StartsWith("CreditReduction.") && info != null && s.FormID == Form940)
                {
                    XmlElement row = info.SelectSingleNode("Company940StateCreditReductions/Company940StateCreditReduction[@State="
                        + XPathLiteral(section.Substring("CreditReduction.".Length)) + "]") as XmlElement;
                    if (row != null)
                    {
                        SetValue(row, field, value, null);
                    }
                }
            }
        }

        private static void SetDaily(XmlElement info, string month, string day, string value)
        {
            XmlElement schedule = info.SelectSingleNode("ScheduleB[@Month=" + XPathLiteral(month) + "]") as XmlElement;
            if (schedule == null)
            {
                if (value.Length == 0)
                {
                    return;
                }
                schedule = info.OwnerDocument.CreateElement("ScheduleB");
                schedule.SetAttribute("Month", month);
                info.AppendChild(schedule);
            }
            XmlElement entry = schedule.SelectSingleNode("DailyTaxLiability[@Day=" + XPathLiteral(day) + "]") as XmlElement;
            if (value.Length == 0)
            {
                if (entry != null)
                {
                    schedule.RemoveChild(entry);
                }
                return;
            }
            if (entry == null)
            {
                entry = info.OwnerDocument.CreateElement("DailyTaxLiability");
                entry.SetAttribute("Day", day);
                schedule.AppendChild(entry);
            }
            entry.SetAttribute("Value", value);
        }

        // ---- Snapshot data helpers ---------------------------------------------------------------------

        private Snapshot Latest(int parentID, string companyID, int formID, DateTime repDate)
        {
            Snapshot latest = null;
            foreach (Snapshot s in snapshots.Values)
            {
                if (Matches(s, parentID, companyID, formID, repDate) && (latest == null || s.ID > latest.ID))
                {
                    latest = s;
                }
            }
            return latest;
        }

        private static bool Matches(Snapshot s, int parentID, string companyID, int formID, DateTime repDate)
        {
            return s.ParentID == parentID && s.CompanyID == (companyID ?? "") && s.FormID == formID && s.RepDate == repDate.Date;
        }

        // null when the snapshot exists and belongs to these filer, company, form and period; else why not.
        private string Find(int snapshotID, int parentID, string companyID, int formID, DateTime repDate, out Snapshot s)
        {
            if (!snapshots.TryGetValue(snapshotID, out s))
            {
                return "There is no filing snapshot " + snapshotID + " on the server; the " + (formID == Form940 ? "940" : "941")
                    + " data was not uploaded.";
            }
            if (!Matches(s, parentID, companyID, formID, repDate))
            {
                return "Filing snapshot " + snapshotID + " belongs to another company, form or period.";
            }
            return null;
        }

        private Snapshot Get(int snapshotID, int parentID, string companyID, int formID, DateTime repDate)
        {
            Snapshot s;
            string problem = Find(snapshotID, parentID, companyID, formID, repDate, out s);
            if (problem != null)
            {
                throw new Exception(problem);
            }
            return s;
        }

        private static List<XmlElement> Companies(Snapshot s)
        {
            List<XmlElement> companies = new List<XmlElement>();
            foreach (XmlElement company in s.Data.DocumentElement.SelectNodes("Company"))
            {
                companies.Add(company);
            }
            return companies;
        }

        // The companies that have the form's table; all of them when none has.
        private static List<XmlElement> FilingCompanies(Snapshot s)
        {
            List<XmlElement> all = Companies(s);
            List<XmlElement> filing = all.FindAll(c => Info(s, c) != null);
            return filing.Count > 0 ? filing : all;
        }

        private static XmlElement Info(Snapshot s, XmlElement company)
        {
            return company.SelectSingleNode(s.InfoTable) as XmlElement;
        }

        private static XmlElement FindCompany(Snapshot s, string companyID)
        {
            foreach (XmlElement company in Companies(s))
            {
                if (CompanyKey(company) == companyID)
                {
                    return company;
                }
            }
            return null;
        }

        private static string CompanyKey(XmlElement company)
        {
            return company.GetAttribute("CompanyID");
        }

        // The Value attribute of parent's first child element named field; null when there is none.
        private static string Value(XmlElement parent, string field)
        {
            XmlElement e = parent == null ? null : parent.SelectSingleNode(field) as XmlElement;
            return e == null ? null : e.GetAttribute("Value").Trim();
        }

        // Sets (or with an empty value removes) parent's <field Value=".."/>, a new one going before the
        // first child named before (the export's order), or last.
        private static void SetValue(XmlElement parent, string field, string value, string before)
        {
            try
            {
                XmlConvert.VerifyNCName(field);
            }
            catch (Exception)
            {
                return; // not an element name
            }
            XmlElement e = parent.SelectSingleNode(field) as XmlElement;
            if (string.IsNullOrEmpty(value))
            {
                if (e != null)
                {
                    parent.RemoveChild(e);
                }
                return;
            }
            if (e == null)
            {
                e = parent.OwnerDocument.CreateElement(field);
                XmlNode next = before == null ? null : parent.SelectSingleNode(before);
                if (next != null)
                {
                    parent.InsertBefore(e, next);
                }
                else
                {
                    parent.AppendChild(e);
                }
            }
            e.SetAttribute("Value", value);
        }

        private static Dictionary<string, decimal> RatesFor(int year)
        {
            Dictionary<string, decimal> rates = new Dictionary<string, decimal>();
            foreach (KeyValuePair<int, Dictionary<string, decimal>> entry in ReductionsByYear)
            {
                if (entry.Key <= year)
                {
                    rates = entry.Value;
                }
            }
            return rates;
        }

        // ---- Small helpers -----------------------------------------------------------------------------

        private static bool TryAmount(string text, out decimal amount)
        {
            string plain = text.Replace("$", "").Replace(",", "").Trim();
            return decimal.TryParse(plain, NumberStyles.Number, Inv, out amount);
        }

        private static decimal Cents(decimal amount)
        {
            return Math.Round(amount, 2, MidpointRounding.AwayFromZero);
        }

        private static string Money(decimal amount)
        {
            return amount.ToString("$#,##0.00;-$#,##0.00", Inv);
        }

        private static bool IsTrue(string value)
        {
            return value != null && (value.Equals("True", StringComparison.OrdinalIgnoreCase) || value == "1");
        }

        private static bool AllDigits(string text)
        {
            foreach (char ch in text)
            {
                if (ch < '0' || ch > '9')
                {
                    return false;
                }
            }
            return true;
        }

        private static string XPathLiteral(string text)
        {
            return text.IndexOf('\'') < 0 ? "'" + text + "'" : "\"" + text.Replace("\"", "") + "\"";
        }

        // gzip or zlib data is inflated; anything else is returned as it came.
        private static byte[] Inflate(byte[] data)
        {
            try
            {
                if (data.Length > 2 && data[0] == 0x1f && data[1] == 0x8b)
                {
                    return Copy(new GZipStream(new MemoryStream(data), CompressionMode.Decompress));
                }
                if (data.Length > 6 && (data[0] & 0x0F) == 8 && ((data[0] << 8) | data[1]) % 31 == 0)
                {
                    return Copy(new DeflateStream(new MemoryStream(data, 2, data.Length - 2), CompressionMode.Decompress));
                }
            }
            catch (InvalidDataException)
            {
            }
            return data;
        }

        private static byte[] Copy(Stream stream)
        {
            using (stream)
            using (MemoryStream output = new MemoryStream())
            {
                stream.CopyTo(output);
                return output.ToArray();
            }
        }

        // GoWebUtils.DecryptMessage: 3DES-ECB, key MD5(password) as K1 K2 K1, Base64; '+' may arrive as ' '.
        private static string Decrypt(string message)
        {
            byte[] data = Convert.FromBase64String((message ?? "").Replace(' ', '+'));
            byte[] hash;
            using (MD5 md5 = MD5.Create())
            {
                hash = md5.ComputeHash(Encoding.UTF8.GetBytes(MessageKey));
            }
            byte[] key = new byte[24];
            Buffer.BlockCopy(hash, 0, key, 0, 16);
            Buffer.BlockCopy(hash, 0, key, 16, 8);
            using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
            {
                des.Key = key;
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform decryptor = des.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }

        private static NameValueCollection ParseQuery(string text)
        {
            NameValueCollection values = new NameValueCollection();
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string name = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                string value = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
                values[name] = value;
            }
            return values;
        }

        private static string Html(string text)
        {
            return WebUtility.HtmlEncode(text ?? "");
        }

        private static string Page(string title, string body)
        {
            return "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + Html(title) + "</title></head>\n<body>\n"
                + body + "\n</body></html>\n";
        }

        private static void Send(HttpListenerResponse response, int status, string page)
        {
            byte[] body = Encoding.UTF8.GetBytes(page);
            response.StatusCode = status;
            response.ContentType = "text/html; charset=utf-8";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }
    }

    // The data classes, in the XML shape of the client proxy's (011 Form94xWebServiceSpace/Reference.cs).

    [XmlType(Namespace = Form94xWebService.Namespace)]
    public enum EFPErrorSeverity
    {
        Error,
        Warning,
    }

    [XmlType(Namespace = Form94xWebService.Namespace)]
    public enum EFPErrorType
    {
        Other,
    }

    [XmlType(Namespace = Form94xWebService.Namespace)]
    public class EFPError
    {
        public string CompanyID;
        public string EmployeeID;
        public string DataColumn;
        public EFPErrorSeverity Severity;
        public EFPErrorType ErrorType;
        public string Message;
        public string ErrorCode;
        public string FriendlyWho;
    }

    // Value is a decimal (amounts) or an int (counts); it goes with its xsi:type, as the client's object reads it.
    [XmlType(Namespace = Form94xWebService.Namespace)]
    public class EFPTotal
    {
        public string TotalName;
        public object Value;
    }

    [XmlType(Namespace = Form94xWebService.Namespace)]
    public class ValidationResult
    {
        public EFPError[] Errors;
        public EFPTotal[] Totals;
    }

    [XmlType(Namespace = Form94xWebService.Namespace)]
    public class StateReductionRate
    {
        public string State;
        public decimal ReductionRate;
    }

    [XmlType(Namespace = Form94xWebService.Namespace)]
    public class UpdatedBusinessNameControlCode
    {
        public string CompanyID;
        public string CompanyName;
        public string BusinessNameControlCode;
    }
}
