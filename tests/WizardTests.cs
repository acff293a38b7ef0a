using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syvetix;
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
    private static FilingInfo BuiltEeo(MagDataSet mds, string name)
    {
      FilingInfo fi = FilerTests.EeoFiling(mds, name);
      new FileBuilder(fi).Build(null);
      return fi;
    }

    private static WizardControl Open(FilingInfo fi, out SubmitterWizard wizard)
    {
      Syvetix.GSUtils.Logger.StartLoggingIfNot(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FormsLite.log"));
      wizard = new SubmitterWizard(fi, fi.RegistrationInfo);
      wizard.Show();
      return wizard.Controls.OfType<WizardControl>().Single();
    }

    private static string Shown(Control page)
    {
      return FilerTests.Find<AxSHDocVw.AxWebBrowser>(page, b => true).Controls.OfType<TextBox>().Single().Text;
    }

    private static Button WizardButton(WizardControl wc, string text)
    {
      return All(wc).OfType<Button>().Single(b => b.Text.Replace("&", "").StartsWith(text));
    }

    private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
    {
      foreach (Control c in parent.Controls) {
        yield return c;
        foreach (Control d in All(c)) {
          yield return d;
        }
      }
    }

    [Fact]
    public void TheWizardShowsABuiltFilingsTotalsAndRoutesToItsSubmitter()
    {
      FilingInfo fi = BuiltEeo(FilerTests.EeoData(), "wizeeo");
      SubmitterWizard wizard;
      WizardControl wc = Open(fi, out wizard);

      ViewFilingInfo first = Assert.IsType<ViewFilingInfo>(wc.CurrentPage);
      Assert.Contains("Total Employees", Shown(first));
      Assert.True(WizardButton(wc, "Next").Enabled);
      wc.GoNext();
      Assert.IsType<EEOSubmitPage>(wc.CurrentPage);
      wc.GoBack();
      Assert.Same(first, wc.CurrentPage);
      wizard.Close();
    }

    [Fact]
    public void TheWizardShowsAFilingsErrorsAndGoesNoFurther()
    {
      MagDataSet mds = FilerTests.EeoData();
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
      All(page).OfType<Button>().Single(b => b.Name == "bSubmit").PerformClick();

      string received = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "received");
      Assert.Contains(Directory.GetFiles(received), f => File.ReadAllText(f) == File.ReadAllText(fi.OutputFileName));
      Assert.True(WizardButton(wc, "Finish").Enabled);
      wizard.Close();
    }
  }
}
