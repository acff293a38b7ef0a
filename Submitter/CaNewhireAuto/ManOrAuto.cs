/*
 * Wizard page that asks whether the new-hire report is sent automatically or by following manual
 * steps. WizSetupPage fills the automatic option's description with the theme's company name, and
 * WizLeavingPage copies the radio choice into the shared CANewHireAutoState.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.StandAloneFiler;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler.com.syvetix.www2;

namespace Syvetix.Submitter.CaNewhireAuto
{
	/// <summary>
	/// Summary description for ManOrAuto.
	/// </summary>
	public class ManOrAuto : WizardPage
	{
		private System.Windows.Forms.RadioButton radAuto;
		private System.Windows.Forms.Label labAuto;
		private System.Windows.Forms.Label labManual;
		private System.Windows.Forms.RadioButton radManual;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public override string WizGetHelp()
		{
			return "ManAuto";
		}

		public ManOrAuto()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}

		public override void WizSetupPage(NavigationDirection nd)
		{
			// Base setup runs first, then the label text is rebuilt on every visit.
			base.WizSetupPage (nd);
			this.labAuto.Text = GeneralProperties.GlobalThemeInfo.CompanyName + " will log into the FSET servers and securely transmit your New Hire information.  Once transmitted, you will receive a government EFile Identifier which can later be used to reference your submission.";
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			CANewHireAutoState ws = (CANewHireAutoState) this.State;
			// Automatic is checked by default, so the state records true unless Manual is picked;
			// returning true lets navigation go ahead in either direction.
			ws.AutoSubmission = this.radAuto.Checked;
			return true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal, not during finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.radAuto = new System.Windows.Forms.RadioButton();
			this.labAuto = new System.Windows.Forms.Label();
			this.labManual = new System.Windows.Forms.Label();
			this.radManual = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// radAuto
			// 
			this.radAuto.Checked = true;
			this.radAuto.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radAuto.Location = new System.Drawing.Point(32, 32);
			this.radAuto.Name = "radAuto";
			this.radAuto.Size = new System.Drawing.Size(200, 24);
			this.radAuto.TabIndex = 0;
			this.radAuto.TabStop = true;
			this.radAuto.Text = "Automatic Submission";
			// 
			// labAuto
			// 
			this.labAuto.Location = new System.Drawing.Point(48, 52);
			this.labAuto.Name = "labAuto";
			this.labAuto.Size = new System.Drawing.Size(408, 64);
			this.labAuto.TabIndex = 1;
			this.labAuto.Text = "label1";
			// 
			// labManual
			// 
			this.labManual.Location = new System.Drawing.Point(48, 151);
			this.labManual.Name = "labManual";
			this.labManual.Size = new System.Drawing.Size(408, 64);
			this.labManual.TabIndex = 3;
			this.labManual.Text = "You will be given steps that guide you through transmitting your New Hire Information to CA FSET.";
			// 
			// radManual
			// 
			this.radManual.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radManual.Location = new System.Drawing.Point(32, 131);
			this.radManual.Name = "radManual";
			this.radManual.Size = new System.Drawing.Size(200, 24);
			this.radManual.TabIndex = 2;
			this.radManual.Text = "Manual Submission";
			// 
			// ManOrAuto
			// 
			this.Controls.Add(this.labManual);
			this.Controls.Add(this.radManual);
			this.Controls.Add(this.labAuto);
			this.Controls.Add(this.radAuto);
			this.Name = "ManOrAuto";
			this.WizDescription = "Choose how you wish to submit this electronic report.";
			this.WizTitle = "Choose Submission Method";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
