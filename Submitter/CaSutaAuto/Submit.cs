/*
 * Uploads the California SUTA electronic file to a web service and polls it until the filing is
 * submitted or aborted. WizSetupPage stores the wizard state, and WizPerformPageAction runs
 * bTransmit_Click, which calls SubmitFile to upload the compressed output file and get an EFileID.
 * When that succeeds, a timer calls statusTimer_Tick every 10 seconds, and each tick restarts the
 * timer only while the status is neither "Submitted" nor "Aborted". The cancel button asks the
 * service to cancel and sets a flag that the next tick reads to stop polling. Leaving the page
 * stops the timer and reports the submission complete, first asking for confirmation if the
 * completion panel is not shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms; 
using Syvetix.WizardControl;
using Syvetix.StandAloneFiler;
using Syvetix.StandAloneFiler.com.syvetix.www2;
using Syvetix.GSUtils;  
using System.Threading;

namespace Syvetix.Submitter.CaSutaAuto
{
	/// <summary>
	/// Summary description for Submit.
	/// </summary>
	public class Submit : WizardPage
	{
		/// <summary>
		/// Passed as the first argument to every GSService call on this page.
		/// </summary>
		private const string ServiceKey = "SERVICE_KEY_PLACEHOLDER";

		private System.Windows.Forms.Label labDone;
		private System.Windows.Forms.Panel panTransmit;
		private System.Windows.Forms.PictureBox picTransmit;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Panel panCompleted;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.Label labTrans;
		private System.Windows.Forms.Button bCancel;
		/// <summary>
		/// Null until WizSetupPage runs; SubmitFile, bCancel_Click and statusTimer_Tick all
		/// dereference it, so the page must be set up before any of them runs.
		/// </summary>
		private CASUTAAutoState ws = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// A Windows Forms timer raises Tick on the UI thread, so the tick handler can update
		/// controls directly.
		/// </summary>
		System.Windows.Forms.Timer statusTimer = new System.Windows.Forms.Timer();

		//flag to indicate whether user canceled the submission
		private bool submissionCancelled = false;

		public Submit()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Submit));
			this.labDone = new System.Windows.Forms.Label();
			this.panTransmit = new System.Windows.Forms.Panel();
			this.labTrans = new System.Windows.Forms.Label();
			this.picTransmit = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.panCompleted = new System.Windows.Forms.Panel();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.bCancel = new System.Windows.Forms.Button();
			this.panTransmit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picTransmit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.panCompleted.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.SuspendLayout();
			// 
			// labDone
			// 
			this.labDone.Location = new System.Drawing.Point(16, 96);
			this.labDone.Name = "labDone";
			this.labDone.Size = new System.Drawing.Size(384, 48);
			this.labDone.TabIndex = 15;
			this.labDone.Text = "Your California SUTA file has been successfully reported to the State of Californ" +
				"ia.  A confirmation email has been sent to the address entered on the previous s" +
				"creen.";
			// 
			// panTransmit
			// 
			this.panTransmit.Controls.Add(this.labTrans);
			this.panTransmit.Controls.Add(this.picTransmit);
			this.panTransmit.Location = new System.Drawing.Point(8, 8);
			this.panTransmit.Name = "panTransmit";
			this.panTransmit.Size = new System.Drawing.Size(480, 48);
			this.panTransmit.TabIndex = 18;
			// 
			// labTrans
			// 
			this.labTrans.Location = new System.Drawing.Point(48, 16);
			this.labTrans.Name = "labTrans";
			this.labTrans.Size = new System.Drawing.Size(424, 32);
			this.labTrans.TabIndex = 20;
			this.labTrans.Text = "Your file is being transmitted.  This could take several minutes, please be patie" +
				"nt.";
			// 
			// picTransmit
			// 
			this.picTransmit.Image = ((System.Drawing.Image)(resources.GetObject("picTransmit.Image")));
			this.picTransmit.Location = new System.Drawing.Point(8, 8);
			this.picTransmit.Name = "picTransmit";
			this.picTransmit.Size = new System.Drawing.Size(32, 32);
			this.picTransmit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picTransmit.TabIndex = 19;
			this.picTransmit.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(32, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 19;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(32, 48);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(32, 32);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 20;
			this.pictureBox2.TabStop = false;
			// 
			// panCompleted
			// 
			this.panCompleted.BackColor = System.Drawing.Color.White;
			this.panCompleted.Controls.Add(this.pictureBox5);
			this.panCompleted.Controls.Add(this.pictureBox4);
			this.panCompleted.Controls.Add(this.label3);
			this.panCompleted.Controls.Add(this.label2);
			this.panCompleted.Controls.Add(this.pictureBox1);
			this.panCompleted.Controls.Add(this.pictureBox2);
			this.panCompleted.Controls.Add(this.labDone);
			this.panCompleted.Location = new System.Drawing.Point(8, 56);
			this.panCompleted.Name = "panCompleted";
			this.panCompleted.Size = new System.Drawing.Size(480, 192);
			this.panCompleted.TabIndex = 22;
			this.panCompleted.Paint += new System.Windows.Forms.PaintEventHandler(this.panCompleted_Paint);
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new System.Drawing.Point(8, 58);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(20, 20);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox5.TabIndex = 26;
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(8, 18);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(20, 20);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox4.TabIndex = 25;
			this.pictureBox4.TabStop = false;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(72, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(201, 23);
			this.label3.TabIndex = 23;
			this.label3.Text = "State of California Received E-File";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(72, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(201, 23);
			this.label2.TabIndex = 22;
			this.label2.Text = "Electronic Report Created";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bCancel
			// 
			this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bCancel.Location = new System.Drawing.Point(56, 56);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(112, 23);
			this.bCancel.TabIndex = 30;
			this.bCancel.Text = "Cancel Submission";
			this.bCancel.Visible = false;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// Submit
			// 
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.panTransmit);
			this.Controls.Add(this.panCompleted);
			this.Name = "Submit";
			this.Size = new System.Drawing.Size(500, 272);
			this.StateName = "InternetSubmitterWizardState";
			this.WizDescription = "Transmitting EFile to the State of California";
			this.WizTitle = "EFiling your Form";
			this.panTransmit.ResumeLayout(false);
			this.panTransmit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picTransmit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.panCompleted.ResumeLayout(false);
			this.panCompleted.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override string WizGetHelp()
		{
			return "SubmitCASutaAuto";
		}
		
		public override void WizSetupPage(NavigationDirection nd)
		{
            // The wizard's state must be a CASUTAAutoState, or this cast throws.
            ws = (CASUTAAutoState)this.State;
			this.DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			// The completion panel becomes visible only when a tick sees "Submitted", so this is
			// the test for a finished transmission.
			if (!this.panCompleted.Visible)
			{
				if (DialogResult.No == MessageBox.Show("You have not yet transmitted your electronic report.  Are you sure you wish to quit?", "Confirm Finish", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return false;
				}
			}
			// Polling is stopped and unhooked in either direction, so no tick can run against a
			// page that has been left.
			this.statusTimer.Stop();
			this.statusTimer.Tick -= new EventHandler(this.statusTimer_Tick);
			try
			{
				// Any exception from reporting completion is swallowed so that leaving the page
				// still succeeds.
				ws.FilingInfo.OnSubmissionComplete(true);
			}
			catch {}
			return true;
		}

		public override void WizPerformPageAction(NavigationDirection nd)
		{
			this.bTransmit_Click(null, null);
		}

		private void bTransmit_Click(object sender, System.EventArgs e)
		{
			this.panCompleted.Visible = false;
			this.panTransmit.Visible = true;
			this.labTrans.Text = "Preparing to submit your file.";
			this.picTransmit.Enabled = true;
			try
			{
				// SubmitFile returns false when the service gives back no EFileID, and this branch
				// then shows "Submission cancelled."
				if (!this.SubmitFile())
				{
					this.labTrans.Text = "Submission cancelled.";
					this.picTransmit.Visible = false;
					this.Cursor = Cursors.Default;
					return;
				}

				this.Cursor = Cursors.WaitCursor;
			}
			catch(UserFriendlyException ufe)
			{
				Logger.WriteToLog(ufe, "ufe error transmitting CA SUTA file.");
				this.labTrans.Text = "Submission failed";
				this.picTransmit.Visible = false;
				this.WizButtonsEnablePrev();
				this.Cursor = Cursors.Default;
				VisualUtils.ShowError(ufe.Message, "Submission Error");
			}
			catch(Exception exc)
			{
				Logger.WriteToLog(exc, "Error transmitting CA SUTA file.");
				this.labTrans.Text = "Submission failed";
				this.picTransmit.Visible = false;
				this.WizButtonsEnablePrev();
				this.Cursor = Cursors.Default;
				VisualUtils.ShowError("An unexpected error occurred while submitting your file.  Please try again and, if the problem persists, contact " + GeneralProperties.GlobalThemeInfo.SupportName + ".", "Submission Error");
			}
		}

		private bool SubmitFile()
		{
            // The filing and registration details are merged into the object whose fields become
            // the upload arguments.
            Syvetix.StandAloneFiler.com.syvetix.www2.EFileInfo filingInfo = SubmitterUtils.FillEInfo(ws.FilingInfo, ws.RegistrationInfo);
			Logger.WriteToLog("Finished filling up EFileInfo Object.");

			if (GeneralProperties.AtParks && DialogResult.Yes == MessageBox.Show("You appear to be an internal user.  Would you like to submit this file in test mode?", "Test Mode", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
			{
				filingInfo.SendTest = true;
			}

			// The output file is sent as compressed bytes inside the same call, not as a separate
			// upload.
			filingInfo.ReturnFile = Crypto.CompressFileToBytes(ws.FilingInfo.OutputFileName);
			
			Syvetix.StandAloneFiler.com.syvetix.www2.GSService gs = new Syvetix.StandAloneFiler.com.syvetix.www2.GSService();
			
			try
			{
				this.bCancel.Visible = true;
				this.WizButtonsDisablePrev();
				// Pumps pending messages so that the cancel button and the disabled Previous
				// button are drawn before the blocking upload call.
				Application.DoEvents();

				string status = null;
				// The returned ID is stored on the shared filing info as well, because
				// bCancel_Click and statusTimer_Tick read it from there.
				ws.FilingInfo.EFileID = filingInfo.EFileID = gs.UploadSubmission(
                    ServiceKey, filingInfo.SendTest,
                    filingInfo.CompanyID, filingInfo.CompanyName, filingInfo.ReportingPeriod, filingInfo.TaxType,
                    filingInfo.SubType, filingInfo.ContactName, filingInfo.ContactEmail, filingInfo.ContactPhone,
                    filingInfo.ReturnFile, GeneralProperties.GlobalThemeInfo.CompanyName, GeneralProperties.GlobalThemeInfo.SupportName,
                    out status);

				// A null or empty ID means the upload was refused; the service's status text is
				// shown when present, otherwise a generic message.
				if (String.IsNullOrEmpty(filingInfo.EFileID))
				{
					if (null == status)
						VisualUtils.ShowError("An error occurred while submitting your California SUTA file.  Please try again and, if the error persists, contact " + GeneralProperties.GlobalThemeInfo.SupportName, "Submission Error");
					else
						VisualUtils.ShowError(status, "Submission Error");

					this.bCancel.Visible = false;
					this.WizButtonsEnablePrev();
					return false;
				}

				this.labTrans.Text = "Your file is being transmitted.  This could take several minutes, please be patient.";
				this.picTransmit.Visible = true;
				Application.DoEvents();

				this.Cursor = Cursors.WaitCursor;
				// Stopping first and removing the handler before adding it keeps the handler
				// attached once, even if the submission runs again.
				this.statusTimer.Stop();
				// 10000 ms gives one status request every 10 seconds.
				this.statusTimer.Interval = 10000;
				this.statusTimer.Tick -= new EventHandler(this.statusTimer_Tick);
				this.statusTimer.Tick += new EventHandler(this.statusTimer_Tick);
				this.statusTimer.Start();
			}
			catch(System.Net.WebException e)
			{
				// The WebException is wrapped so that bTransmit_Click shows this message as it
				// stands and logs the original as the inner exception.
				throw new UserFriendlyException("A time-out has occurred trying to upload your electronic file.  This is frequently caused by internet traffic at either Syvetix' servers or the SSA itself.  Please try your submission again in a few minutes.  If the problem persists, please contact " + GeneralProperties.GlobalThemeInfo.SupportName + ".",e);
			}

			bool rtn = true;
			return rtn;
		}
		
		private void panCompleted_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void bCancel_Click(object sender, System.EventArgs e)
		{
			// The button stays disabled until a tick handles a successful cancellation and enables
			// it again.
			this.bCancel.Enabled = false;
			Syvetix.StandAloneFiler.com.syvetix.www2.GSService gs = new Syvetix.StandAloneFiler.com.syvetix.www2.GSService();
			// A false result is explained by where the filing stands: received if the completion
			// panel shows, otherwise still being transmitted.
			bool returnVal = gs.CancelSubsmission(ServiceKey, ws.FilingInfo.EFileID);
			if (!returnVal)
			{
				if (this.panCompleted.Visible)
					Syvetix.GSUtils.VisualUtils.ShowInfo("Your CA SUTA submission could not be cancelled because it has already been received by the State of California.", "CA SUTA could not be Cancelled.");
				else
					Syvetix.GSUtils.VisualUtils.ShowInfo("Your CA SUTA submission could not be cancelled because it is actively being transmitted to the State of California.", "CA SUTA could not be Cancelled.");
			}
			else
			{
				this.labTrans.Text = "Your transmission has been cancelled.";
				this.picTransmit.Enabled = false;
				// The timer is not stopped here; the next tick reads this flag and ends polling.
				this.submissionCancelled = true;
			}
		}

		private void statusTimer_Tick(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// Stopping at the start means the timer runs again only when a branch below
				// restarts it, so every branch that does not restart it ends polling.
				this.statusTimer.Stop();
				if (this.submissionCancelled)
				{
					// The flag is cleared so that a later submission is not treated as cancelled.
					this.submissionCancelled = false;
					this.Cursor = Cursors.Default;
					this.WizButtonsEnablePrev();
					this.bCancel.Visible = false;
					this.bCancel.Enabled = true;
					return;
				}

				Syvetix.StandAloneFiler.com.syvetix.www2.GSService gs = new Syvetix.StandAloneFiler.com.syvetix.www2.GSService();
				string longMessage;
				string status = gs.GetSubStatus(ServiceKey, this.ws.FilingInfo.EFileID, out longMessage);
				// The status strings are compared exactly, so any other value, including a
				// different letter case, falls through to another poll.
				if (status == "Aborted")
				{
					// The service's longer message is added only when it is neither null nor
					// empty.
					VisualUtils.ShowError("Your CA SUTA submission has failed." + (null != longMessage && longMessage != String.Empty ? "  More information: " + longMessage : ""), "Submission Aborted");
					this.WizButtonsDisableFinish();
					this.Cursor = Cursors.Default;
					this.labTrans.Text = "File not Transmitted.";
					this.WizButtonsEnablePrev();
					this.bCancel.Visible = false;
				}
				else if (status == "Submitted")
				{
					this.panCompleted.Visible = true;
					this.labTrans.Text = "CA DE6/DE7 Transmitted";
					this.picTransmit.Enabled = false;

                    this.Cursor = Cursors.Default;

					this.WizButtonsEnableFinish();
					this.WizButtonsEnablePrev();
					Logger.WriteToLog("User has submitted SUTA to the State of CA.");
					this.bCancel.Visible = false;
				}
				else
				{
					// Any other status, for example an in-progress one, schedules the next check
					// 10 seconds later.
					statusTimer.Start();
				}
			}
			catch(System.Net.WebException w)
			{
				Logger.WriteToLog(w,"Time Out on get status.");
				// A network time-out does not end polling; the same ID is checked again on the
				// next tick.
				statusTimer.Start();
				return; //try again later
			}
			catch(Exception eX)
			{
				// Any other error ends polling, since the timer was stopped and is not restarted,
				// and leaves the user free to go back.
				Logger.WriteToLog(eX, "Error transmitting CA SUTA file.");
				this.Cursor = Cursors.Default;
				VisualUtils.ShowError("An unexpected error occurred while submitting your file.  Please try again and, if the problem persists, contact " + GeneralProperties.GlobalThemeInfo.SupportName + ".", "Submission Error");
				this.labTrans.Text = "File not Transmitted.";
				this.WizButtonsEnablePrev();
				this.bCancel.Visible = false;
			}
		}
	}
}
