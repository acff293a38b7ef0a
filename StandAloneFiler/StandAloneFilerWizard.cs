/*
 * The window that runs the stand-alone filer's wizard (StandAloneFilerFactory: the employee SSN
 * verification) for the filings of the main window's list. It closes when the wizard ends. Leaving it
 * (Cancel or the window's close box) while the verification page is shown stops that page's batch on
 * the service, as going back from the page does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.Registration;
using Syvetix.WizardControl;
using Syvetix.WizardPages;

namespace Syvetix.StandAloneFiler
{
	public class StandAloneFilerWizard : System.Windows.Forms.Form
	{
		private Syvetix.WizardControl.WizardControl wc;
		private StandAloneFilerFactory factory;

		public StandAloneFilerWizard(FilingInfo[] filings, RegistrationInfo ri)
		{
			InitializeComponent();
			factory = new StandAloneFilerFactory(filings, ri);
			wc.Init(factory);
			wc.LookLikeLongHornAbout();
			wc.HelpPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Help Files";
		}

		/// <summary>The wizard's state: the filings, the registration and the verification's results.</summary>
		public StandAloneFilerWizardState State
		{
			get { return (StandAloneFilerWizardState)factory.GetState(); }
		}

		private void InitializeComponent()
		{
			this.wc = new Syvetix.WizardControl.WizardControl();
			this.SuspendLayout();
			this.wc.DefaultButtonBackColor = SystemColors.Control;
			this.wc.DefaultButtonTextColor = Color.Black;
			this.wc.DefaultContentColor = Color.White;
			this.wc.DefaultDescriptionFont = new Font("Microsoft Sans Serif", 8F);
			this.wc.DefaultDescriptionFontColor = Color.Black;
			this.wc.DefaultDisplayButtons = WizardButtonSets.StandardButtons;
			this.wc.DefaultNavigationColor = Color.White;
			this.wc.DefaultPercentSplit = 0.77;
			this.wc.DefaultSplitBottomColor = Color.FromArgb(125, 165, 224);
			this.wc.DefaultSplitFadeColor = Color.FromArgb(213, 156, 101);
			this.wc.DefaultSplitTopColor = Color.FromArgb(125, 165, 224);
			this.wc.DefaultTitleFont = new Font("Tahoma", 10F, FontStyle.Bold);
			this.wc.DefaultTitleFontColor = Color.White;
			this.wc.Dock = DockStyle.Fill;
			this.wc.HelpAvailable = true;
			this.wc.Name = "wc";
			this.wc.OnWizardQuit += new WizardFinishDelegate(this.wc_OnWizardQuit);
			this.ClientSize = new Size(600, 440);
			this.Controls.Add(this.wc);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "StandAloneFilerWizard";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Employee SSN Verification";
			this.ResumeLayout(false);
		}

		private void wc_OnWizardQuit(object sender, WizardButton lastbutton)
		{
			this.Close();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			SSNVerify verify = wc.CurrentPage as SSNVerify;
			if (verify != null)
			{
				try
				{
					verify.WizLeavingPage(NavigationDirection.Previous);
				}
				catch (Exception ex)
				{
					Logger.WriteToLog(ex, "Error stopping the verification on closing the wizard.");
				}
			}
			base.OnFormClosing(e);
		}
	}
}
