/*
 * Builds 940 and 941 filings through the main window and checks their status, totals and output,
 * then drives the 941 submission wizard. Data fills the company, 941 and 940 tables of MakeData's
 * data and sets the reporting date, which picks the build path. BuildInWindow lists one report,
 * checks its row and clicks Build with Dialogs given Yes and OK, leaving the window open for the
 * wizard tests. Build closes the window and returns the row's FilingInfo. The older-date tests
 * edit output.gsf and rebuild with FileBuilder to show what its checks report.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syvetix;
using Syvetix.Cosmos;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;
using Xunit;

namespace FormsLite.Tests
{
  // The 940 and 941 filings: the snapshot service's build (941, 940 from 2011), the legacy build (940 before
  // 2011), and the 94x submission.
  public class Form94xTests
  {
    private static MagDataSet Data(string reportingDate)
    {
      MagDataSet mds = PayrollDataTests.MakeData("C1", "E1", "50000.00");
      // MakeData's Schedule B rows are cleared so the 941 is built without them.
      mds.Tables["Company941ScheduleB"].Rows.Clear();
      foreach (string[] v in new[] { new[] { "cAddress1", "1 Main St" }, new[] { "cCity", "Fresno" }, new[] { "cState", "CA" },
          new[] { "cZip", "93650" }, new[] { "ContactName", "Pat Smith" },
          new[] { "ContactPhone", "559-555-0100" }, new[] { "ContactEmail", "pat@acme.example" } }) {
        mds.CompanyInfoTable.Rows[0][v[0]] = v[1];
      }
      // Three employees and 50000.00 taxable wages here are what the 941 test expects in the
      // totals, formatted as $50,000.00.
      DataRow q = mds.Tables["Company941Info"].Rows[0];
      foreach (string[] v in new[] { new[] { "Total941Employees", "3" }, new[] { "Total941IncomeTaxWithheld", "5000.00" },
          new[] { "TaxableSocialSecurityWages", "50000.00" }, new[] { "TaxableMedicareWagesTips", "50000.00" } }) {
        q[v[0]] = v[1];
      }
      DataTable t940 = mds.Tables["Company940Info"];
      t940.Rows.Add(PayrollDataTests.Row(t940, "CompanyID", "C1", "TotalPayments", "50000.00", "PaymentsMoreThan7000", "43000.00",
        "QuarterFUTALiability4", "56.00", "TotalDeposits", "56.00"));
      DataTable cr = mds.Tables["Company940StateCreditReductions"];
      // The row's 63.00 is 7000.00 × 0.009, yet the 940 test expects 105.00 in the totals, so the
      // reduction is not taken from this row.
      cr.Rows.Add(PayrollDataTests.Row(cr, "CompanyID", "C1", "State", "CA", "FutaTaxableWages", "7000.00",
        "ReductionRate", "0.009", "CreditReduction", "63.00"));
      // Set last, so the same data takes either build path by date alone.
      mds.CompanyInfoTable.Rows[0]["ReportingDate"] = reportingDate;
      return mds;
    }

    // Lists the filing and builds its row in the window, as a user would; the window stays open.
    private static FormsWindow BuildInWindow(MagDataSet mds, string report, string name)
    {
      string data = Path.GetFullPath(name + ".xml");
      mds.XMLExport(data);
      FormsWindow window = FilerTests.ListAsAUser(data, report);
      PillBoxControl2 row = FilerTests.Rows(FilerTests.Find<PillBoxHolder>(window, c => true)).Single();
      // A random ParentCompanyID from 1 to 999999 is set before the build, so repeated runs send
      // different ids.
      row.FilingInfo.RegistrationInfo.ParentCompanyID = new Random().Next(1, 1000000);
      row.CheckedForBuild = true;
      // Dialogs holds the answers Yes and OK for the prompts Build raises and is disposed once the
      // click returns.
      using (Dialogs dialogs = new Dialogs("Yes", "OK")) {
        FilerTests.Find<Button>(window, b => b.Text == "Build").PerformClick();
      }
      return window;
    }

    private static FilingInfo Build(MagDataSet mds, string report, string name)
    {
      FormsWindow window = BuildInWindow(mds, report, name);
      // After Build the row sits in the list to file, and its FilingInfo outlives the closed
      // window.
      FilingInfo fi = FilerTests.ToFile(window).Single().FilingInfo;
      window.Close();
      return fi;
    }

    // The name-control page's box for the one company.
    private static TextBox NameControl(WizardControl wc)
    {
      // Single fails unless exactly one box on the page is tagged with a name-control code, which
      // holds for this single-company data.
      return WizardTests.All(wc.CurrentPage).OfType<TextBox>().Single(t => t.Tag is Syvetix.StandAloneFiler.Form94xWebServiceSpace.UpdatedBusinessNameControlCode);
    }

    private static string Totals(FilingInfo fi)
    {
      return File.ReadAllText(fi.OutputDirectory + "tot.tmp");
    }

    [Fact]
    public void A941BuildsThroughTheSnapshotServiceWithItsTotals()
    {
      FilingInfo fi = Build(Data("12/31/2026"), "941", "f941");

      Assert.Equal(FilingStatus.Complete, fi.Status);
      Assert.Contains("Total Wages\" Value=\"$50,000.00", Totals(fi));
      Assert.Contains("Number of Employees\" Value=\"3", Totals(fi));
      // Social security is taxed at 12.4% again after the reduced rate of 2011 and 2012.
      Assert.Contains("<SocialSecurityTaxRate Value=\"0.124\" />", File.ReadAllText(fi.InputXML + "_941.xml"));
    }

    [Fact]
    public void A941WithoutAnEinShowsTheServicesErrors()
    {
      MagDataSet mds = Data("12/31/2026");
      // Without an EIN the build ends Errored with the service's messages instead of throwing.
      mds.CompanyInfoTable.Rows[0]["EIN"] = "";

      FilingInfo fi = Build(mds, "941", "f941noein");

      Assert.Equal(FilingStatus.Errored, fi.Status);
      // Messages from every heading are flattened into one string, so the test does not depend on
      // which heading holds the EIN error.
      Assert.Contains("EIN", string.Join(" ", fi.Errors.Messages.Values.Cast<System.Collections.ArrayList>().SelectMany(a => a.Cast<string>())));
    }

    [Fact]
    public void A940CreditReductionIsTakenAtTheServicesRate()
    {
      FilingInfo fi = Build(Data("12/31/2026"), "940", "f940");

      Assert.Equal(FilingStatus.Complete, fi.Status);
      Assert.Contains("Credit Reduction\" Value=\"$105.00", Totals(fi));

      // A company without a state has no credit reduction rate and is still built.
      MagDataSet mds = Data("12/31/2026");
      mds.CompanyInfoTable.Rows[0]["cState"] = "";
      mds.Tables["Company940StateCreditReductions"].Rows.Clear();
      Assert.Equal(FilingStatus.Complete, Build(mds, "940", "f940nostate").Status);
    }

    [Fact]
    public void A940Before2011IsBuiltLocallyAndCheckedForABadEin()
    {
      // With the earlier reporting date the 940 is built locally, leaving output.txt and
      // output.gsf; its credit reduction rows are removed first.
      MagDataSet mds = Data("12/31/2010");
      mds.Tables["Company940StateCreditReductions"].Rows.Clear();
      FilingInfo fi = Build(mds, "940", "f940old");

      Assert.Equal(FilingStatus.Complete, fi.Status);
      string output = File.ReadAllText(fi.OutputDirectory + "output.txt");
      // The built file must have both INSERT_ placeholders replaced.
      Assert.DoesNotContain("INSERT_ETIN", output);
      Assert.DoesNotContain("INSERT_PROCESS_TYPE", output);
      Assert.Contains("Total Employers\" Value=\"1", Totals(fi));

      string gsf = fi.OutputDirectory + "output.gsf";
      // The EIN9 box's digit becomes X in the built output.gsf; rebuilding the existing filing
      // checks that file and logs one error.
      File.WriteAllText(gsf, File.ReadAllText(gsf).Replace("<FormBox BoxID=\"EIN9\">9</FormBox>", "<FormBox BoxID=\"EIN9\">X</FormBox>"));
      new FileBuilder(fi).Build(null);
      Assert.Equal(1, fi.ErrorCount);
      Assert.Contains("EIN has missing or invalid digits", File.ReadAllText(fi.OutputDirectory + "log.tmp"));
    }

    [Fact]
    public void A941Before2011WithoutItsPageOneReportingDateIsCheckedAsAnError()
    {
      FilingInfo fi = Build(Data("12/31/2010"), "941", "f941old");
      Assert.DoesNotContain("Quarter End Date", File.ReadAllText(fi.OutputDirectory + "log.tmp"));

      string gsf = fi.OutputDirectory + "output.gsf";
      // Removing the HiddenReportingDate box makes the rebuild log the missing quarter end date
      // the first build did not.
      File.WriteAllText(gsf, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(gsf), "<FormBox BoxID=\"HiddenReportingDate\">[^<]*</FormBox>", ""));
      new FileBuilder(fi).Build(null);
      Assert.Contains("Missing or bad Quarter End Date", File.ReadAllText(fi.OutputDirectory + "log.tmp"));
    }

    [Fact]
    public void A941ThatFailsTheServicesChecksForSubmissionIsNotSent()
    {
      MagDataSet mds = Data("12/31/2026");
      // An empty city still builds but fails the service's checks at submission.
      mds.CompanyInfoTable.Rows[0]["cCity"] = "";
      FormsWindow window = BuildInWindow(mds, "941", "f941nocity");
      SubmitterWizard wizard;
      WizardControl wc = WizardTests.OpenFromRow(FilerTests.ToFile(window).Single(), out wizard);
      FilingInfo fi = FilerTests.ToFile(window).Single().FilingInfo;
      using (Dialogs dialogs = new Dialogs("Yes", "OK")) {
        // The first Next reaches the name-control page, the second leaves it, and the third sends
        // the filing.
        wc.GoNext();
        NameControl(wc).Text = "ACME";
        wc.GoNext();
        wc.GoNext();
        Assert.Equal("Submission failed", WizardTests.All(wc.CurrentPage).OfType<Label>().Single(l => l.Name == "labTrans").Text);
        Assert.Contains("Submission Error", dialogs.Captions);
      }
      // A failed submission leaves EFileID unset.
      Assert.Null(fi.EFileID);
      wizard.Close();
      window.Close();
    }

    [Fact]
    public void A941IsSubmittedWithTheSnapshotsNameControlAndReopensFromItsHistoryToItsStatus()
    {
      FormsWindow window = BuildInWindow(Data("12/31/2026"), "941", "f941submit");
      SubmitterWizard wizard;
      WizardControl wc = WizardTests.OpenFromRow(FilerTests.ToFile(window).Single(), out wizard);
      FilingInfo fi = FilerTests.ToFile(window).Single().FilingInfo;
      using (Dialogs dialogs = new Dialogs("Yes", "OK")) {
        wc.GoNext();
        Assert.IsType<Syvetix.Submitter.S94x.NCC>(wc.CurrentPage);
        TextBox code = NameControl(wc);
        // The box's Tag carries the data's company id, C1.
        Assert.Equal("C1", ((Syvetix.StandAloneFiler.Form94xWebServiceSpace.UpdatedBusinessNameControlCode)code.Tag).CompanyID);
        code.Text = "ACME";
        wc.GoNext();
        // Going back must not list the company twice, or NameControl's Single would fail.
        wc.GoBack();
        // Coming back lists each company once, with the code given.
        Assert.Equal("ACME", NameControl(wc).Text);
        wc.GoNext();
        wc.GoNext();
        Assert.IsType<Syvetix.Submitter.S94x.Submit>(wc.CurrentPage);
        Assert.Equal("File Transmitted", WizardTests.All(wc.CurrentPage).OfType<Label>().Single(l => l.Name == "labTrans").Text);
      }
      Assert.StartsWith("EFP", fi.EFileID);
      wc.Finish();

      using (Dialogs dialogs = new Dialogs("OK")) {
        // The open dialog raised by Open Filed... is given fi.dat, with forward slashes.
        dialogs.FileName = (fi.OutputDirectory + "fi.dat").Replace('\\', '/');
        FilerTests.Find<Button>(window, b => b.Text == "Open Filed...").PerformClick();
      }
      PillBoxControl2 reopened = FilerTests.ToFile(window).Single();
      // Reopening reads fi.dat into a new FilingInfo rather than reusing the one in memory.
      Assert.NotSame(fi, reopened.FilingInfo);
      wc = WizardTests.OpenFromRow(reopened, out wizard);
      // For a filing with an EFileID, the first Next goes to the Status page, which shows that id.
      wc.GoNext();
      Assert.IsType<Syvetix.Submitter.S94x.Status>(wc.CurrentPage);
      Assert.Equal(fi.EFileID, WizardTests.All(wc.CurrentPage).OfType<Label>().Single(l => l.Name == "labEFileID").Text);
      wizard.Close();
      window.Close();
    }
  }
}
