/*
 * Drives the main FormsWindow as a user would and checks the FilingInfo objects behind its rows.
 * ListAsAUser fills the registration and data-file boxes, checks reports and clicks List Filings,
 * which fills the first PillBoxHolder. Build then moves rows into the last holder, the filings to
 * file, whose links open dialogs and CompleteForm. EeoData and EeoFiling prepare and list EEO-1
 * data, and those filings are built straight through FileBuilder. Find, Rows and ToFile look only
 * at a control's direct children, so they depend on the window's layout order.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syvetix;
using Syvetix.Cosmos;
using Syvetix.EEO;
using Syvetix.GSUtils;
using Syvetix.Registration;
using Syvetix.StandAloneFiler;
using SyveTix;
using Xunit;

namespace FormsLite.Tests
{
  // The filings list of the main window and the builds behind it, with the stand-in services that test.sh starts.
  public class FilerTests
  {
    private const string Company = "Acme Payroll C1";

    private static string NewFolder(string name)
    {
      string dir = Path.GetFullPath(name);
      if (Directory.Exists(dir)) {
        Directory.Delete(dir, true);
      }
      Directory.CreateDirectory(dir);
      return dir;
    }

    /// <summary>
    /// Only direct children of parent are searched; First throws when none fits, failing the test
    /// at that call.
    /// </summary>
    internal static T Find<T>(Control parent, Func<T, bool> fits) where T : Control
    {
      return parent.Controls.OfType<T>().First(fits);
    }

    internal static PillBoxControl2[] Rows(PillBoxHolder holder)
    {
      return holder.Controls.OfType<PillBoxControl2>().ToArray();
    }

    // The rows of the window's second list, the filings to file.
    internal static PillBoxControl2[] ToFile(FormsWindow window)
    {
      // The window holds two PillBoxHolder controls; the last in its Controls collection is the
      // list to file, the first the listed filings.
      return Rows(window.Controls.OfType<PillBoxHolder>().Last());
    }

    // The window as a user fills it: registration, data file, the reports, then List Filings.
    internal static FormsWindow ListAsAUser(string data, params string[] reports)
    {
      // The window gets a freshly emptied "filings" folder under the current directory, and Show
      // comes before any box is filled.
      FormsWindow window = new FormsWindow(null, NewFolder("filings"));
      window.Show();
      // The boxes are taken by their order among the window's children: company name, registration
      // key, then the data file path.
      TextBox[] boxes = window.Controls.OfType<TextBox>().ToArray();
      boxes[0].Text = Company;
      boxes[1].Text = "ABCDEFGHIJKLMNOP";
      boxes[2].Text = data;
      CheckedListBox list = Find<CheckedListBox>(window, c => true);
      foreach (string report in reports) {
        // A report name not in the list gives IndexOf −1, and SetItemChecked then throws.
        list.SetItemChecked(list.Items.IndexOf(report), true);
      }
      Find<Button>(window, b => b.Text == "List Filings").PerformClick();
      return window;
    }

    internal static string WriteData(MagDataSet mds, string name)
    {
      // The listed filing's RepDate comes from this column, as the list test checks, so it is set
      // before export.
      mds.CompanyInfoTable.Rows[0]["ReportingDate"] = "12/31/2026";
      string data = Path.GetFullPath(name);
      mds.XMLExport(data);
      return data;
    }

    [Fact]
    public void TheFilingsListShowsTheCataloguesFilingsAndFiltersAndChecksThem()
    {
      string data = WriteData(PayrollDataTests.MakeData("C1", "E1", "50000.00"), "listdata.xml");

      FormsWindow window = ListAsAUser(data, "Federal W-2", "941", "940", "SUTA");

      PillBoxHolder holder = Find<PillBoxHolder>(window, c => true);
      // Four checked reports give four rows; the names are sorted because the row order is not
      // asserted.
      Assert.Equal(new[] { "CA - CA - Suta", "US - US - 94X (940)", "US - US - 94X (941)", "US - US - W2" },
        Rows(holder).Select(r => r.FilingInfo.Name).OrderBy(n => n));
      PillBoxControl2 w2 = Rows(holder).Single(r => r.FilingInfo.TaxType == "W2");
      Assert.Equal(356, w2.FilingInfo.SelectedEFileOption.SpecID);
      Assert.Equal(new DateTime(2026, 12, 31), w2.FilingInfo.RepDate);
      Assert.Equal(Company, w2.FilingInfo.ActualCompanyName);

      ComboBox show = Find<ComboBox>(window, c => true);
      show.SelectedItem = "94X";
      // The 94X filter hides the other two rows, and Check All then checks only visible rows: 2 of
      // the 4.
      Assert.Equal(new[] { "94X", "94X" }, Rows(holder).Where(r => r.Visible).Select(r => r.FilingInfo.TaxType));
      Find<Button>(window, b => b.Text == "Check All").PerformClick();
      Assert.Equal(2, Rows(holder).Count(r => r.CheckedForBuild));
      show.SelectedItem = "Selected";
      Assert.Equal(new[] { "94X", "94X" }, Rows(holder).Where(r => r.Visible).Select(r => r.FilingInfo.TaxType));
      window.Close();
    }

    [Fact]
    public void TheLicenceCheckRefusesTheProgramsOwnBuildAndTheRowShowsIt()
    {
      string data = WriteData(PayrollDataTests.MakeData("C1", "E1", "50000.00"), "builddata.xml");
      FormsWindow window = ListAsAUser(data, "Federal W-2", "941");
      PillBoxControl2 w2 = Rows(Find<PillBoxHolder>(window, c => true)).Single(r => r.FilingInfo.TaxType == "W2");
      w2.CheckedForBuild = true;

      // Only the W2 row is checked; the window's own build stops at the licence check, leaving a
      // Critical row and no W2REPORT.txt.
      Find<Button>(window, b => b.Text == "Build").PerformClick();

      // The 941 row that was not checked was never built and stays out of the list to file.
      Assert.Same(w2.FilingInfo, ToFile(window).Single().FilingInfo);
      Assert.Equal(FilingStatus.Critical, w2.FilingInfo.Status);
      Assert.Equal("1 Error(s) Occured", w2.FilingInfo.StatusString);
      // OutputDirectory is joined to file names without a separator, so it is expected to end with
      // one.
      Assert.False(File.Exists(w2.FilingInfo.OutputDirectory + "W2REPORT.txt"));
      using (Dialogs dialogs = new Dialogs("OK")) {
        // Clicking the row's only link opens a dialog whose caption Dialogs records and which is
        // answered OK.
        SsnvTests.Click(WizardTests.All(ToFile(window).Single()).OfType<LinkLabel>().Single());
        Assert.Equal(new[] { "Critical Error" }, dialogs.Captions);
      }
      window.Close();
    }

    // A company with two establishments and EEO-1 data; the employees are E1 (HQ) and E2 (BR).
    internal static MagDataSet EeoData()
    {
      // The company needs address, county and contact fields for the EEO-1 header record.
      MagDataSet mds = PayrollDataTests.MakeData("C1", "E1", "50000.00");
      DataRow company = mds.CompanyInfoTable.Rows[0];
      foreach (string[] v in new[] { new[] { "cAddress1", "1 Main St" }, new[] { "cCity", "Fresno" }, new[] { "cState", "CA" },
          new[] { "cZip", "93650" }, new[] { "cCountyCode", "Fresno" }, new[] { "ContactName", "Pat Smith" },
          new[] { "ContactPhone", "5595550100" } }) {
        company[v[0]] = v[1];
      }
      DataTable eeo = mds.Tables["CompanyEEOInfo"];
      // The EEO row makes HQ the primary location; with the HQ and BR worksites added, the build
      // writes three records: company, HQ, BR.
      eeo.Rows.Add(PayrollDataTests.Row(eeo, "CompanyID", "C1", "EEOStartDate", "01/01/2026", "EEOEndDate", "12/31/2026",
        "EEOCompanyNumber", "1234567", "NAICS", "541211", "EEOSingleFilerIndicator", "0", "EEOPrimaryLocationID", "HQ",
        "EEO11AIndicator", "1"));
      DataTable sites = mds.Tables["CompanyWorksiteInfo"];
      foreach (string site in new[] { "HQ", "BR" }) {
        sites.Rows.Add(PayrollDataTests.Row(sites, "CompanyID", "C1", "WorksiteID", site, "wCompanyName", "Acme " + site,
          "wAddress", "2 Oak St", "wCity", "Visalia", "wState", "CA", "wZip", "93277", "wCounty", "Tulare", "wPhone", "5595550101"));
      }
      DataTable emps = mds.EmployeeInfoTable;
      // E2 is added here, so Employee(mds, 1, ...) addresses it as row 1.
      emps.Rows.Add(PayrollDataTests.Row(emps, "EmployeeID", "E2", "CompanyID", "C1", "SSN", "222334444", "LastName", "Roe",
        "FirstName", "Rich"));
      Employee(mds, 0, "HQ", "Asian", "F", "Professionals");
      Employee(mds, 1, "BR", "Hispanic", "M", "SalesWorkers");
      return mds;
    }

    internal static void Employee(MagDataSet mds, int row, string location, string ethnicity, string gender, string job)
    {
      // Fills the columns the EEO-1 build reads for one employee row, with the same hire date for
      // every employee.
      DataRow e = mds.EmployeeInfoTable.Rows[row];
      e["LocationID"] = location;
      e["Ethnicity"] = ethnicity;
      e["Gender"] = gender;
      e["JobClass"] = job;
      e["HireDate"] = "03/01/2020";
    }

    internal static FilingInfo EeoFiling(MagDataSet mds, string name)
    {
      // The window is closed once the row's FilingInfo is taken; that object is then used by
      // FileBuilder on its own.
      string data = WriteData(mds, name + ".xml");
      FormsWindow window = ListAsAUser(data, "EEO-1");
      FilingInfo fi = Rows(Find<PillBoxHolder>(window, c => true)).Single().FilingInfo;
      window.Close();
      return fi;
    }

    [Fact]
    public void AnEeoFilingBuildsTheEeo1FileAndItsTotalsThroughFileBuilder()
    {
      MagDataSet mds = EeoData();
      // A termination date that is no date leaves the employee counted.
      mds.EmployeeInfoTable.Rows[0]["TerminationDate"] = "00/00/0000";
      FilingInfo fi = EeoFiling(mds, "eeodata");

      // FileBuilder builds from the FilingInfo alone; these tests always pass null.
      new FileBuilder(fi).Build(null);

      // Blank lines are dropped before counting the company record and one record per worksite.
      string[] records = File.ReadAllLines(fi.OutputFileName).Where(l => l.Length > 0).ToArray();
      Assert.Equal(3, records.Length);
      Assert.StartsWith("12345672       ACME PAYROLL C1", records[0]);
      Assert.StartsWith("12345673       ACME HQ", records[1]);
      Assert.StartsWith("12345678       ACME BR", records[2]);
      Assert.Equal(0, fi.ErrorCount);
      // E1's termination value does not parse as a date and E2 has none, so both count; E1, the
      // Asian female at HQ, gives AsianFemales 1.
      Assert.Equal(2, fi.TotalEmployees);
      Assert.Contains("<AsianFemales>1</AsianFemales>", File.ReadAllText(fi.OutputDirectory + "totals.xml"));
      Assert.Contains("Name=\"Total Employees\" Value=\"2\"", File.ReadAllText(fi.OutputDirectory + "tot.tmp"));
      Assert.True(File.Exists(fi.OutputDirectory + "fi.dat"));
      // This usage line starts with 701, company, employee count and a flag, and need not be the
      // file's last line.
      Assert.Contains(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usage.log")),
        line => line.StartsWith("701\t" + Company + "\t2\tTrue\t"));
    }

    [Fact]
    public void AnEeoEmployeeWithAnUnknownLocationOrNoEthnicityIsAnError()
    {
      MagDataSet mds = EeoData();
      // Ethnicity "Other" is reported as 'N/A' and location XX matches no worksite; each gives one
      // error under that employee's ID.
      Employee(mds, 0, "HQ", "Other", "F", "Professionals");
      Employee(mds, 1, "XX", "Hispanic", "M", "SalesWorkers");
      FilingInfo fi = EeoFiling(mds, "eeoerrors");

      new FileBuilder(fi).Build(null);

      Assert.Equal(2, fi.ErrorCount);
      // Errors.Messages maps a heading such as "Employee (ID: E1)" to an ArrayList of message
      // strings.
      ArrayList e1 = (ArrayList)fi.Errors.Messages["Employee (ID: E1)"];
      ArrayList e2 = (ArrayList)fi.Errors.Messages["Employee (ID: E2)"];
      Assert.Contains("Jane Doe has an Ethnic Origin of 'N/A'", (string)e1[0]);
      Assert.Contains("Rich Roe does not have a valid location", (string)e2[0]);
    }

    [Fact]
    public void TheRowToFileOfAFilingThatLacksAValueOpensCompleteFormWhoseValueTheRebuildUses()
    {
      MagDataSet mds = PayrollDataTests.MakeData("C1", "E1", "50000.00");
      string data = WriteData(mds, "sutadata.xml");
      FormsWindow window = ListAsAUser(data, "SUTA");
      FilingInfo fi = Rows(Find<PillBoxHolder>(window, c => true)).Single().FilingInfo;
      // The engine's build for the data's own company, which finds no SUTA id (the program's own build stops at
      // the licence check); the row then holds it as built with errors.
      Directory.CreateDirectory(fi.OutputDirectory);
      // Run into the row's own folder, so the log and completelist.xml sit where the window looks
      // for this filing.
      new InternalDll().ProduceMM("", Company, data, 501, fi.OutputDirectory, "log.tmp", null);
      // The row is not checked for build, yet with the Errored status the Build click still moves
      // it into the list to file.
      fi.Status = FilingStatus.Errored;
      Find<Button>(window, b => b.Text == "Build").PerformClick();

      LinkLabel link = WizardTests.All(ToFile(window).Single()).OfType<LinkLabel>().Single();
      Assert.Equal("Click to provide information", link.Text);
      bool completed = false;
      using (Dialogs dialogs = new Dialogs("OK")) {
        // Runs for the form the link opens: it types the SUTA id into the single completion item,
        // clicks OK and records whether the form was a CompleteForm.
        dialogs.OnForm = form => {
          CompletionItemCtrl item = form.Controls.OfType<Panel>().Single().Controls.OfType<CompletionItemCtrl>().Single();
          item.Controls.OfType<TextBox>().Single().Text = "87654321";
          Find<Button>(form, b => b.Text == "OK").PerformClick();
          completed = form is CompleteForm;
        };
        SsnvTests.Click(link);
      }
      window.Close();

      Assert.True(completed);
      // The rebuild in the same folder uses the value saved by CompleteForm; with nothing left to
      // complete, CanBeShown is false.
      new InternalDll().ProduceMM("", Company, data, 501, fi.OutputDirectory, "log.tmp", null);
      Assert.StartsWith("E87654321ACME PAYROLL C1", File.ReadAllLines(fi.OutputDirectory + "CASUTA.txt")[0]);
      Assert.False(new CompleteForm(fi.OutputDirectory + "completelist.xml").CanBeShown);
    }
  }
}
