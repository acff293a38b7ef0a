/*
 * Wizard page where the user picks automatic or manual W2 submission. Entering the page puts the
 * theme's company name into the automatic option's description, and leaving it stores the choice
 * in the shared wizard state.
 */
namespace Syvetix.Submitter.CaSutaAuto
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Web.Services.Protocols;
	using Syvetix.WizardControl;
	using Syvetix.GSUtils;

	public class ManOrAuto : Syvetix.WizardControl.WizardPage
	{
		private System.Windows.Forms.RadioButton radAuto;
		private System.Windows.Forms.Label labAuto;
		private System.Windows.Forms.Label labManual;
		private System.Windows.Forms.RadioButton radManual;

		public override string WizGetHelp()
		{
		
			return "ManAuto";
		}

		private System.ComponentModel.Container components = null;
		
		public ManOrAuto()
		{
			InitializeComponent();

		}

		public override void WizSetupPage(NavigationDirection nd)
		{
			base.WizSetupPage (nd);
	
			labAuto.Text = Syvetix.GSUtils.GeneralProperties.GlobalThemeInfo.CompanyName + 
				" will log into the Social Security Administration's servers and securely transmit your W2 information.  Once transmitted, you will receive a government EFile Identifier which can later be used to reference your submission.";
		
		}


		public override bool WizLeavingPage(NavigationDirection nd)
		{
			// Throws InvalidCastException if the wizard state is not a CASUTAAutoState.
			CASUTAAutoState autoState = (CASUTAAutoState)base.State;

			// False means manual: both radio buttons sit in this page's controls, so checking one
			// clears the other.
			autoState.AutoSubmission = radAuto.Checked;

			// Leaving is never blocked, in either direction.
			return true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// radAuto starts checked, so automatic is the default choice.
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
			this.labManual.Text = "You will be given steps that guide you through logging into the Social Security Administration\'s website and uploading your W2 information.  You will walk through pages of the website and will recevie confirmation information when finished.";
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
