/*
 * Drives the filing wizard for filings the engine has built, either to its submit page or to its
 * status page. Transmission is given time to run while the message loop is pumped. Each test then
 * checks the page's transmission label and the status the GSService reports for the filing's
 * EFileID. Dialogs answers the message boxes that submission raises and records their captions, so
 * a test can tell which question was asked.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Syvetix.StandAloneFiler;
using Syvetix.StandAloneFiler.com.syvetix.www2;
using Syvetix.WizardControl;
using Xunit;

namespace FormsLite.Tests
{
  // Automatic filing through the stand-in GSService, from a built filing through the wizard.
  public class AutoFilingTests
  {
    /// <summary>
    /// Polls every 50 ms and calls Application.DoEvents so work on the UI thread keeps running. It
    /// returns on success or at the deadline without failing, so the caller's assert reports a
    /// timeout.
    /// </summary>
    private static void WaitFor(Func<bool> done, int seconds)
    {
      DateTime until = DateTime.Now.AddSeconds(seconds);
      while (!done() && DateTime.Now < until) {
        Application.DoEvents();
        Thread.Sleep(50);
      }
    }

    private static Label Transmission(WizardPage page)
    {
      return WizardTests.All(page).OfType<Label>().Single(l => l.Name == "labTrans");
    }

    /// <summary>
    /// Asks the service for the filing's submission status using the submitter wizard's web key.
    /// The message it also returns is ignored.
    /// </summary>
    private static string Status(string efileId)
    {
      string message;
      return new GSService().GetSubStatus(SubmitterWizardState.WebKey, efileId, out message);
    }

    // ViewFilingInfo, then the submitter's pages up to its submit page (the contact is the data's).
    private static WizardPage ToSubmitPage(FilingInfo fi, int nexts, Dialogs dialogs)
    {
      // Each GoNext advances one page, so nexts counts pages after the first one shown. The
      // dialogs argument matters only because the caller's using keeps its answers running while
      // the pages open.
      SubmitterWizard wizard;
      WizardControl wc = WizardTests.Open(fi, out wizard);
      for (int i = 0; i < nexts; i++) {
        wc.GoNext();
      }
      return wc.CurrentPage;
    }

    [Fact]
    public void AW2IsFiledAutomaticallyUntilSubmitted()
    {
      FilingInfo fi = WizardTests.EngineBuilt("Federal W-2", 356, "Internet");
      using (Dialogs dialogs = new Dialogs("OK")) {
        WizardPage submit = ToSubmitPage(fi, 3, dialogs);
        Assert.IsType<Syvetix.Submitter.FedW2Auto.Submit>(submit);
        // Transmission finishes asynchronously, so the label is awaited for up to 30 seconds
        // before it is asserted.
        WaitFor(() => Transmission(submit).Text == "W2 Transmitted", 30);
        Assert.Equal("W2 Transmitted", Transmission(submit).Text);
      }
      Assert.StartsWith("GS", fi.EFileID);
      Assert.Equal("Submitted", Status(fi.EFileID));
    }

    [Fact]
    public void CancellingAW2SubmissionAbortsIt()
    {
      FilingInfo fi = WizardTests.EngineBuilt("Federal W-2", 356, "Internet");
      using (Dialogs dialogs = new Dialogs("OK")) {
        WizardPage submit = ToSubmitPage(fi, 3, dialogs);
        // Cancelling takes effect at once: both the label and the service's Aborted status are
        // checked without waiting.
        WizardTests.All(submit).OfType<Button>().Single(b => b.Name == "bCancel").PerformClick();
        Assert.Equal("Your transmission has been cancelled.", Transmission(submit).Text);
      }
      Assert.Equal("Aborted", Status(fi.EFileID));
    }

    [Fact]
    public void A1099IsTransmittedAndASecondOneForThePeriodAsksFirst()
    {
      FilingInfo fi = WizardTests.EngineBuilt("1099", 357, "Internet", "12/31/2027");
      using (Dialogs dialogs = new Dialogs("Yes", "OK")) {
        WizardPage submit = ToSubmitPage(fi, 2, dialogs);
        Assert.IsType<Syvetix.Submitter.CommonPages.GenericSubmit>(submit);
        Assert.Equal("File Transmitted", Transmission(submit).Text);
        // The first 1099 for a period raises no message box, so none of the answers is used and no
        // caption is recorded.
        Assert.Empty(dialogs.Captions);
      }
      Assert.StartsWith("GS", fi.EFileID);

      // A second filing for the same period asks whether to continue, and answering No cancels it.
      // Distinct allows for the same box being recorded on more than one timer tick.
      FilingInfo again = WizardTests.EngineBuilt("1099", 357, "Internet", "12/31/2027");
      using (Dialogs dialogs = new Dialogs("No")) {
        WizardPage submit = ToSubmitPage(again, 2, dialogs);
        Assert.Equal("Submission cancelled.", Transmission(submit).Text);
        Assert.Equal(new[] { "Continue Submitting?" }, dialogs.Captions.Distinct());
      }
    }

    [Fact]
    public void ALate1099IsFlagged()
    {
      FilingInfo fi = WizardTests.EngineBuilt("1099", 357, "Internet", "12/31/2023");
      using (Dialogs dialogs = new Dialogs("No")) {
        WizardPage submit = ToSubmitPage(fi, 2, dialogs);
        Assert.Equal("Submission cancelled.", Transmission(submit).Text);
        Assert.Equal(new[] { "Continue With Late Filing?" }, dialogs.Captions.Distinct());
      }
    }

    [Fact]
    public void TheStatusPageShowsWhatTheServiceHolds()
    {
      FilingInfo fi = WizardTests.EngineBuilt("1099", 357, "Internet", "12/31/2028");
      using (Dialogs dialogs = new Dialogs("OK")) {
        ToSubmitPage(fi, 2, dialogs);
      }
      // Reopened from history with the FIRE format, the filing reaches the status page after a
      // single Next.
      fi.FromHistory = true;
      fi.SelectedEFileOption.Format = "FIRE";

      using (Dialogs dialogs = new Dialogs("OK")) {
        WizardPage status = ToSubmitPage(fi, 1, dialogs);
        Assert.IsType<Syvetix.Submitter.CommonPages.Status>(status);
        Assert.Equal(fi.EFileID, WizardTests.All(status).OfType<Label>().Single(l => l.Name == "labEFileID").Text);
        string[] tags, values;
        new GSService().GetGenericEFileStatus(fi.EFileID, out tags, out values);
        Assert.Equal(values[Array.IndexOf(tags, "Status")], WizardTests.All(status).OfType<Label>().Single(l => l.Name == "labStatus").Text);
      }
    }
  }
}
