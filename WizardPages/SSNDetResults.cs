/*
 * Wizard page shown once employee verification is done. It links to a spreadsheet of the critical
 * discrepancies and to two web pages of guidance. WizSetupPage caches the shared wizard state. The
 * report link exports that state's ssvMajorProblems list, so it relies on the page having been set
 * up first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;
using Syvetix.GSUtils;

namespace Syvetix.WizardPages
{
	/// <summary>
	/// Summary description for SSNDetResults.
	/// </summary>
	public class SSNDetResults : Syvetix.WizardControl.WizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel linkMajReport;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.LinkLabel linkErrorExplanations;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.PictureBox pictureBox2;
		/// <summary>
		/// Assigned in WizSetupPage from the wizard's State; until then it is null.
		/// </summary>
		StandAloneFilerWizardState ws;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SSNDetResults()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The page has nothing to fill in, so setup only captures the state, whichever way the
		/// user navigated.
		/// </summary>
		public override void WizSetupPage(NavigationDirection nd)
		{
			ws = (StandAloneFilerWizardState) State;
		}
		private void InitializeComponent() 
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SSNDetResults));
			this.label1 = new System.Windows.Forms.Label();
			this.linkMajReport = new System.Windows.Forms.LinkLabel();
			this.label2 = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.linkErrorExplanations = new System.Windows.Forms.LinkLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(80, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(432, 40);
			this.label1.TabIndex = 0;
			this.label1.Text = "You can view the report of critical employee discrepancies by clicking here.  You" +
				" will receive an invoice at a later date for this report.";
			// 
			// linkMajReport
			// 
			this.linkMajReport.Location = new System.Drawing.Point(384, 12);
			this.linkMajReport.Name = "linkMajReport";
			this.linkMajReport.Size = new System.Drawing.Size(71, 23);
			this.linkMajReport.TabIndex = 1;
			this.linkMajReport.TabStop = true;
			this.linkMajReport.Text = "clicking here.";
			this.linkMajReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMajReport_LinkClicked);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(24, 112);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(472, 32);
			this.label2.TabIndex = 2;
			this.label2.Text = "For information on what to do if a name and SSN do not match or if an invalid SSN" +
				" was provided, click here.";
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(72, 126);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(71, 23);
			this.linkLabel1.TabIndex = 3;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "click here.";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// linkErrorExplanations
			// 
			this.linkErrorExplanations.Location = new System.Drawing.Point(448, 80);
			this.linkErrorExplanations.Name = "linkErrorExplanations";
			this.linkErrorExplanations.Size = new System.Drawing.Size(71, 23);
			this.linkErrorExplanations.TabIndex = 5;
			this.linkErrorExplanations.TabStop = true;
			this.linkErrorExplanations.Text = "click here.";
			this.linkErrorExplanations.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkErrorExplanations_LinkClicked);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(24, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(512, 32);
			this.label3.TabIndex = 4;
			this.label3.Text = "For explanations of the various discrepancies that may be found with your employe" +
				"es, click here.";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 184);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(528, 64);
			this.label4.TabIndex = 6;
			this.label4.Text = @"The verification process with the Social Security Administration has been completed.  If no critical employee discrepancies were found or, if your company has purchased the detailed report, and your company wishes, you can continue to create W-2/941(s), etc.  However, if there are critical employee discrepancies that were found and your company has not purchased the detailed report, YOU WILL NOT BE ABLE TO FILE W-2's or 941's until those discrepancies are fixed and verified without discrepancies.  Just like go through your payroll files in the future, simply click here to verify your employees.";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(8, 8);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(64, 64);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 16;
			this.pictureBox2.TabStop = false;
			// 
			// SSNDetResults
			// 
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.linkErrorExplanations);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.linkMajReport);
			this.Controls.Add(this.label1);
			this.Name = "SSNDetResults";
			this.Size = new System.Drawing.Size(560, 288);
			this.StateName = "StandAloneFilerWizardState";
			WizDescription = "Your verification report is below.";
			WizTitle = "Verification Results";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Topic key the wizard uses to find help for this page.
		/// </summary>
		public override string WizGetHelp()
		{
			return "EmployeeVerificationResults";
		}


		private void linkMajReport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Exports the critical list with no description text (null third argument); any
				// failure, such as Excel being unavailable, is logged and shown as an error rather
				// than thrown.
				StandAloneFilerFactory.WriteEmpsToExcel(ws.ssvMajorProblems, "Critical Employee Discrepency Report", 
					null);
			}
			catch(Exception ex)
			{
				Logger.WriteToLog(ex, "Can't show excel sheet.");
				VisualUtils.ShowError("Unable to show a Microsoft Excel sheet on your system.  Please ensure that Microsoft Excel is installed and try again.", "Can't show report");
			}
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			WebUtils.ShowWebPopup("http://www.filingservice.example/SSNVInfo/mismatch_instructions.htm", "Instructions for Handling Invalid Information");
		}

		private void linkErrorExplanations_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			WebUtils.ShowWebPopup("http://www.filingservice.example/SSNVInfo/discrepency_explanations.htm", "Discrepency Message Explanations");
		}
	}
}
