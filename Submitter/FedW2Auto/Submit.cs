/*
 * Uploads the compressed W2 output file to the web service and then polls the service until the
 * filing is received or aborted. WizSetupPage must run first, because it takes the shared wizard
 * state that every other method reads. WizPerformPageAction then runs bTransmit_Click, which calls
 * SubmitFile. SubmitFile uploads the file, stores the returned EFileID in FilingInfo and starts a
 * 10-second timer. Each statusTimer_Tick looks up the status by that ID, and bCancel_Click can set
 * a flag that the next tick reads. WizLeavingPage stops polling and reports completion to
 * FilingInfo.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Net;
using Syvetix.GSUtils;
using Syvetix.InternetFilers;
using Syvetix.StandAloneFiler.com.syvetix.www2;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;

namespace Syvetix.Submitter.FedW2Auto
{
	public class Submit : WizardPage
	{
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
		/// Set in WizSetupPage; the upload, cancel, polling and leaving code all read FilingInfo
		/// through it, so it is null until that setup has run.
		/// </summary>
		FedW2AutoState ws = null;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Drives status polling; each tick stops it while the service call runs, and it is started
		/// again only while the status is still pending or the status call hit a web error.
		/// </summary>
		Timer statusTimer = new Timer();
		/// <summary>
		/// Set by a successful cancel and read by the next tick, which resets it, ends polling and
		/// re-enables Previous.
		/// </summary>
		bool submissionCancelled = false;

		public Submit()
		{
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Submit));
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
			this.panCompleted.SuspendLayout();
			this.SuspendLayout();
			// 
			// labDone
			// 
			this.labDone.Location = new System.Drawing.Point(16, 96);
			this.labDone.Name = "labDone";
			this.labDone.Size = new System.Drawing.Size(384, 48);
			this.labDone.TabIndex = 15;
			this.labDone.Text = "Your Federal W2 Return has been successfully reported to the Federal Government.  " +
				"A confirmation email has been sent to the address entered on the previous screen" +
				".";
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
			this.label3.Size = new System.Drawing.Size(168, 23);
			this.label3.TabIndex = 23;
			this.label3.Text = "SSA Received E-File";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(72, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(168, 23);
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
			this.WizDescription = "Transmitting EFile to the SSA";
			this.WizTitle = "EFiling your Form";
			this.panTransmit.ResumeLayout(false);
			this.panCompleted.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region overrides
		public override string WizGetHelp()
		{
			return "SubmitFedW2Auto";
		}

		public override void WizSetupPage(NavigationDirection nd)
		{
			ws = (FedW2AutoState) State;			

			// Finish is shown next to the standard buttons; the polling results later enable or
			// disable it.
			this.DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			// The completed panel becomes visible only after the service reports Submitted, so a
			// hidden panel means the file was not sent; answering No keeps the user on the page.
			if (!panCompleted.Visible)
			{
				if (DialogResult.No == MessageBox.Show("You have not yet transmitted your electronic report.  Are you sure you wish to quit?",
					"Confirm Finish", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					return false;
			}

			// Polling ends before leaving so no tick runs after navigation.
			statusTimer.Stop();
			// SubmitFile also detaches before it attaches, so the handler is never subscribed
			// twice.
			statusTimer.Tick -= new EventHandler(this.statusTimer_Tick);

			try
			{
				// Completion is reported with true even when the user confirmed leaving without
				// sending; any exception from it is swallowed so leaving is never blocked.
				ws.FilingInfo.OnSubmissionComplete(true);
			}
			catch{}
			return true;
		}

		public override void WizPerformPageAction(NavigationDirection nd)
		{
			// The upload starts as soon as the wizard performs this page's action; the click
			// handler is called directly, with null sender and arguments.
			bTransmit_Click(null, null);
		}

		#endregion

		private void bTransmit_Click(object sender, System.EventArgs e)
		{
			// Resets the display for a new attempt: the completed panel is hidden and the transmit
			// panel is shown.
			panCompleted.Visible = false;
			panTransmit.Visible = true;
			labTrans.Text = "Preparing to submit your file.";
			picTransmit.Enabled = true;

			try
			{
				// False means the service returned no EFileID; SubmitFile has already shown the
				// error and restored the buttons.
				if ( !SubmitFile() )
				{
					labTrans.Text = "Submission cancelled.";
					picTransmit.Visible = false;
					this.Cursor = Cursors.Default;
					return;
				}

				// The wait cursor stays until a tick ends polling with a final status or an error.
				this.Cursor = Cursors.WaitCursor;
			}
			catch(UserFriendlyException ufe)
			{
				// UserFriendlyException carries a message meant for the user, such as the upload
				// time-out raised in SubmitFile, so its text is shown as is.
				Logger.WriteToLog(ufe, "ufe rror transmitting W2 file.");
				labTrans.Text = "Submission failed";
				picTransmit.Visible = false;
				WizButtonsEnablePrev();
				this.Cursor = Cursors.Default;
				VisualUtils.ShowError(ufe.Message, "Submission Error");
			}
			catch(Exception ex)
			{
				// Any other error gets a generic message that names the support contact from the
				// theme.
				Logger.WriteToLog(ex, "Error transmitting W2 file.");
				labTrans.Text = "Submission failed";
				picTransmit.Visible = false;
				WizButtonsEnablePrev();
				this.Cursor = Cursors.Default;
				VisualUtils.ShowError("An unexpected error occurred while submitting your file.  Please try again and, if the problem persists, contact "+GeneralProperties.GlobalThemeInfo.SupportName+".", "Submission Error");
			}
			finally
			{

			}
		}

		private bool SubmitFile()
		{
			// Builds the upload payload from the filing and registration info in the wizard state.
			Syvetix.StandAloneFiler.com.syvetix.www2.EFileInfo einfo = SubmitterUtils.FillEInfo(ws.FilingInfo, ws.RegistrationInfo);
			Logger.WriteToLog("Finished filling up EFileInfo Object.");

			// Internal users may choose test mode; SendTest is then passed to the upload call.
			if (GeneralProperties.AtParks )
				if (DialogResult.Yes == MessageBox.Show("You appear to be an internal user.  Would you like to submit this file in test mode?", "Test Mode", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					einfo.SendTest = true;

			/// SUBMISSION START
			einfo.ReturnFile = Crypto.CompressFileToBytes(this.ws.FilingInfo.OutputFileName);
			GSService gsw = new GSService();						
			try
			{
				// Cancel is offered and Previous is disabled while the upload runs; DoEvents
				// repaints these changes before the blocking upload call.
				bCancel.Visible = true;
				WizButtonsDisablePrev();
				Application.DoEvents();
				string errorMsgs;
				// The returned ID is stored both in einfo and in FilingInfo, where the timer, the
				// cancel button and WizLeavingPage read it.
				ws.FilingInfo.EFileID = einfo.EFileID = gsw.UploadSubmission("SERVICE_KEY_PLACEHOLDER", einfo.SendTest, einfo.CompanyID, einfo.CompanyName, einfo.ReportingPeriod, einfo.TaxType, "NEWAUTO", einfo.ContactName, einfo.ContactEmail, einfo.ContactPhone, einfo.ReturnFile, GeneralProperties.GlobalThemeInfo.CompanyName, GeneralProperties.GlobalThemeInfo.SupportName, out errorMsgs);
				// A null or empty ID means the upload was refused; the service's errorMsgs is
				// shown if it has text, otherwise a generic message.
				if (einfo.EFileID == null || einfo.EFileID == string.Empty)
				{
					if (errorMsgs == null || errorMsgs == string.Empty)
						VisualUtils.ShowError("An error occurred while submitting your W2 file.  Please try again and, if the error persists, contact "+GeneralProperties.GlobalThemeInfo.SupportName, "Submission Error");
					else
						VisualUtils.ShowError(errorMsgs, "Submission Error");

					bCancel.Visible = false;
					WizButtonsEnablePrev();
					return false;
				}

				labTrans.Text = "Your file is being transmitted.  This could take several minutes, please be patient.";
				picTransmit.Visible = true;
				Application.DoEvents();
				this.Cursor = Cursors.WaitCursor;

				statusTimer.Stop();
				// 10000 ms, so the status is checked every 10 seconds.
				statusTimer.Interval = 10000;
				// Detaching before attaching leaves one subscription even after a retry, so each
				// tick runs the handler once.
				statusTimer.Tick -= new EventHandler(this.statusTimer_Tick);
				statusTimer.Tick += new EventHandler(this.statusTimer_Tick);
				statusTimer.Start();
			}
			catch(WebException wex)
			{
				// A web error during the upload, such as a time-out, is rethrown as a
				// UserFriendlyException for bTransmit_Click to show.
				throw new UserFriendlyException("A time-out has occurred trying to upload your electronic file.  This is frequently caused by internet traffic at either Syvetix' servers or the SSA itself.  Please try your submission again in a few minutes.  If the problem persists, please contact "+GeneralProperties.GlobalThemeInfo.SupportName+".", wex);
			}

			return true;
		}

		private void panCompleted_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void bCancel_Click(object sender, System.EventArgs e)
		{
			// Disabled at once so repeated clicks cannot send more cancel requests; it stays
			// disabled after either outcome.
			bCancel.Enabled = false;
			GSService gss = new GSService();
			
			// False means the service refused to cancel; the message depends on whether polling
			// has already seen Submitted.
			if (false == gss.CancelSubsmission("SERVICE_KEY_PLACEHOLDER", ws.FilingInfo.EFileID))
			{
				if ( panCompleted.Visible )
					VisualUtils.ShowInfo("Your W2 submission could not be cancelled because it has already been received by the SSA.", "W2 could not be Cancelled.");
				else
					VisualUtils.ShowInfo("Your W2 submission could not be cancelled because it is actively being transmitted to the SSA.", "W2 could not be Cancelled.");
			}
			else
			{

				labTrans.Text = "Your transmission has been cancelled.";
				picTransmit.Enabled = false;
				// Polling is not stopped here; the next tick sees this flag and ends it.
				submissionCancelled = true;
			}
		}

		private void statusTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Stopped for the duration of the tick and started again only on the paths where
				// polling goes on.
				statusTimer.Stop();

				// A cancel made since the last tick ends polling without asking the service.
				if ( submissionCancelled )
				{
					submissionCancelled = false;
					this.Cursor = Cursors.Default;
					WizButtonsEnablePrev();
					return;
				}

				GSService gss = new GSService();
				string errorMsgs;
				// The status is matched as an exact string: Aborted and Submitted end polling, and
				// any other value restarts the timer.
				string ret = gss.GetSubStatus("SERVICE_KEY_PLACEHOLDER", ws.FilingInfo.EFileID, out errorMsgs);
				if (ret == "Aborted")
				{
					this.Cursor = Cursors.Default;
					VisualUtils.ShowError("Your W2 submission has failed."+ ((errorMsgs != null && errorMsgs != string.Empty) ? ("  More information: "+errorMsgs) : ""), "Submission Aborted");
					// On Aborted, Finish is disabled and Previous enabled so the user can go back
					// and try again.
					WizButtonsDisableFinish();
					labTrans.Text = "File not Transmitted.";
					WizButtonsEnablePrev();
					bCancel.Visible = false;
				}
				else
				if (ret == "Submitted")
				{
					// Showing the completed panel also lets WizLeavingPage finish without asking
					// for confirmation.
					panCompleted.Visible = true;
					labTrans.Text = "W2 Transmitted";
					picTransmit.Enabled = false;
					this.Cursor = Cursors.Default;
					WizButtonsEnableFinish();
					WizButtonsEnablePrev();
					Logger.WriteToLog("User has submitted W2 to the SSA.");
					bCancel.Visible = false;
				}
				else
				{
					statusTimer.Start();
				}
			}
			catch(WebException wex)
			{
				// A web error while checking status counts as temporary: it is logged and polling
				// continues.
				Logger.WriteToLog(wex, "Time Out on get status.");
				statusTimer.Start();
			}
			catch(Exception ex)
			{
				// Any other error ends polling, because the timer stopped at the start of the tick
				// is not restarted.
				Logger.WriteToLog(ex, "Error transmitting W2 file.");
				this.Cursor = Cursors.Default;
				VisualUtils.ShowError("An unexpected error occurred while submitting your file.  Please try again and, if the problem persists, contact "+GeneralProperties.GlobalThemeInfo.SupportName+".", "Submission Error");
				labTrans.Text = "File not Transmitted.";
				WizButtonsEnablePrev();
				bCancel.Visible = false;
			}
		}
	}
}
