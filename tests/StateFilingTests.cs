/*
 * Drives the internet submitter wizard for state filings against a local agency site. Each wizard
 * test gets a filing from WizardTests.EngineBuilt, picks a submission method on FilingOption, then
 * fills the login page by labels or parameters and steps through to ConfirmationAutomatic. A
 * Dialogs object is created with button texts around the steps, and its Captions are checked to
 * see what was asked. Two tests use WebAutomater directly: one lists a script's parameters, and
 * one runs a script in an Internet Explorer instance and acts on the live page.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syvetix;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;
using Syvetix.WizardPages;
using Xunit;

namespace FormsLite.Tests
{
  // Automatic state filing through the internet submitter and the browser stand-in, on the stand-in agency site.
  public class StateFilingTests
  {
    private static string Received(string name)
    {
      // The SUTA test reads the agency site's received.log from this folder under the test output.
      return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "received", name);
    }

    // Fills the LoginInformation page's fields, by their labels, as a user would.
    private static void LogIn(WizardPage page, string password)
    {
      // Only visible labels named lbField... count. Each is paired with the text box whose name
      // swaps the lb prefix for tb, so lbField1 goes with tbField1. A label starting with User
      // gets demo, one starting with Password gets the given password, and any other gets a
      // nine-digit number. Single fails if a box is missing or doubled.
      Label[] labels = WizardTests.All(page).OfType<Label>().Where(l => l.Visible && l.Name.StartsWith("lbField")).ToArray();
      foreach (Label label in labels) {
        TextBox box = WizardTests.All(page).OfType<TextBox>().Single(t => t.Name == label.Name.Replace("lb", "tb"));
        box.Text = label.Text.StartsWith("User") ? "demo" : label.Text.StartsWith("Password") ? password : "123456789";
      }
    }

    // The wizard of a state filing, past its choice of submission methods with the one named chosen.
    private static WizardControl Open(string report, int specId, string method, out SubmitterWizard wizard)
    {
      // The first GoNext leaves the opening page for FilingOption. The second passes it with the
      // named method checked, and Single fails if that method's text appears twice.
      WizardControl wc = WizardTests.Open(WizardTests.EngineBuilt(report, specId, "Internet"), out wizard);
      wc.GoNext();
      WizardTests.All(Assert.IsType<FilingOption>(wc.CurrentPage)).OfType<RadioButton>().Single(r => r.Text == method).Checked = true;
      wc.GoNext();
      return wc;
    }

    [Fact]
    public void ANewHireReportIsUploadedToTheStateSiteAndConfirmed()
    {
      SubmitterWizard wizard;
      WizardControl wc = Open("New Hire", 601, "Website Upload AUTO", out wizard);
      using (Dialogs dialogs = new Dialogs("Yes", "OK")) {
        Assert.IsType<LoginInformation>(wc.CurrentPage);
        LogIn(wc.CurrentPage, "demo123");
        wc.GoNext();
        Assert.IsType<Syvetix.Submitter.CommonPages.VerifyContactInfo>(wc.CurrentPage);
        // Coming back asks for the same fields once.
        wc.GoBack();
        Assert.Equal(2, WizardTests.All(wc.CurrentPage).OfType<Label>().Count(l => l.Visible && l.Name.StartsWith("lbField")));
        LogIn(wc.CurrentPage, "demo123");
        // After logging in again, one step reaches VerifyContactInfo and the next reaches
        // SubmitFile.
        wc.GoNext();
        wc.GoNext();
        Assert.IsType<SubmitFile>(wc.CurrentPage);
        // Submitting from SubmitFile must land on ConfirmationAutomatic.
        wc.GoNext();
        Assert.IsType<ConfirmationAutomatic>(wc.CurrentPage);
      }
      // The e-file id is read from the wizard state, and the page's lbEFileID label must show that
      // same value.
      InternetSubmitterWizardState state = (InternetSubmitterWizardState)wc.CurrentPage.State;
      Assert.StartsWith("CA2", state.EFileID);
      Assert.Equal(state.EFileID, WizardTests.All(wc.CurrentPage).OfType<Label>().Single(l => l.Name == "lbEFileID").Text);
      wizard.Close();
    }

    [Fact]
    public void AWrongPasswordIsReportedAsTheSiteRefusesIt()
    {
      SubmitterWizard wizard;
      WizardControl wc = Open("New Hire", 601, "Website Upload AUTO", out wizard);
      using (Dialogs dialogs = new Dialogs("Yes", "OK")) {
        LogIn(wc.CurrentPage, "wrong");
        // With the refused password the wizard still reaches SubmitFile after three steps, but at
        // least one dialog must have been shown on the way.
        wc.GoNext();
        wc.GoNext();
        wc.GoNext();
        Assert.IsType<SubmitFile>(wc.CurrentPage);
        Assert.NotEmpty(dialogs.Captions);
      }
      wizard.Close();
    }
  
    [Fact]
    public void ASutaReportIsFiledByTheScriptWithTheParametersAskedFor()
    {
      SubmitterWizard wizard;
      WizardControl wc = Open("SUTA", 501, "Website Upload AUTO", out wizard);
      using (Dialogs dialogs = new Dialogs("Yes", "OK")) {
        LoginInfoSUTA login = Assert.IsType<LoginInfoSUTA>(wc.CurrentPage);
        // The parameters asked for must be exactly these three, in this order.
        LoginParameter[] asked = WizardTests.All(login).OfType<LoginParameter>().ToArray();
        Assert.Equal(new[] { "@UserID", "@Password", "@FEIN" }, asked.Select(p => p.Parameter));
        // With the boxes still empty, Next keeps the same page instance and raises a dialog
        // captioned Missing Login Information.
        wc.GoNext();
        Assert.Same(login, wc.CurrentPage);
        Assert.Contains("Missing Login Information", dialogs.Captions);
        // Each LoginParameter holds exactly one TextBox. @UserID and @Password get the demo
        // values, and any other parameter, here @FEIN, gets a nine-digit number. This is kept as a
        // lambda because it is applied again after coming back.
        Action fill = () => {
          foreach (LoginParameter p in WizardTests.All(wc.CurrentPage).OfType<LoginParameter>()) {
            p.Controls.OfType<TextBox>().Single().Text = p.Parameter == "@UserID" ? "demo" : p.Parameter == "@Password" ? "demo123" : "123456789";
          }
        };
        fill();
        wc.GoNext();
        // Coming back asks for each parameter once, and the ones given then are used.
        wc.GoBack();
        Assert.Equal(3, WizardTests.All(wc.CurrentPage).OfType<LoginParameter>().Count());
        fill();
        wc.GoNext();
        wc.GoNext();
        Assert.IsType<SubmitFile>(wc.CurrentPage);
        wc.GoNext();
        Assert.IsType<ConfirmationAutomatic>(wc.CurrentPage);
      }
      string efileId = ((InternetSubmitterWizardState)wc.CurrentPage.State).EFileID;
      Assert.StartsWith("CA2", efileId);
      // The agency's received.log must hold a line with the same e-file id, which ties the
      // confirmation to what the site actually received.
      Assert.Contains(File.ReadAllLines(Received(Path.Combine("agency", "received.log"))), line => line.Contains(efileId));
      wizard.Close();
    }

    [Fact]
    public void TheEMailMethodLeadsToItsInstructions()
    {
      SubmitterWizard wizard;
      WizardControl wc = Open("SUTA", 501, "EMAIL", out wizard);
      Instructions page = Assert.IsType<Instructions>(wc.CurrentPage);
      // Single fails if more than one instruction link starts with this text.
      LinkLabel step = WizardTests.All(page).OfType<LinkLabel>().Single(l => l.Text.StartsWith("E-mail the saved file"));
      // The mail target is carried in the first link's LinkData.
      Assert.Equal("mailto:efile@agency.example", (string)step.Links[0].LinkData);
      // Coming back lists each method once, and another can still be chosen.
      using (Dialogs dialogs = new Dialogs("Yes", "OK")) {
        wc.GoBack();
        // Going back is not quitting: nothing asks to save first.
        Assert.DoesNotContain("Quit Without Saving?", dialogs.Captions);
        RadioButton[] methods = WizardTests.All(Assert.IsType<FilingOption>(wc.CurrentPage)).OfType<RadioButton>().ToArray();
        // Equal counts of buttons and distinct texts mean that no method is listed twice after
        // coming back.
        Assert.Equal(methods.Length, methods.Select(r => r.Text).Distinct().Count());
        methods.Single(r => r.Text == "Website Upload AUTO").Checked = true;
        wc.GoNext();
        Assert.IsType<LoginInfoSUTA>(wc.CurrentPage);
      }
      wizard.Close();
    }

    [Fact]
    public void WebAutomaterListsAScriptsParameters()
    {
      string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "script.xml");
      // Two SetParameter steps surround a Navigate, so the checks below show that only
      // SetParameter steps are listed, in document order, each with its variable and test value.
      File.WriteAllText(script, "<WebAutomater><SetParameter variable=\"@UserID\" desc=\"User\" testValue=\"demo\" />"
        + "<Navigate url=\"http://127.0.0.1:8731/agency/login\" /><SetParameter variable=\"@Filename\" desc=\"File\" testValue=\"x\" /></WebAutomater>");

      Syvetix.WebAutomater.Parameter[] parameters = Syvetix.WebAutomater.GetParameters(script);

      Assert.Equal(new[] { "@UserID", "@Filename" }, parameters.Select(p => p.Variable));
      Assert.Equal("demo", parameters[0].TestValue);
    }

    [Fact]
    public void AScriptGoesOnPastAFieldThePageLacksAndItsAutomaterMayBeClosedInAUsingBlock()
    {
      string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "script2.xml");
      // The middle step names a field the login page lacks. The last step still setting username
      // shows that the run carried on past it.
      File.WriteAllText(script, "<WebAutomater><Navigate url=\"http://127.0.0.1:8731/agency/login\" />"
        + "<SetInputStringValueByName inputName=\"nosuchfield\" elementValue=\"x\" />"
        + "<SetInputStringValueByName inputName=\"username\" elementValue=\"demo\" /></WebAutomater>");

      SHDocVw.InternetExplorer ie = new SHDocVw.InternetExplorer();
      // The using block disposes the automater even after the explicit Close inside it, and both
      // must be allowed.
      using (Syvetix.WebAutomater automater = Syvetix.WebAutomater.Attach(ie)) {
        automater.RunXml(script, null);
        Assert.Equal("demo", automater.GetInputValue("username"));

        // A menu in a div of class nav, a select of class select, and an option whose text has parentheses.
        ((mshtml.HTMLDocument)ie.Document).body.innerHTML += "<div class=\"nav\"><a href=\"/agency/register\">Register</a></div>"
          + "<select class=\"select\" id=\"plan\"><option value=1>Plan A</option><option value=2>Plan (A)</option></select>";
        automater.SetInputStringValueByName("username", "demo2");
        // The option is picked by its text, parentheses included. A value of 2 shows that "Plan
        // (A)" was chosen and not "Plan A".
        automater.SelectValueByOption("plan", "Plan (A)");
        Assert.Equal("2", ((mshtml.HTMLSelectElementClass)((mshtml.HTMLDocument)ie.Document).getElementById("plan")).value);
        // The anchor is found by its absolute href, and the document's URL must afterwards contain
        // the register path.
        automater.ClickAnchorWithHREF("http://127.0.0.1:8731/agency/register");
        Assert.Contains("/agency/register", ((mshtml.HTMLDocument)ie.Document).URL);
        automater.Close();
      }
    }
  }
}
