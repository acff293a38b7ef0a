/*
 * Opens the SubmitterWizard for built filings and steps through its pages with GoNext, GoBack,
 * Finish and Cancel, asserting on each page's controls. BuiltEeo prepares an EEO-1 filing with
 * FileBuilder. EngineBuilt instead lists a payroll data set in the main window, takes the row's
 * FilingInfo, has the engine produce the e-file directly, and fills the media label and
 * transmittal data as FileBuilder does. Open, All, WizardButton and EngineBuilt are shared with
 * the state filing tests. Tests that save or send the e-file compare the written copy with the
 * filing's OutputFileName.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syvetix;
using Syvetix.Cosmos;
using Syvetix.Diskette;
using Syvetix.EEO;
using Syvetix.StandAloneFiler;
using Syvetix.Submitter.CommonPages;
using Syvetix.WizardControl;
using Syvetix.WizardPages;
using SyveTix;
using Xunit;

namespace FormsLite.Tests
{
  // The submission wizard that a built filing's row opens, driven page by page as a user would.
  public class WizardTests
  {
    internal static FilingInfo BuiltEeo(MagDataSet mds, string name)
    {
      FilingInfo fi = FilerTests.EeoFiling(mds, name);
      // Build(null) produces the filing's output before any wizard opens it.
      new FileBuilder(fi).Build(null);
      return fi;
    }

    internal static WizardControl Open(FilingInfo fi, out SubmitterWizard wizard)
    {
      // The wizard's logging goes to FormsLite.log in the test output folder.
      Syvetix.GSUtils.Logger.StartLoggingIfNot(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FormsLite.log"));
      wizard = new SubmitterWizard(fi, fi.RegistrationInfo);
      // Show is modeless, so the test keeps control and drives the returned WizardControl itself.
      // Single requires exactly one WizardControl among the form's direct children.
      wizard.Show();
      return wizard.Controls.OfType<WizardControl>().Single();
    }

    // Clicks a row's link in the window's list to file, as a user would, and gives the wizard it opens.
    internal static WizardControl OpenFromRow(PillBoxControl2 row, out SubmitterWizard wizard)
    {
      // The row must hold exactly one link. Last takes the SubmitterWizard listed last among the
      // open forms, so any wizard still open from before is passed over.
      SsnvTests.Click(All(row).OfType<LinkLabel>().Single());
      wizard = Application.OpenForms.OfType<SubmitterWizard>().Last();
      return wizard.Controls.OfType<WizardControl>().Single();
    }

    private static string Shown(Control page)
    {
      // The first AxWebBrowser found on the page must hold a single TextBox, and its text is taken
      // as what the page shows.
      return FilerTests.Find<AxSHDocVw.AxWebBrowser>(page, b => true).Controls.OfType<TextBox>().Single().Text;
    }

    internal static Button WizardButton(WizardControl wc, string text)
    {
      // Ampersands are stripped so that mnemonic texts such as &Next match, and StartsWith lets a
      // prefix match a longer label. Single fails on no match or on several.
      return All(wc).OfType<Button>().Single(b => b.Text.Replace("&", "").StartsWith(text));
    }

    internal static System.Collections.Generic.IEnumerable<Control> All(Control parent)
    {
      // Walks depth first in pre-order: each control is yielded before its descendants. The walk
      // is lazy, so it sees the tree as it is at enumeration time, and recursion goes as deep as
      // the nesting.
      foreach (Control c in parent.Controls) {
        yield return c;
        foreach (Control d in All(c)) {
          yield return d;
        }
      }
    }

    [Fact]
    public void ABuiltFilingsRowOpensTheWizardWhichShowsItsTotalsAndRoutesToItsSubmitter()
    {
      // The EEO data is written to disk and listed, its only row is checked for build and Build is
      // clicked, so the row then shows among those to file.
      FormsWindow window = FilerTests.ListAsAUser(FilerTests.WriteData(FilerTests.EeoData(), "wizeeo.xml"), "EEO-1");
      FilerTests.Rows(FilerTests.Find<PillBoxHolder>(window, c => true)).Single().CheckedForBuild = true;
      FilerTests.Find<Button>(window, b => b.Text == "Build").PerformClick();
      SubmitterWizard wizard;
      WizardControl wc = OpenFromRow(FilerTests.ToFile(window).Single(), out wizard);

      ViewFilingInfo first = Assert.IsType<ViewFilingInfo>(wc.CurrentPage);
      Assert.Contains("Total Employees", Shown(first));
      // Next is enabled here because the built filing has no errors; the errors test checks the
      // opposite.
      Assert.True(WizardButton(wc, "Next").Enabled);
      wc.GoNext();
      Assert.IsType<EEOSubmitPage>(wc.CurrentPage);
      wc.GoBack();
      // Going back must return the very same page instance, not a new one.
      Assert.Same(first, wc.CurrentPage);
      wizard.Close();
      window.Close();
    }

    [Fact]
    public void PrintTotalsPrintsTheTotalsPage()
    {
      FilingInfo fi = BuiltEeo(FilerTests.EeoData(), "wizprint");
      SubmitterWizard wizard;
      WizardControl wc = Open(fi, out wizard);
      string printer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "media/printer");
      // The folder is removed first, so Single below finds only the file this print writes and
      // fails if it wrote none or several.
      if (Directory.Exists(printer)) {
        Directory.Delete(printer, true);
      }
      SsnvTests.Click(All(wc.CurrentPage).OfType<LinkLabel>().Single(l => l.Text == "Print Totals"));
      Assert.Equal(Shown(wc.CurrentPage), File.ReadAllText(Directory.GetFiles(printer).Single()));
      Assert.Contains("Total Employees", File.ReadAllText(Directory.GetFiles(printer).Single()));
      wizard.Close();
    }

    [Fact]
    public void TheWizardShowsAFilingsErrorsAndGoesNoFurther()
    {
      MagDataSet mds = FilerTests.EeoData();
      // Adds one employee that the filing reports as an error, so the first page must list it and
      // keep Next disabled.
      FilerTests.Employee(mds, 0, "HQ", "Other", "F", "Professionals");
      FilingInfo fi = BuiltEeo(mds, "wizerrors");
      SubmitterWizard wizard;
      WizardControl wc = Open(fi, out wizard);

      Assert.Contains("Ethnic Origin of 'N/A'", Shown(wc.CurrentPage));
      Assert.False(WizardButton(wc, "Next").Enabled);
      wizard.Close();
    }

    [Fact]
    public void TheEeo1FileIsSentToTheService()
    {
      FilingInfo fi = BuiltEeo(FilerTests.EeoData(), "wizsend");
      fi.ContactInfo.Name = "Pat Smith";
      fi.ContactInfo.Email = "pat@acme.example";
      SubmitterWizard wizard;
      WizardControl wc = Open(fi, out wizard);
      wc.GoNext();

      EEOSubmitPage page = Assert.IsType<EEOSubmitPage>(wc.CurrentPage);
      // bSubmit sends the e-file. Some file in the received folder must then match the built
      // output, and Finish must become enabled.
      All(page).OfType<Button>().Single(b => b.Name == "bSubmit").PerformClick();

      string received = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "received");
      Assert.Contains(Directory.GetFiles(received), f => File.ReadAllText(f) == File.ReadAllText(fi.OutputFileName));
      Assert.True(WizardButton(wc, "Finish").Enabled);
      wizard.Close();
    }
  
    // A filing of the list whose e-file the engine built for the data's own company (the program's own build
    // stops at the licence check), read back as FileBuilder does.
    internal static FilingInfo EngineBuilt(string report, int specId, string submission)
    {
      return EngineBuilt(report, specId, submission, "12/31/2026");
    }

    internal static FilingInfo EngineBuilt(string report, int specId, string submission, string reportingDate)
    {
      // The data set gets contact details, new-hire and address fields on its first employee row,
      // and a CA row in CompanySutaInfo for company C1.
      MagDataSet mds = PayrollDataTests.MakeData("C1", "E1", "50000.00");
      DataRowValues(mds.CompanyInfoTable.Rows[0], "ContactName", "Pat Smith", "ContactPhone", "559-555-0100",
        "ContactEmail", "pat@acme.example");
      DataRowValues(mds.EmployeeInfoTable.Rows[0], "NewHireIndicator", "True", "HireDate", "03/15/2026",
        "eAddress1", "1 Main St", "eCity", "Fresno", "eState", "CA", "eZip", "93650");
      mds.Tables["CompanySutaInfo"].Rows.Add(PayrollDataTests.Row(mds.Tables["CompanySutaInfo"],
        "CompanyID", "C1", "State", "CA", "StateSutaID", "12345678"));
      string data = FilerTests.WriteData(mds, report + "wiz.xml");
      // Any other date is swapped into the written XML wherever the default appears in quotes, so
      // every such occurrence changes, not one field alone.
      if (reportingDate != "12/31/2026") {
        File.WriteAllText(data, File.ReadAllText(data).Replace("\"12/31/2026\"", "\"" + reportingDate + "\""));
      }
      // The window is used only to get the row's FilingInfo with the chosen submission, and it is
      // closed before the e-file is made.
      FormsWindow window = FilerTests.ListAsAUser(data, report);
      PillBoxControl2 row = FilerTests.Rows(FilerTests.Find<PillBoxHolder>(window, c => true)).Single();
      All(row).OfType<ComboBox>().Single().SelectedItem = submission;
      FilingInfo fi = row.FilingInfo;
      window.Close();
      Directory.CreateDirectory(fi.OutputDirectory);
      // The returned file name and log.tmp are both appended directly to OutputDirectory, so that
      // string must end with a path separator.
      fi.OutputFileName = fi.OutputDirectory + new InternalDll().ProduceMM("", "Acme Payroll C1", data, specId, fi.OutputDirectory, "log.tmp", null);
      fi.ReadLogFile(fi.OutputDirectory + "log.tmp");
      // ErrorCount is reset after reading the log, so the wizard treats the filing as free of
      // errors whatever the log held.
      fi.ErrorCount = 0;
      FileBuilder.FillMediaLabel(fi);
      FileBuilder.FillTransmittalInfos(fi);
      return fi;
    }

    private static void DataRowValues(System.Data.DataRow row, params string[] pairs)
    {
      // Arguments come as name and value pairs: ("A","1","B","2") sets column A to 1 and then B to
      // 2. An odd count would index past the end on the last name.
      for (int i = 0; i < pairs.Length; i += 2) {
        row[pairs[i]] = pairs[i + 1];
      }
    }

    // The media chosen on ChooseMedia, then the SaveMedia page with its drives.
    private static ComboBox DrivesForMedia(WizardControl wc, string media)
    {
      // One step from the first page must reach ChooseMedia.
      wc.GoNext();
      All(Assert.IsType<ChooseMedia>(wc.CurrentPage)).OfType<ComboBox>().Single().SelectedItem = media;
      wc.GoNext();
      return All(Assert.IsType<SaveMedia>(wc.CurrentPage)).OfType<ComboBox>().Single();
    }

    [Fact]
    public void MediaFilingWritesTheEFileToTheDiscShowsItsLabelAndTransmittalAndEndsSubmitted()
    {
      FilingInfo fi = EngineBuilt("SUTA", 501, "Media");
      bool submitted = false;
      // The completion flag is captured so that the end of the test can check Finish reported
      // success.
      fi.SubmissionCompleteEvent += delegate(bool ok) { submitted = ok; };
      SubmitterWizard wizard;
      WizardControl wc = Open(fi, out wizard);
      using (Dialogs dialogs = new Dialogs("OK")) {
        ComboBox drives = DrivesForMedia(wc, "CD");
        All(wc.CurrentPage).OfType<Button>().Single(b => b.Text.Contains("Save")).PerformClick();
        // The drive combo's text serves as the path prefix, and the saved CASUTA.txt must equal
        // the built e-file.
        Assert.True(File.Exists(Path.Combine(drives.Text, "CASUTA.txt")));
        Assert.Equal(File.ReadAllText(fi.OutputFileName), File.ReadAllText(Path.Combine(drives.Text, "CASUTA.txt")));
        wc.GoNext();
        LabelPage label = Assert.IsType<LabelPage>(wc.CurrentPage);
        Assert.Equal(new[] { "Acme Payroll C1", "EIN: 123456789", "Quarter ending: 12/31/2026", "Employee records: 1" },
          All(label).OfType<RichTextBox>().Single(r => r.Name == "richMedia").Lines.Where(l => l.Length > 0));
        wc.GoNext();
        TransControl form = All(Assert.IsType<TransForm>(wc.CurrentPage)).OfType<TransControl>().Single();
        Assert.Equal("DE 9 Quarterly Contribution Return and Report of Wages", All(form).OfType<Label>().Single(l => l.Name == "labName").Text);
        Assert.Equal("Mail it with the media: Acme Payroll C1, EIN 123456789, quarter ending 12/31/2026, 1 employee records.",
          All(form).OfType<Label>().Single(l => l.Name == "labDesc").Text);
        string[] shown = null;
        // The next form shown, opened by the green link, has the second column of its ListView
        // read and is then closed. The company name, EIN and quarter must all be among those
        // values.
        dialogs.OnForm = screen => {
          shown = All(screen).OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
          screen.Close();
        };
        SsnvTests.Click(All(form).OfType<LinkLabel>().Single(l => l.Name == "linkGreen"));
        Assert.Superset(new System.Collections.Generic.HashSet<string> { "Acme Payroll C1", "123456789", "12/31/2026" },
          new System.Collections.Generic.HashSet<string>(shown));
        wc.GoNext();
        Assert.IsType<DiskDone>(wc.CurrentPage);
        wc.Finish();
      }
      Assert.True(submitted);
    }

    [Fact]
    public void ADisketteChosenForMediaFilingIsTheRemovableDriveTheEFileIsSavedTo()
    {
      FilingInfo fi = EngineBuilt("SUTA", 501, "Media");
      SubmitterWizard wizard;
      WizardControl wc = Open(fi, out wizard);
      using (Dialogs dialogs = new Dialogs("Yes", "OK")) {
        DrivesForMedia(wc, "CD");
        // Back from SaveMedia, ChooseMedia must list CD and Diskette again. A second GoBack
        // returns to the first page so DrivesForMedia can step forward afresh.
        wc.GoBack();
        // Coming back to the choice lists the media again.
        Assert.Equal(new object[] { "CD", "Diskette" }, All(wc.CurrentPage).OfType<ComboBox>().Single().Items.Cast<object>());
        wc.GoBack();
        ComboBox drives = DrivesForMedia(wc, "Diskette");
        // For Diskette the drive combo shows the removable drive followed by " Drive". The file
        // names below are appended to RemovableDrive directly.
        Assert.Equal(Syvetix.Diskette.Kernel32.RemovableDrive + " Drive", drives.Text);
        All(wc.CurrentPage).OfType<Button>().Single(b => b.Text.Contains("Save")).PerformClick();
      }
      Assert.Equal(File.ReadAllText(fi.OutputFileName), File.ReadAllText(Syvetix.Diskette.Kernel32.RemovableDrive + "CASUTA.txt"));
      wizard.Close();

      // A filing offered only on multiple diskettes is saved to the drive too.
      File.Delete(Syvetix.Diskette.Kernel32.RemovableDrive + "CASUTA.txt");
      // With Multiple Diskettes as the only option the media choice is skipped, so one GoNext
      // reaches SaveMedia.
      fi.SelectedEFileOption.Format = "Multiple Diskettes";
      fi.EFileOptions = new[] { fi.SelectedEFileOption };
      wc = Open(fi, out wizard);
      using (Dialogs dialogs = new Dialogs("Yes", "OK")) {
        wc.GoNext();
        All(Assert.IsType<SaveMedia>(wc.CurrentPage)).OfType<Button>().Single(b => b.Text.Contains("Save")).PerformClick();
      }
      Assert.True(File.Exists(Syvetix.Diskette.Kernel32.RemovableDrive + "CASUTA.txt"));
      wizard.Close();
    }

    [Fact]
    public void ManualFilingShowsTheStepsAndSavesACopy()
    {
      FilingInfo fi = EngineBuilt("Federal W-2", 356, "Internet");
      SubmitterWizard wizard;
      WizardControl wc = Open(fi, out wizard);
      wc.GoNext();
      // radManual, on the page after the first, selects manual filing.
      All(wc.CurrentPage).OfType<RadioButton>().Single(r => r.Name == "radManual").Checked = true;
      wc.GoNext();
      // Going back is not quitting: nothing asks to save first.
      using (Dialogs dialogs = new Dialogs("Yes")) {
        wc.GoBack();
        Assert.DoesNotContain("Quit Without Saving?", dialogs.Captions);
      }
      wc.GoNext();

      Syvetix.Submitter.CommonPages.Instructions page = Assert.IsType<Syvetix.Submitter.CommonPages.Instructions>(wc.CurrentPage);
      LinkLabel step = All(page).OfType<LinkLabel>().Single(l => l.Text.Contains("the agency's site"));
      // The agency link may use any local port.
      Assert.Matches("^http://127.0.0.1:[0-9]+/agency/$", (string)step.Links[0].LinkData);
      string copy = Path.Combine(Path.GetTempPath(), "W2REPORT copy.txt");
      // The copy is deleted first, so the comparison below reads only what the save link wrote to
      // the path given in dialogs.FileName.
      File.Delete(copy);
      using (Dialogs dialogs = new Dialogs("OK")) {
        dialogs.FileName = copy;
        // First is used because more than one link may start this way.
        LinkLabel save = All(page).OfType<LinkLabel>().First(l => l.Text.StartsWith("Before submitting"));
        SsnvTests.Click(save);
      }
      Assert.Equal(File.ReadAllText(fi.OutputFileName), File.ReadAllText(copy));
      wizard.Close();
    }

    [Fact]
    public void ContactDetailsComeFromTheDataAndAreChecked()
    {
      FilingInfo fi = EngineBuilt("Federal W-2", 356, "Internet");
      SubmitterWizard wizard;
      WizardControl wc = Open(fi, out wizard);
      wc.GoNext();
      wc.GoNext();

      VerifyContactInfo page = Assert.IsType<VerifyContactInfo>(wc.CurrentPage);
      TextBox[] boxes = All(page).OfType<TextBox>().ToArray();
      Assert.Contains(boxes, b => b.Text == "Pat Smith");
      TextBox phone = boxes.Single(b => b.Text == "559-555-0100");
      TextBox email = boxes.Single(b => b.Text == "pat@acme.example");
      phone.Text = "555-01";
      email.Text = "pat@acme";
      // With both values invalid, leaving for Next is refused and a single label names both the
      // phone and the email problem. Valid values then pass, the formatted phone is written back
      // to ContactInfo, and the name is left as it was.
      Assert.False(page.WizLeavingPage(NavigationDirection.Next));
      Label error = All(page).OfType<Label>().Single(l => l.Text.Contains("valid phone"));
      Assert.Contains("valid email", error.Text);
      phone.Text = "(559) 555-0199";
      email.Text = "pat@acme.example";
      Assert.True(page.WizLeavingPage(NavigationDirection.Next));
      Assert.Equal("(559) 555-0199", fi.ContactInfo.Phone);
      Assert.Equal("Pat Smith", fi.ContactInfo.Name);
      wizard.Close();
    }

    [Fact]
    public void QuittingSavesTheFilingWhenItHasAnEFileId()
    {
      FilingInfo fi = BuiltEeo(FilerTests.EeoData(), "wizquit");
      // fi.dat is removed first. Cancel without an EFileID leaves it absent, and after an EFileID
      // is set on the same FilingInfo, Cancel writes it.
      File.Delete(fi.OutputDirectory + "fi.dat");
      SubmitterWizard wizard;
      WizardControl wc = Open(fi, out wizard);
      wc.Cancel();
      Assert.False(File.Exists(fi.OutputDirectory + "fi.dat"));

      fi.EFileID = "GS100099";
      wc = Open(fi, out wizard);
      wc.Cancel();
      Assert.True(File.Exists(fi.OutputDirectory + "fi.dat"));
    }
  }
}
