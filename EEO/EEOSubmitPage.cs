/*
 * Sends the finished EEO report through the GSService web service from a wizard page with a Submit
 * button. The click handler reads the whole output file into memory and passes it with company and
 * contact details from the EEOSubmitterState. On success it shows the congratulations label and
 * enables Finish. On failure it logs the error and shows the exception's own text only for a
 * UserFriendlyException, a generic message otherwise. It then re-enables Submit for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using GSUtils = Syvetix.GSUtils;
using Syvetix.GSUtils;
using Syvetix.WizardControl;
using static Syvetix.WebAutomater;
using Syvetix.StandAloneFiler;

namespace Syvetix.EEO
{
	public class EEOSubmitPage : Syvetix.WizardControl.WizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bSubmit;
		private System.Windows.Forms.Label labCongrats;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.bSubmit = new System.Windows.Forms.Button();
			this.labCongrats = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(22, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(339, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "When you are ready to submit your file, click the \'Submit\' button below.";
			// 
			// bSubmit
			// 
			this.bSubmit.Location = new System.Drawing.Point(25, 73);
			this.bSubmit.Name = "bSubmit";
			this.bSubmit.Size = new System.Drawing.Size(75, 23);
			this.bSubmit.TabIndex = 1;
			this.bSubmit.Text = "Submit";
			this.bSubmit.UseVisualStyleBackColor = true;
			this.bSubmit.Click += new System.EventHandler(this.button1_Click);
			// 
			// labCongrats
			// 
			this.labCongrats.Location = new System.Drawing.Point(22, 164);
			this.labCongrats.Name = "labCongrats";
			this.labCongrats.Size = new System.Drawing.Size(468, 52);
			this.labCongrats.TabIndex = 2;
			this.labCongrats.Text = "Congratulations, you have successfully E-Filed your EEO Report to the U.S. Equal " +
				"Employment Opportunity Commission.";
			this.labCongrats.Visible = false;
			// 
			// EEOSubmitPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labCongrats);
			this.Controls.Add(this.bSubmit);
			this.Controls.Add(this.label1);
			this.Name = "EEOSubmitPage";
			this.Size = new System.Drawing.Size(532, 304);
			this.WizDescription = "We are now ready to e-file your report";
			this.WizTitle = "Submit EEO Survey";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose has nothing of its
		/// own to free.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Default public constructor
		/// </summary>
		public EEOSubmitPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// The Finish button set is applied on every setup, forward or back.
		/// </summary>
		public override void WizSetupPage(NavigationDirection nd)
		{
			// Let's have buttons enabled
			this.DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			EEOSubmitterState ws = (EEOSubmitterState)this.State;

			// Status: EEO Report created successfully.
			GSUtils.Logger.WriteToLog("EEO Report created successfully-- here comes the e-file.");
			try
			{
				// Disabling Submit first stops a second click from sending the file again while
				// the call runs. It is turned back on only on failure.
				bSubmit.Enabled = false;
				this.Cursor = Cursors.WaitCursor;
				byte[] myFile = null;
				using(FileStream fsr = new FileStream(ws.FilingInfo.OutputFileName, FileMode.Open))
				{
					myFile = new byte[fsr.Length];
					fsr.Read(myFile,0,myFile.Length);
				}
					Syvetix.StandAloneFiler.com.syvetix.www2.GSService application = new Syvetix.StandAloneFiler.com.syvetix.www2.GSService();
					// The report goes as raw bytes along with the parent company ID, company name
					// and contact name and email.
					application.EmailEEOFile("YOUR_SERVICE_KEY", ws.FilingInfo.RegistrationInfo.ParentCompanyID, ws.FilingInfo.ActualCompanyName, ws.FilingInfo.ContactInfo.Name, ws.FilingInfo.ContactInfo.Email, myFile);
					labCongrats.Visible = true;
					this.WizButtonsEnableFinish();
			}
			catch (Exception Exc)
			{
				GSUtils.Logger.WriteToLog("Error while uploading EEO File",Exc);
				if (Exc is UserFriendlyException) 
				{
					VisualUtils.ShowError(Exc.Message, "Transmit Error");
				}
				else 
				{
					VisualUtils.ShowError(GSUtils.GeneralProperties.GlobalThemeInfo.CompanyName + " experienced an error while actually transmitting your file to the EEO Commission.", "Transmit Error");
				}
				bSubmit.Enabled = true;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
	}
}
