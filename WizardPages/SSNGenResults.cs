/*
 * Wizard page that sums up an SSN verification run and, when critical mismatches exist, offers a
 * paid detailed report. WizSetupPage reads the verified count and both problem lists from the
 * shared wizard state, sets the labels and price, and shows the purchase panel only when there are
 * critical problems. WizLeavingPage uses that panel's visibility to decide whether an order step
 * applies. It then checks the choice and the email signature, places the invoice through the web
 * service, and records the decision in ws.willPay. The minor-problem link exports the minor list
 * to Excel at no charge.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syvetix.StandAloneFiler;
using Syvetix.GSUtils;
using Syvetix.WizardControl;

namespace Syvetix.WizardPages
{
	/// <summary>
	/// Summary description for SSNGenResults.
	/// </summary>
	public class SSNGenResults : Syvetix.WizardControl.WizardPage
	{
		private System.Windows.Forms.Label labVerEmps;
		private System.Windows.Forms.Label labMajorProblems;
		private System.Windows.Forms.Panel panPayforReport;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labWrongEmps;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labTotalCost;
		private System.Windows.Forms.RadioButton radPay;
		private System.Windows.Forms.TextBox txtDigitalSig;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton radNoPay;
		private System.Windows.Forms.LinkLabel labMinorProblemslink;
		private System.Windows.Forms.Label labMinorProblems;
		private System.Windows.Forms.LinkLabel linkWhyCharge;
		private System.Windows.Forms.Label label4;
		StandAloneFilerWizardState ws;
		/// <summary>
		/// Holds the service once an invoice call has returned; while it is set, later Next presses
		/// skip ordering, so one page instance places at most one invoice.
		/// </summary>
		private Syvetix.StandAloneFiler.com.syvetix.www2.GSService gs;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		public SSNGenResults()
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

		public override void WizSetupPage(NavigationDirection nd)
		{
			ws = (StandAloneFilerWizardState) State;

			// # verified
			this.labVerEmps.Text = ws.ssvNumberVerified + " active employees were verified against SSA records.";
			// FromForm changes only the wording of the decline option.
			if(ws.FromForm)
			{
				this.radNoPay.Text = "No, I do not want a detailed report.  I will create my forms with information as-is.";
			}

			// total cost
			panPayforReport.Visible = true;

			// major problems
			this.labMajorProblems.ForeColor = System.Drawing.Color.Red;
			// Any critical mismatch is shown in bold red; the zero case below resets it to black
			// with a regular font.
			this.labMajorProblems.Font = new System.Drawing.Font(this.labMajorProblems.Font.FontFamily, this.labMajorProblems.Font.Size, System.Drawing.FontStyle.Bold);
			
			if(ws.ssvMajorProblems.Count == 0)
			{
				this.labMajorProblems.Text = "Congratulations!  No critical problems were found with any of your employees.";
				this.panPayforReport.Visible = false;
				this.labMajorProblems.ForeColor = System.Drawing.Color.Black;
				this.labMajorProblems.Font = new System.Drawing.Font(this.labMajorProblems.Font.FontFamily, this.labMajorProblems.Font.Size);
			}
			else if(ws.ssvMajorProblems.Count == 1)
			{
				this.labMajorProblems.Text = "There was " + ws.ssvMajorProblems.Count + " name/ssn mismatches found with your employees.";
			}
			else
			{
				this.labMajorProblems.Text = "There were " + ws.ssvMajorProblems.Count + " name/ssn mismatches found with your employees.";
			}
			this.labWrongEmps.Text = ws.ssvMajorProblems.Count.ToString();
			// Price is the count times 1.99 in decimal, e.g. 3 mismatches give 5.97, formatted as
			// currency for the current culture.
			decimal totalCost = (decimal)ws.ssvMajorProblems.Count * 1.99m;
			this.labTotalCost.Text = totalCost.ToString("C");

			// minor problems
			labMinorProblems.Visible = true;
			labMinorProblemslink.Visible = true;
			if(ws.ssvMinorProblems.Count == 0)
			{
				this.labMinorProblems.Text = "There were no minor problems found with your employees.";
				this.labMinorProblems.Visible = false;
				this.labMinorProblemslink.Visible = false;
			}
			else if(ws.ssvMinorProblems.Count == 1)
			{
				this.labMinorProblems.Text = "There was " + ws.ssvMinorProblems.Count + " minor problem found with your employees.";
			}
			else
			{
				this.labMinorProblems.Text = "There were " + ws.ssvMinorProblems.Count + " minor problems found with your employees.";
			}

		}
		private void InitializeComponent() 
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SSNGenResults));
			this.labVerEmps = new System.Windows.Forms.Label();
			this.labMajorProblems = new System.Windows.Forms.Label();
			this.labMinorProblemslink = new System.Windows.Forms.LinkLabel();
			this.panPayforReport = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.linkWhyCharge = new System.Windows.Forms.LinkLabel();
			this.txtDigitalSig = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.radNoPay = new System.Windows.Forms.RadioButton();
			this.radPay = new System.Windows.Forms.RadioButton();
			this.labTotalCost = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labWrongEmps = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labMinorProblems = new System.Windows.Forms.Label();
			this.panPayforReport.SuspendLayout();
			this.SuspendLayout();
			// 
			// labVerEmps
			// 
			this.labVerEmps.Location = new System.Drawing.Point(16, 8);
			this.labVerEmps.Name = "labVerEmps";
			this.labVerEmps.Size = new System.Drawing.Size(408, 23);
			this.labVerEmps.TabIndex = 1;
			this.labVerEmps.Text = "4 Active Employees were verified against SSA Records.";
			// 
			// labMajorProblems
			// 
			this.labMajorProblems.ForeColor = System.Drawing.Color.Black;
			this.labMajorProblems.Location = new System.Drawing.Point(16, 28);
			this.labMajorProblems.Name = "labMajorProblems";
			this.labMajorProblems.Size = new System.Drawing.Size(480, 23);
			this.labMajorProblems.TabIndex = 3;
			this.labMajorProblems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labMinorProblemslink
			// 
			this.labMinorProblemslink.Location = new System.Drawing.Point(296, 52);
			this.labMinorProblemslink.Name = "labMinorProblemslink";
			this.labMinorProblemslink.Size = new System.Drawing.Size(160, 23);
			this.labMinorProblemslink.TabIndex = 4;
			this.labMinorProblemslink.TabStop = true;
			this.labMinorProblemslink.Text = "Click here for a free report.";
			this.labMinorProblemslink.Visible = false;
			this.labMinorProblemslink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labMinorProblems_LinkClicked);
			// 
			// panPayforReport
			// 
			this.panPayforReport.Controls.Add(this.label4);
			this.panPayforReport.Controls.Add(this.linkWhyCharge);
			this.panPayforReport.Controls.Add(this.txtDigitalSig);
			this.panPayforReport.Controls.Add(this.label3);
			this.panPayforReport.Controls.Add(this.radNoPay);
			this.panPayforReport.Controls.Add(this.radPay);
			this.panPayforReport.Controls.Add(this.labTotalCost);
			this.panPayforReport.Controls.Add(this.label2);
			this.panPayforReport.Controls.Add(this.labWrongEmps);
			this.panPayforReport.Controls.Add(this.label1);
			this.panPayforReport.Location = new System.Drawing.Point(8, 76);
			this.panPayforReport.Name = "panPayforReport";
			this.panPayforReport.Size = new System.Drawing.Size(544, 224);
			this.panPayforReport.TabIndex = 5;
			this.panPayforReport.Visible = false;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(512, 23);
			this.label4.TabIndex = 9;
			this.label4.Text = "Would you like to purchase a detailed report of the name/SSN discrepancies within your employees?";
			// 
			// linkWhyCharge
			// 
			this.linkWhyCharge.Location = new System.Drawing.Point(418, 41);
			this.linkWhyCharge.Name = "linkWhyCharge";
			this.linkWhyCharge.Size = new System.Drawing.Size(55, 16);
			this.linkWhyCharge.TabIndex = 8;
			this.linkWhyCharge.TabStop = true;
			this.linkWhyCharge.Text = "Click here";
			this.linkWhyCharge.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWhyCharge_LinkClicked);
			// 
			// txtDigitalSig
			// 
			this.txtDigitalSig.Location = new System.Drawing.Point(376, 152);
			this.txtDigitalSig.Name = "txtDigitalSig";
			this.txtDigitalSig.Size = new System.Drawing.Size(144, 20);
			this.txtDigitalSig.TabIndex = 6;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(48, 152);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(336, 23);
			this.label3.TabIndex = 7;
			this.label3.Text = "Type your corporate email address as authorization for purchase:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radNoPay
			// 
			this.radNoPay.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radNoPay.Location = new System.Drawing.Point(32, 176);
			this.radNoPay.Name = "radNoPay";
			this.radNoPay.Size = new System.Drawing.Size(496, 24);
			this.radNoPay.TabIndex = 5;
			this.radNoPay.Text = "No, I do not want a detailed report.  I will continue submitting my files with in" +
				"formation as-is.";
			this.radNoPay.CheckedChanged += new System.EventHandler(this.radPay_CheckedChanged);
			// 
			// radPay
			// 
			this.radPay.Checked = true;
			this.radPay.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radPay.Location = new System.Drawing.Point(32, 136);
			this.radPay.Name = "radPay";
			this.radPay.Size = new System.Drawing.Size(496, 16);
			this.radPay.TabIndex = 4;
			this.radPay.TabStop = true;
			this.radPay.Text = "Yes, please create the report.  I realize that my company will be invoiced for th" +
				"e amount above.";
			this.radPay.CheckedChanged += new System.EventHandler(this.radPay_CheckedChanged);
			// 
			// labTotalCost
			// 
			this.labTotalCost.Location = new System.Drawing.Point(264, 80);
			this.labTotalCost.Name = "labTotalCost";
			this.labTotalCost.Size = new System.Drawing.Size(100, 23);
			this.labTotalCost.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(128, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(142, 23);
			this.label2.TabIndex = 2;
			this.label2.Text = "employees @ $1.99 each =";
			// 
			// labWrongEmps
			// 
			this.labWrongEmps.Location = new System.Drawing.Point(24, 80);
			this.labWrongEmps.Name = "labWrongEmps";
			this.labWrongEmps.Size = new System.Drawing.Size(100, 23);
			this.labWrongEmps.TabIndex = 1;
			this.labWrongEmps.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(520, 64);
			this.label1.TabIndex = 0;
			this.label1.Text = @"For each employee who has a critical (critical) problem like these, a government penalty of $50 could be assessed against your company for each EE.  By saying yes, we generate a report saying what part of the name/SSN do not match.  You will then have the ability of fixing these employees.  You can then re-verify them by testing their SSNs again without an additional charge.  If these critical discrepancies are minor, such as inverted numbers, a penalty will not be imposed, but you still will not be able to file a W-2 or a 941 for the employee if they are not fixed.  This is an important service that Syvetix is providing to make sure you are not in violation of SSA rules, and we hope that you will see the value of learning which employees are not in conformity with SSA rules.  The price charged covers Syvetix internal costs for the review and research, and for the government's costs to verify and correct your employees.";
			// 
			// labMinorProblems
			// 
			this.labMinorProblems.ForeColor = System.Drawing.Color.Black;
			this.labMinorProblems.Location = new System.Drawing.Point(16, 52);
			this.labMinorProblems.Name = "labMinorProblems";
			this.labMinorProblems.Size = new System.Drawing.Size(304, 23);
			this.labMinorProblems.TabIndex = 6;
			this.labMinorProblems.Text = "There was 1 minor problem found with your employees.";
			this.labMinorProblems.Visible = false;
			// 
			// SSNGenResults
			// 
			this.Controls.Add(this.labMajorProblems);
			this.Controls.Add(this.panPayforReport);
			this.Controls.Add(this.labMinorProblemslink);
			this.Controls.Add(this.labMinorProblems);
			this.Controls.Add(this.labVerEmps);
			this.Name = "SSNGenResults";
			this.Size = new System.Drawing.Size(560, 288);
			this.StateName = "StandAloneFilerWizardState";
			WizDescription = "The process of verifying your employees against SSA records has completed successfu" +
				"lly.";
			WizTitle = "Verification Completed";
			this.Load += new System.EventHandler(this.SSNGenResults_Load);
			this.panPayforReport.ResumeLayout(false);
			this.panPayforReport.PerformLayout();
			this.ResumeLayout(false);

		}

		public override string WizGetHelp()
		{
			return "EmployeeVerificationCompleted";
		}


		private void labMinorProblems_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The wait cursor and DoEvents let the cursor repaint before the export blocks the UI
			// thread; the cursor is restored on both outcomes because the catch swallows errors.
			this.Cursor = Cursors.WaitCursor;
			Application.DoEvents();
			try
			{
				StandAloneFilerFactory.WriteEmpsToExcel(ws.ssvMinorProblems, "Minor Employee Discrepency Report", "This is a report of all the employees whose information had minor discrepancies when compared to the SSA's database.  These discrepancies should be considered points of interest versus serious problems: they will not cause rejections of your files.  Additionally, just because an employee does not appear on this report it does not mean that their Gender/DOB is correct: The SSA does not actually have everyone's Gender/DOB on record and thus is usually not able to verify all of your employees for minor discrepancies.");
			}
			catch(Exception ex)
			{
				Syvetix.GSUtils.Logger.WriteToLog(ex, "Can't show excel sheet.");
				VisualUtils.ShowError("Unable to show a Microsoft Excel sheet on your system.  Please ensure that Microsoft Excel is installed and try again.", "Can't show report");
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Returning false keeps the wizard on this page; going back, or having no critical
		/// problems, passes through without touching ws.willPay.
		/// </summary>
		public override bool WizLeavingPage(NavigationDirection nd)
		{
			// going back orders nothing
			if(nd != NavigationDirection.Next || !panPayforReport.Visible)
				return true;

			// Falls back from TheirCompanyName to CompanyName to "Unknown" only on null, so an
			// empty name is passed along unchanged.
			string companyname = ws.RegistrationInfo.TheirCompanyName ?? ws.RegistrationInfo.CompanyName ?? "Unknown";

			if(this.radNoPay.Checked)
			{
				ws.willPay = false;
				return true;
			}

			// authorized
			if(this.txtDigitalSig.Text == string.Empty)
			{
				VisualUtils.ShowInfo("If you wish to authorize payment for a detailed report then you must type your email address into the 'Digital Signature' box provided.", "Digital Signature Needed");
				return false;
			}

			// valid email address
			if(this.txtDigitalSig.Text.IndexOf("@") == -1 || this.txtDigitalSig.Text.IndexOf(".") == -1)
			{
				VisualUtils.ShowInfo("Please enter a valid corporate email address into the 'Digital Signature' box that's been provided.", "Email Address Invalid");
				return false;
			}

			// create invoice
			try
			{
				// gs is set only after CreateSSNVInvoice returns, so a failed call leaves it null
				// and the next Next press retries the order.
				if(this.gs == null)
				{
					Syvetix.StandAloneFiler.com.syvetix.www2.GSService service = new Syvetix.StandAloneFiler.com.syvetix.www2.GSService();
					service.CreateSSNVInvoice(StandAloneFilerFactory.FactoryWebKey, this.ws.RegistrationInfo.ParentCompanyID, companyname, this.txtDigitalSig.Text, this.ws.ssvMajorProblems.Count);
					this.gs = service;
				}
			}
			catch (Exception ex)
			{
				Syvetix.GSUtils.Logger.WriteToLog(ex, "Error while creating SSNV invoice.");
				VisualUtils.ShowError("Your order for a detailed employee discrepency report could not be processed.  Please try again and, if the error persists, contact support.", "Could not process order");
				return false;
			}
			// willPay becomes true only after an invoice has been placed from this page instance.
			ws.willPay = true;
			return true;
		}

		private void linkWhyCharge_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			WebUtils.ShowWebPopup("http://www.filingservice.example/SSNVInfo/why_report.htm", "Why should I verify Employee Information?");
		}

		private void SSNGenResults_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Both radio buttons share this handler, so the signature box is enabled only while the
		/// pay option is checked.
		/// </summary>
		private void radPay_CheckedChanged(object sender, System.EventArgs e)
		{
			this.txtDigitalSig.Enabled = radPay.Checked;
		}
	}
}
