/*
 * Drives the SSN verification wizard from the main window as a user would, then checks the web
 * service's line of batches, its checks against SSA records and its invoices. It also covers the
 * helpers for time left and reports. The service logs each submission, cancellation and invoice as
 * tab-separated lines in ssnv.log, and each test reads only lines added after it was constructed.
 * The constructor shortens the wizard's static polling intervals and Dispose sets them back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Syvetix;
using Syvetix.Cosmos;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;
using Syvetix.StandAloneFiler.com.syvetix.www2;
using Syvetix.WizardControl;
using Syvetix.WizardPages;
using Xunit;

namespace FormsLite.Tests
{
  // The employees' SSN verification that the main window's Verify SSNs button starts (SSNVerify -> SSNGenResults
  // -> SSNDetResults), with the stand-in SSA of the stand-in GSService (stubs/Services/ssa/records.txt), driven as
  // a user would; then the rules of the service's line and checks that it rests on.
  public class SsnvTests : IDisposable
  {
    /// <summary>
    /// The key sent with every service call that needs one.
    /// </summary>
    private static readonly string Key = StandAloneFilerFactory.FactoryWebKey;
    private static readonly string Log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ssnv.log");
    /// <summary>
    /// xUnit builds a new instance for each test, so this length is taken afresh as each test
    /// begins.
    /// </summary>
    private readonly int logLength = LogLines().Length;

    public SsnvTests()
    {
      Logger.StartLoggingIfNot(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FormsLite.log"));
      // The page checks the batch every second instead of every 30 seconds.
      SSNVerify.FirstCheckSeconds = 1;
      SSNVerify.CheckSeconds = 1;
      SSNVerify.LastChecksSeconds = 1;
    }

    public void Dispose()
    {
      // Sets the intervals back to 5, 30 and 15 seconds when the test ends, since they are static
      // and shared by every test.
      SSNVerify.FirstCheckSeconds = 5;
      SSNVerify.CheckSeconds = 30;
      SSNVerify.LastChecksSeconds = 15;
    }

    private static string[] LogLines()
    {
      return File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];
    }

    // What the stand-in service logged since the test began.
    private string[] Logged(string what)
    {
      // Returns only lines added since construction that start with the event name and a tab.
      return LogLines().Skip(logLength).Where(l => l.StartsWith(what + "\t")).ToArray();
    }

    // The batches that the wizard sent (the registration's parent company id is 0), as "batch employee-ids".
    private string[] Sent()
    {
      // In a submitted line f[1] is the batch, f[2] the parent company id and f[4] the employee
      // ids; company 0 picks out the wizard's batches from those sent directly with other ids.
      return Logged("submitted").Select(l => l.Split('\t')).Where(f => f[2] == "0").Select(f => f[1] + " " + f[4]).ToArray();
    }

    private static string Day(int daysFromNow)
    {
      // Dates are written month first, as the data's other dates are.
      return DateTime.Today.AddDays(daysFromNow).ToString("MM/dd/yyyy");
    }

    // The staff: id, SSN, last and first name, birth date, gender, hire, termination and rehire date.
    // E1 and E6 match SSA's records; E2 left a year ago; E3's name is wrong and E5's SSN invalid (major
    // problems); E4's birth date and E7's gender are wrong (minor problems). E6 left and came back; E7 leaves
    // in a year. E3 and E4 were hired in the last 60 days.
    private static readonly string[][] Staff =
    {
      new[] { "E1", "111223333", "Doe", "Jane", "04/12/1985", "F", "03/01/2020", "", "" },
      new[] { "E2", "222334444", "Roe", "Rich", "07/30/1979", "M", "03/01/2018", Day(-365), "" },
      new[] { "E3", "333445555", "Smyth", "John", "01/15/1970", "M", Day(-30), "", "" },
      new[] { "E4", "444556666", "Garcia", "Maria", "11/04/1990", "F", Day(-10), "", "" },
      new[] { "E5", "666123456", "Lee", "Pat", "", "F", "01/10/2019", "", "" },
      new[] { "E6", "212345678", "Johnson", "Robert", "02/28/1965", "M", "01/05/2010", Day(-400), Day(-200) },
      new[] { "E7", "312456789", "Williams", "Linda", "09/09/1975", "M", "02/01/2021", Day(365), "" },
    };

    internal static string Data(string name, params string[][] staff)
    {
      // Starts from the shared payroll data so the W-2 filing exists; its E1 row is found and
      // overwritten by the first staff entry instead of duplicated.
      MagDataSet mds = PayrollDataTests.MakeData("C1", "E1", "50000.00");
      DataTable emps = mds.EmployeeInfoTable;
      foreach (string[] e in staff) {
        DataRow row = emps.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["EmployeeID"] == e[0]);
        if (row == null) {
          row = emps.NewRow();
          row["EmployeeID"] = e[0];
          row["CompanyID"] = "C1";
          emps.Rows.Add(row);
        }
        string[] columns = { "EmployeeID", "SSN", "LastName", "FirstName", "BirthDate", "Gender", "HireDate", "TerminationDate", "RehireDate" };
        for (int i = 1; i < columns.Length; i++) {
          // Empty fields are skipped, so blank staff values leave those columns unset on new rows.
          if (e[i].Length > 0) {
            row[columns[i]] = e[i];
          }
        }
      }
      return FilerTests.WriteData(mds, name);
    }

    // The main window with the data's W-2 filing listed, and the wizard that its Verify SSNs button opens.
    private static WizardControl OpenWizard(string data, out FormsWindow window)
    {
      // Lists the data as a user would and presses Verify SSNs; the wizard must be the one form
      // the window owns.
      window = FilerTests.ListAsAUser(data, "Federal W-2");
      FilerTests.Find<Button>(window, b => b.Text == "Verify SSNs").PerformClick();
      StandAloneFilerWizard wizard = window.OwnedForms.OfType<StandAloneFilerWizard>().Single();
      return wizard.Controls.OfType<WizardControl>().Single();
    }

    private static T Named<T>(Control page, string name) where T : Control
    {
      // Single throws if the name is missing or repeated, so a renamed control fails the test at
      // once.
      return WizardTests.All(page).OfType<T>().Single(c => c.Name == name);
    }

    // Chooses whose SSNs to verify and presses Verify.
    private static void StartVerifying(WizardPage page, string option, DateTime hiredAfter)
    {
      Named<ComboBox>(page, "cbVerifyOptions").SelectedItem = option;
      // The cutoff picker is set only for the hired-after option.
      if (option == "All Employees Hired After") {
        Named<DateTimePicker>(page, "dtVerifyCutoff").Value = hiredAfter;
      }
      Named<Button>(page, "bVerify").PerformClick();
    }

    private static bool WaitFor(Func<bool> done, int seconds)
    {
      DateTime until = DateTime.Now.AddSeconds(seconds);
      // Pumps window messages while waiting so the page's timers and events can run, then checks
      // the condition once more after the deadline.
      while (!done() && DateTime.Now < until) {
        Application.DoEvents();
        Thread.Sleep(50);
      }
      return done();
    }

    private static bool Finished(WizardPage page)
    {
      // The page shows this label when verification is over.
      return Named<Label>(page, "labVerComplete").Visible;
    }

    // The staff verified (all active employees), up to the results page.
    private static WizardControl VerifiedStaff(string name, Dialogs dialogs, out FormsWindow window)
    {
      // Waits up to 30 seconds for the active staff to be checked before moving to the results
      // page.
      WizardControl wc = OpenWizard(Data(name, Staff), out window);
      WizardPage page = wc.CurrentPage;
      StartVerifying(page, "All Active Employees", DateTime.Today);
      Assert.True(WaitFor(() => Finished(page), 30));
      wc.GoNext();
      Assert.IsType<SSNGenResults>(wc.CurrentPage);
      return wc;
    }

    internal static void Click(LinkLabel link)
    {
      // LinkLabel has no public way to raise LinkClicked, so the protected OnLinkClicked is
      // invoked by reflection with the control's first link.
      typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
    }

    // The employee rows (id and discrepancy) of a report that the wizard wrote in the filings' folder.
    private static string[] ReportRows(string title)
    {
      // Reports are written to the data folder as the title plus .xls, with the title on the first
      // line.
      string[] lines = File.ReadAllLines(Path.Combine(GeneralProperties.GSCDataDirectory, title + ".xls"));
      Assert.Equal(title, lines[0]);
      int header = Array.IndexOf(lines, "Employee ID\tSSN\tLast Name\tFirst Name\tBirth Date\tGender\tDiscrepancy");
      Assert.True(header > 0);
      // Each row after the header is reduced to its first and seventh fields, the employee id and
      // the discrepancy.
      return lines.Skip(header + 1).Select(l => l.Split('\t')).Select(f => f[0] + " " + f[6]).ToArray();
    }

    private static WSBriefTypicaEmployee Emp(string id, string ssn, string last, string first, string birth, bool male)
    {
      WSBriefTypicaEmployee e = new WSBriefTypicaEmployee();
      e.EmployeeID = id;
      e.SSN = ssn;
      e.LastName = last;
      e.FirstName = first;
      // An empty birth date is sent as DateTime.MinValue.
      e.BirthDate = birth.Length > 0 ? DateTime.Parse(birth) : DateTime.MinValue;
      e.IsMale = male;
      return e;
    }

    // Another company's batch of count employees (all in SSA's records), which takes the line first.
    private static int OtherBatch(int count)
    {
      // Company 999 keeps this batch out of Sent(), which takes only company 0.
      WSBriefTypicaEmployee[] emps = Enumerable.Range(1, count).Select(i => Emp("B" + i, "412567890", "Brown", "Michael", "", true)).ToArray();
      return new GSService().SubmitSSNVBatch(999, Key, "987654321", emps);
    }

    private static int Completed(int batch)
    {
      // Returns how many of the batch's employees are done; a cancelled batch gives -1.
      return new GSService().SSNVBatchCompletedCount(batch);
    }

    [Fact]
    public void VerifyingAllActiveEmployeesWaitsInLineShowsProgressAndEndsWithTheCounts()
    {
      FormsWindow window;
      WizardControl wc = OpenWizard(Data("ssnvactive.xml", Staff), out window);
      SSNVerify page = Assert.IsType<SSNVerify>(wc.CurrentPage);
      // Next stays disabled until verification has finished.
      Assert.False(WizardTests.WizardButton(wc, "Next").Enabled);
      List<string> shown = new List<string>();
      // Every text the status label shows is recorded, since the waiting message is replaced
      // before the test can read it.
      Named<Label>(page, "label2").TextChanged += delegate(object s, EventArgs e) { shown.Add(((Label)s).Text); };
      ProgressBar progress = Named<ProgressBar>(page, "pbVerify");
      // A 60-employee batch submitted first puts the wizard's batch behind it, at position 1.
      int other = OtherBatch(60);
      using (Dialogs dialogs = new Dialogs("OK")) {
        StartVerifying(page, "All Active Employees", DateTime.Today);

        // The six active staff go in one batch: E2 left a year ago, E6 was rehired and E7 leaves
        // only next year.
        Assert.EndsWith(" E1,E3,E4,E5,E6,E7", Sent().Single());
        Assert.True(WaitFor(() => Finished(page), 30));
        Assert.Empty(dialogs.Captions);
      }
      Assert.Contains(shown, t => t.StartsWith("Waiting in line on the SSA server in position 1"));
      Assert.Equal("Verifying employees...", shown.Last());
      // The progress bar counts employees and reaches its maximum of 6 when all are checked.
      Assert.Equal(6, progress.Maximum);
      Assert.Equal(6, progress.Value);
      // The other batch also finished all 60 of its employees.
      Assert.Equal(60, Completed(other));
      Assert.True(WizardTests.WizardButton(wc, "Next").Enabled);

      wc.GoNext();
      SSNGenResults results = Assert.IsType<SSNGenResults>(wc.CurrentPage);
      Assert.Equal("6 active employees were verified against SSA records.", Named<Label>(results, "labVerEmps").Text);
      Assert.Equal("There were 2 name/ssn mismatches found with your employees.", Named<Label>(results, "labMajorProblems").Text);
      Assert.Equal("There were 2 minor problems found with your employees.", Named<Label>(results, "labMinorProblems").Text);
      // Each of the 2 name or SSN mismatches costs 1.99, as the invoice tests show, so 2 × 1.99 =
      // 3.98.
      Assert.Equal("$3.98", Named<Label>(results, "labTotalCost").Text);
      window.Close();
    }

    [Fact]
    public void VerifyingEmployeesHiredAfterADateSendsOnlyThose()
    {
      FormsWindow window;
      WizardControl wc = OpenWizard(Data("ssnvhired.xml", Staff), out window);
      WizardPage page = wc.CurrentPage;
      using (Dialogs dialogs = new Dialogs("OK")) {
        // A cutoff 60 days back takes only E3 and E4, hired 30 and 10 days ago.
        StartVerifying(page, "All Employees Hired After", DateTime.Today.AddDays(-60));
        Assert.True(WaitFor(() => Finished(page), 30));
        Assert.Empty(dialogs.Captions);
      }
      Assert.EndsWith(" E3,E4", Sent().Single());
      wc.GoNext();
      Assert.Equal("2 active employees were verified against SSA records.", Named<Label>(wc.CurrentPage, "labVerEmps").Text);
      window.Close();
    }

    [Fact]
    public void TheMinorProblemsReportListsTheEmployeesWithAWrongBirthDateOrGender()
    {
      FormsWindow window;
      using (Dialogs dialogs = new Dialogs("OK")) {
        // Verifies the staff up to the results page, then clicking the link writes the minor
        // problems report.
        WizardControl wc = VerifiedStaff("ssnvminor.xml", dialogs, out window);
        Click(Named<LinkLabel>(wc.CurrentPage, "labMinorProblemslink"));
      }
      // Rows are sorted before comparing, so the report's row order does not matter.
      Assert.Equal(new[] { "E4 The birth date does not match SSA's records", "E7 The gender does not match SSA's records" },
        ReportRows("Minor Employee Discrepency Report").OrderBy(r => r));
      window.Close();
    }

    [Fact]
    public void TheDetailedReportNeedsAValidEmailRecordsTheInvoiceAndListsTheMismatches()
    {
      FormsWindow window;
      using (Dialogs dialogs = new Dialogs("OK")) {
        WizardControl wc = VerifiedStaff("ssnvdetailed.xml", dialogs, out window);
        TextBox email = Named<TextBox>(wc.CurrentPage, "txtDigitalSig");
        // This address has no @, so a dialog refuses it, the page stays and no invoice is logged.
        email.Text = "pat.acme.example";
        wc.GoNext();
        Assert.Contains("Email Address Invalid", dialogs.Captions);
        Assert.IsType<SSNGenResults>(wc.CurrentPage);
        Assert.Empty(Logged("invoice"));

        email.Text = "pat@acme.example";
        wc.GoNext();
        SSNDetResults details = Assert.IsType<SSNDetResults>(wc.CurrentPage);
        // The invoice line holds the parent company id 0, the company name, the address, the 2
        // mismatches and their cost.
        Assert.Equal("invoice\t0\tAcme Payroll C1\tpat@acme.example\t2\t3.98", Logged("invoice").Single());
        Click(Named<LinkLabel>(details, "linkMajReport"));
        Assert.True(WizardTests.WizardButton(wc, "Finish").Enabled);
        wc.Finish();
      }
      Assert.Equal(new[] { "E3 The name does not match SSA's records for this SSN", "E5 The SSN is not a valid SSN" },
        ReportRows("Critical Employee Discrepency Report").OrderBy(r => r));
      // Finishing closes the wizard.
      Assert.Empty(window.OwnedForms);
      window.Close();
    }

    [Fact]
    public void CancelStopsTheBatchOnTheService()
    {
      FormsWindow window;
      WizardControl wc = OpenWizard(Data("ssnvcancel.xml", Staff), out window);
      WizardPage page = wc.CurrentPage;
      // A 400-employee batch ahead keeps the wizard's batch waiting, so Cancel is pressed before
      // it has been worked.
      int other = OtherBatch(400);
      try {
        using (Dialogs dialogs = new Dialogs("OK")) {
          StartVerifying(page, "All Active Employees", DateTime.Today);
          // The batch number is the first field of the one batch the wizard sent.
          int batch = int.Parse(Sent().Single().Split(' ')[0]);
          Named<Button>(page, "bCancel").PerformClick();

          Assert.Equal(new[] { "Verification Cancelled." }, dialogs.Captions);
          Assert.Equal("cancelled\t" + batch, Logged("cancelled").Single());
          // A cancelled batch reports -1 completed and position 0 in line.
          Assert.Equal(-1, Completed(batch));
          int ahead;
          Assert.Equal(0, new GSService().SSNVGetPlaceInLine(batch, out ahead));
          // Waits two seconds, longer than the one-second polling, to show no further dialog
          // appears after the cancel.
          WaitFor(() => false, 2);
          Assert.Equal(new[] { "Verification Cancelled." }, dialogs.Captions);
        }
        // Verify is offered again, and Next stays disabled.
        Assert.True(Named<Button>(page, "bVerify").Visible);
        Assert.False(WizardTests.WizardButton(wc, "Next").Enabled);
      } finally {
        // The other batch is cancelled whatever the outcome, so it does not hold up later tests.
        new GSService().SSNVCancelBatch(Key, other);
        window.Close();
      }
    }

    [Fact]
    public void ClosingTheWizardWhileItVerifiesStopsTheBatch()
    {
      FormsWindow window;
      WizardControl wc = OpenWizard(Data("ssnvclose.xml", Staff), out window);
      int other = OtherBatch(400);
      try {
        StartVerifying(wc.CurrentPage, "All Active Employees", DateTime.Today);
        int batch = int.Parse(Sent().Single().Split(' ')[0]);
        // Cancelling the wizard closes it and also cancels the running batch on the service.
        wc.Cancel();
        Assert.Empty(window.OwnedForms);
        Assert.Equal(-1, Completed(batch));
      } finally {
        new GSService().SSNVCancelBatch(Key, other);
        window.Close();
      }
    }

    [Fact]
    public void WithoutMismatchesNoReportIsOfferedAndTheWizardEnds()
    {
      FormsWindow window;
      // Only E1 and E6 are kept, the two whose records match.
      WizardControl wc = OpenWizard(Data("ssnvclean.xml", Staff[0], Staff[5]), out window);
      WizardPage page = wc.CurrentPage;
      using (Dialogs dialogs = new Dialogs("OK")) {
        StartVerifying(page, "All Active Employees", DateTime.Today);
        Assert.True(WaitFor(() => Finished(page), 30));
        wc.GoNext();
        Assert.Empty(dialogs.Captions);
      }
      SSNGenResults results = Assert.IsType<SSNGenResults>(wc.CurrentPage);
      Assert.StartsWith("Congratulations!", Named<Label>(results, "labMajorProblems").Text);
      // With no mismatches the paid report panel is hidden, and Next ends the wizard without an
      // invoice.
      Assert.False(Named<Panel>(results, "panPayforReport").Visible);
      wc.GoNext();
      Assert.Empty(window.OwnedForms);
      Assert.Empty(Logged("invoice"));
      window.Close();
    }

    [Fact]
    public void TheServiceRefusesBatchesWhileItsLineIsFull()
    {
      FormsWindow window;
      WizardControl wc = OpenWizard(Data("ssnvbusy.xml", Staff), out window);
      // A 1001-employee batch fills the line, so the service says it cannot take another.
      int other = OtherBatch(1001);
      try {
        Assert.False(new GSService().CanIProcessSSNV(0));
        using (Dialogs dialogs = new Dialogs("OK")) {
          StartVerifying(wc.CurrentPage, "All Active Employees", DateTime.Today);
          Assert.Equal(new[] { "Server Too Busy" }, dialogs.Captions);
        }
        // The wizard shows Server Too Busy and sends nothing.
        Assert.Empty(Sent());
      } finally {
        new GSService().SSNVCancelBatch(Key, other);
        window.Close();
      }
      // Once the big batch is cancelled, the service accepts batches again.
      Assert.True(new GSService().CanIProcessSSNV(0));
    }

    [Fact]
    public void AServiceThatCannotBeReachedIsReportedAndVerifyCanBePressedAgain()
    {
      FormsWindow window;
      WizardControl wc = OpenWizard(Data("ssnvdown.xml", Staff), out window);
      // The service address lives in the filer's application settings, reached by reflection
      // through the settings class's static Default property.
      System.Configuration.ApplicationSettingsBase settings = (System.Configuration.ApplicationSettingsBase)typeof(FilingInfo).Assembly
        .GetType("Syvetix.StandAloneFiler.Properties.Settings").GetProperty("Default").GetValue(null);
      object url = settings["Submitter_com_syvetix_www_GSService"];
      // Points the service at a local address where nothing answers, so the call fails.
      settings["Submitter_com_syvetix_www_GSService"] = "http://127.0.0.1:9/webservices/GSService/GSService.asmx";
      try {
        using (Dialogs dialogs = new Dialogs("OK")) {
          StartVerifying(wc.CurrentPage, "All Active Employees", DateTime.Today);
          Assert.Equal(new[] { "Unable to Verify Information" }, dialogs.Captions);
        }
        Assert.True(Named<Button>(wc.CurrentPage, "bVerify").Visible);
      } finally {
        // The address is put back even if an assertion fails, as later tests call the service
        // through the same settings.
        settings["Submitter_com_syvetix_www_GSService"] = url;
        window.Close();
      }
    }

    [Fact]
    public void TheSsaChecksTheSsnsNumberRulesThenTheNameThenTheBirthDateAndGender()
    {
      // Employees missing from the expected failures must pass; nodob, for one, gives its SSN with
      // dashes and its names in other cases.
      WSBriefTypicaEmployee[] emps =
      {
        Emp("short", "07805112", "Doe", "Jane", "", false),
        Emp("area000", "000123456", "Doe", "Jane", "", false),
        Emp("area666", "666123456", "Doe", "Jane", "", false),
        Emp("area9xx", "912345678", "Doe", "Jane", "", false),
        Emp("group00", "123004567", "Doe", "Jane", "", false),
        Emp("serial0000", "123450000", "Doe", "Jane", "", false),
        Emp("notissued", "123456789", "Doe", "Jane", "", false),
        Emp("initial", "333445555", "Smith", "Jon", "01/15/1970", true),
        Emp("name", "333445555", "Smyth", "John", "01/15/1970", true),
        Emp("first7", "612789012", "Vanderbilt", "David", "03/03/1993", true),
        Emp("dob", "444556666", "Garcia", "Maria", "11/04/1990", false),
        Emp("gender", "111223333", "Doe", "Jane", "04/12/1985", true),
        Emp("both", "222334444", "Roe", "Rich", "07/31/1979", false),
        Emp("nodobatssa", "412567890", "Brown", "Michael", "05/05/1955", true),
        Emp("nogenderatssa", "512678901", "Jones", "Patricia", "12/01/1982", true),
        Emp("nodob", "111-22-3333", "doe", "JANE", "", false),
      };
      GSService gs = new GSService();
      // The EIN is given with a dash, which the service accepts.
      int batch = gs.SubmitSSNVBatch(1, Key, "12-3456789", emps);
      // Polls for up to ten seconds until all sixteen employees are done.
      Assert.True(WaitFor(() => Completed(batch) == emps.Length, 10));

      // Only failing employees come back, keyed here by employee id with their error code.
      Dictionary<string, SSAVerificationResults> failures = gs.GetSSNVFailuresFromBatch(Key, batch).ToDictionary(e => e.EmployeeID, e => e.errCode);
      Assert.Equal(new Dictionary<string, SSAVerificationResults> {
        { "short", SSAVerificationResults.SSNInvalid }, { "area000", SSAVerificationResults.SSNInvalid },
        { "area666", SSAVerificationResults.SSNInvalid }, { "area9xx", SSAVerificationResults.SSNInvalid },
        { "group00", SSAVerificationResults.SSNInvalid }, { "serial0000", SSAVerificationResults.SSNInvalid },
        { "notissued", SSAVerificationResults.UnknownMismatch }, { "name", SSAVerificationResults.NameIncorrect },
        { "dob", SSAVerificationResults.DOBIncorrect }, { "gender", SSAVerificationResults.GenderIncorrect },
        { "both", SSAVerificationResults.DOBAndGenderIncorrect },
      }, failures);
    }

    [Fact]
    public void TheLineWorksBatchesInTurnAndACancelledBatchLeavesIt()
    {
      GSService gs = new GSService();
      // Three batches join the line in order, with 100, 10 and 5 employees.
      int first = OtherBatch(100);
      int second = OtherBatch(10);
      int third = OtherBatch(5);
      try {
        int ahead;
        // The second batch has one batch before it; ahead counts the employees still to check,
        // between 80 and 100 because the first is worked on meanwhile.
        Assert.Equal(1, gs.SSNVGetPlaceInLine(second, out ahead));
        Assert.InRange(ahead, 80, 100);
        // The third has two batches before it, so ahead is what remains of the first plus the
        // second's 10.
        Assert.Equal(2, gs.SSNVGetPlaceInLine(third, out ahead));
        Assert.InRange(ahead, 90, 110);
        Assert.Equal(0, Completed(second));
        // Failures of an unfinished batch cannot be fetched yet.
        Assert.ThrowsAny<SoapException>(() => gs.GetSSNVFailuresFromBatch(Key, second));

        gs.SSNVCancelBatch(Key, first);
        Assert.Equal(-1, Completed(first));
        // Cancelling the first moves the third up to position 1, with at most the second's 10
        // employees ahead.
        Assert.Equal(1, gs.SSNVGetPlaceInLine(third, out ahead));
        Assert.InRange(ahead, 1, 10);
        Assert.True(WaitFor(() => Completed(third) == 5, 10));
        Assert.Equal(10, Completed(second));
        // A finished batch has position 0 and nobody ahead; its failure list is empty because all
        // its employees match.
        Assert.Equal(0, gs.SSNVGetPlaceInLine(third, out ahead));
        Assert.Equal(0, ahead);
        Assert.Empty(gs.GetSSNVFailuresFromBatch(Key, third));
        // A cancelled batch's failures cannot be fetched either.
        Assert.ThrowsAny<SoapException>(() => gs.GetSSNVFailuresFromBatch(Key, first));
        Assert.Equal(new[] { "cancelled\t" + first }, Logged("cancelled"));
      } finally {
        // Every batch is cancelled at the end, finished or not, so none is left in the line for
        // later tests.
        gs.SSNVCancelBatch(Key, first);
        gs.SSNVCancelBatch(Key, second);
        gs.SSNVCancelBatch(Key, third);
      }
    }

    [Fact]
    public void TheServiceTakesOnlyBatchesWithAKeyAValidEinAndEmployees()
    {
      GSService gs = new GSService();
      WSBriefTypicaEmployee[] one = { Emp("E1", "111223333", "Doe", "Jane", "", false) };
      // An empty key, an eight-digit EIN and an empty list are each refused, and nothing is logged
      // as submitted.
      Assert.ThrowsAny<SoapException>(() => gs.SubmitSSNVBatch(1, "", "123456789", one));
      Assert.ThrowsAny<SoapException>(() => gs.SubmitSSNVBatch(1, Key, "12345678", one));
      Assert.ThrowsAny<SoapException>(() => gs.SubmitSSNVBatch(1, Key, "123456789", new WSBriefTypicaEmployee[0]));
      Assert.Empty(Logged("submitted"));
    }

    [Fact]
    public void AnInvoiceNeedsAnEmailAddressAndEmployees()
    {
      GSService gs = new GSService();
      Assert.ThrowsAny<SoapException>(() => gs.CreateSSNVInvoice(Key, 7, "Acme", "pat.acme.example", 3));
      // An address without @ and a count of zero are refused; three employees cost 5.97, at 1.99
      // each.
      Assert.ThrowsAny<SoapException>(() => gs.CreateSSNVInvoice(Key, 7, "Acme", "pat@acme.example", 0));
      gs.CreateSSNVInvoice(Key, 7, "Acme", "pat@acme.example", 3);
      Assert.Equal(new[] { "invoice\t7\tAcme\tpat@acme.example\t3\t5.97" }, Logged("invoice"));
    }

    [Fact]
    public void TheTimeLeftFollowsThePaceSoFar()
    {
      // With nothing done yet, no pace is known.
      Assert.Equal("Estimating time remaining...", TimingUtils.GetETAText(0, 10, 5));
      // The third argument is the time taken so far: 30 seconds for 5 employees is 6 each, and 5
      // remain, so 30 seconds.
      Assert.Equal("Approximately 0:30 remaining.", TimingUtils.GetETAText(5, 10, 30));
      // 1 employee in 2 seconds leaves 99 at 2 seconds each, or 198 seconds, written as 3:18.
      Assert.Equal("Approximately 3:18 remaining.", TimingUtils.GetETAText(1, 100, 2));
      // When all are done, the text is empty.
      Assert.Equal("", TimingUtils.GetETAText(10, 10, 5));
    }

    [Fact]
    public void ReportsWriteTheSsnAndBirthDateReadably()
    {
      Assert.Equal("111-22-3333", StandAloneFilerFactory.FormatSSN("111223333"));
      Assert.Equal("111-22-3333", StandAloneFilerFactory.FormatSSN("111-22-3333"));
      // Only nine-digit SSNs get dashes; an SSN already dashed or of another length comes back
      // unchanged.
      Assert.Equal("12345", StandAloneFilerFactory.FormatSSN("12345"));
      string folder = GeneralProperties.GSCDataDirectory;
      // The report folder is pointed at the temp folder for this test and put back in the finally
      // block.
      GeneralProperties.GSCDataDirectory = Path.GetTempPath();
      System.Collections.ArrayList emps = new System.Collections.ArrayList();
      WSBriefTypicaEmployee e = Emp("E9", "512678901", "Jones", "Patricia", "12/01/1982", false);
      e.errCode = SSAVerificationResults.DOBAndGenderIncorrect;
      emps.Add(e);
      e = Emp("E10", "412567890", "Brown", "Michael", "", true);
      e.errCode = SSAVerificationResults.NameIncorrect;
      emps.Add(e);
      try {
        using (Dialogs dialogs = new Dialogs("OK")) {
          StandAloneFilerFactory.WriteEmpsToExcel(emps, "Test Report", "About the test.");
        }
      } finally {
        GeneralProperties.GSCDataDirectory = folder;
      }
      // Gender is written from IsMale as F or M, a MinValue birth date as an empty field, and each
      // error code as its sentence.
      Assert.Equal(new[] { "Test Report", "About the test.", "", "Employee ID\tSSN\tLast Name\tFirst Name\tBirth Date\tGender\tDiscrepancy",
        "E9\t512-67-8901\tJones\tPatricia\t12/01/1982\tF\tThe birth date and gender do not match SSA's records",
        "E10\t412-56-7890\tBrown\tMichael\t\tM\tThe name does not match SSA's records for this SSN" },
        File.ReadAllLines(Path.Combine(Path.GetTempPath(), "Test Report.xls")));
    }
  }
}
