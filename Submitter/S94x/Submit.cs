/*
 * Drives the final 94x e-file wizard step: it validates the stored filing snapshot through a web
 * service, submits it (or marks a test run), and reveals a completion panel. WizSetupPage must run
 * first, because it caches the wizard state in ws and every other method reads it. Control runs
 * from WizPerformPageAction to bTransmit_Click to SubmitFile. SubmitFile throws on failure and
 * returns false when the repeat check declines, and bTransmit_Click turns each outcome into status
 * text and re-enables Back. A status poll and a cancel handler share the stored EFileID and the
 * submissionCancelled flag.
 */
using System;

using System.Resources;
using System.Drawing;

using System.Windows.Forms;
using System.IO;

using System.Threading;

using Syvetix.WizardControl;
using Syvetix.StandAloneFiler;

using Syvetix.GSUtils;

namespace Syvetix.Submitter.S94x
{
	public class Submit : WizardPage
	{
		private System.Windows.Forms.Label labDone;
		private System.Windows.Forms.Panel panTransmit;
		private System.Windows.Forms.PictureBox picTransmit;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Panel panCompleted;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label labTrans;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.Label labNot;
		/// <summary>
		/// Cast from State in WizSetupPage and null before that, so every handler below assumes
		/// setup has already run.
		/// </summary>
		private Submitter94xWizardState ws = null;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// A Forms timer, so Tick runs on the UI thread; statusTimer_Tick stops it on entry and
		/// starts it again only while the status is still pending or a request timed out.
		/// </summary>
		private System.Windows.Forms.Timer statusTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Only bCancel_Click sets this, to true, and only after the service confirms the cancel;
		/// statusTimer_Tick then returns without polling.
		/// </summary>
		private bool submissionCancelled = false;
		
		public Submit()
		{
			InitializeComponent();
		}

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
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.panCompleted = new System.Windows.Forms.Panel();
			this.labNot = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.bCancel = new System.Windows.Forms.Button();
			this.panTransmit.SuspendLayout();
			this.panCompleted.SuspendLayout();
			this.SuspendLayout();
			// 
			// labDone
			// 
			this.labDone.Location = new System.Drawing.Point(8, 128);
			this.labDone.Name = "labDone";
			this.labDone.Size = new System.Drawing.Size(464, 56);
			this.labDone.TabIndex = 15;
			this.labDone.Text = "Your return has been transmitted to the IRS but it has       yet been approved.  Y" +
				"our submission is not complete until the IRS validates your file.  You should r" +
				"eceive an email in the next 24 hours indicating whether the IRS was able to succ" +
				"essfully validate your e-file.  If you do not receive this email, please contact" +
				" support immediately.";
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
			this.labTrans.Text = "Your file is being transmitted.  This could take several minutes, please be pati" +
				"ent.";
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
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(32, 88);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(32, 32);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox3.TabIndex = 21;
			this.pictureBox3.TabStop = false;
			// 
			// panCompleted
			// 
			this.panCompleted.BackColor = System.Drawing.Color.White;
			this.panCompleted.Controls.Add(this.labNot);
			this.panCompleted.Controls.Add(this.label5);
			this.panCompleted.Controls.Add(this.pictureBox5);
			this.panCompleted.Controls.Add(this.pictureBox4);
			this.panCompleted.Controls.Add(this.label4);
			this.panCompleted.Controls.Add(this.label3);
			this.panCompleted.Controls.Add(this.label2);
			this.panCompleted.Controls.Add(this.pictureBox1);
			this.panCompleted.Controls.Add(this.pictureBox3);
			this.panCompleted.Controls.Add(this.pictureBox2);
			this.panCompleted.Controls.Add(this.labDone);
			this.panCompleted.Location = new System.Drawing.Point(8, 56);
			this.panCompleted.Name = "panCompleted";
			this.panCompleted.Size = new System.Drawing.Size(480, 192);
			this.panCompleted.TabIndex = 22;
			this.panCompleted.Paint += new System.Windows.Forms.PaintEventHandler(this.panCompleted_Paint);
			// 
			// labNot
			// 
			this.labNot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labNot.Location = new System.Drawing.Point(267, 128);
			this.labNot.Name = "labNot";
			this.labNot.Size = new System.Drawing.Size(21, 11);
			this.labNot.TabIndex = 28;
			this.labNot.Text = "not";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(176, 96);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 23);
			this.label5.TabIndex = 27;
			this.label5.Text = "(not complete)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(72, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 23);
			this.label4.TabIndex = 24;
			this.label4.Text = "IRS Approved E-File";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(72, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(168, 23);
			this.label3.TabIndex = 23;
			this.label3.Text = "IRS Received E-File";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(72, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(168, 23);
			this.label2.TabIndex = 22;
			this.label2.Text = "E-File Created";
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
			this.WizDescription = "Transmitting EFile to the IRS";
			this.WizTitle = "EFiling your Form";
			this.panTransmit.ResumeLayout(false);
			this.panCompleted.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Wizard Events

		public override string WizGetHelp()
		{
			return "Submit94x";
		}
		
		public override void WizSetupPage(NavigationDirection nd)
		{
			ws = (Submitter94xWizardState)State;

			DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
		}
		
		public override bool WizLeavingPage(NavigationDirection nd)
		{
			// The completion panel doubles as the submitted flag, since only a successful submit
			// or a Submitted status shows it; answering No keeps the user on the page.
			if (!panCompleted.Visible)
				if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("You have not yet transmitted your efile.  Are you sure you wish to quit?", "Confirm Finish", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
					return false;
			// Runs for every exit the user confirms, submitted or not, and any exception is
			// swallowed so reporting completion can never block leaving the wizard.
			try
			{
				ws.FilingInfo.OnSubmissionComplete(true);
			}
			catch 
			{ 

			}

			return true;
		}

		public override void WizPerformPageAction(NavigationDirection nd)
		{
			// Reuses the click handler, which ignores its sender and event arguments, so nulls are
			// acceptable.
			bTransmit_Click(null, null);
		}
		#endregion

		private void bTransmit_Click(object sender, System.EventArgs e)
		{
			// Resets the page to the transmitting view first, so a retry after a failure starts
			// from the same visual state.
			panCompleted.Visible = false;
			panTransmit.Visible =  true;
			labTrans.Text = "Preparing to submit your file.";
			picTransmit.Enabled = true;

			try
			{
				// A false result means the repeat or past-due check declined, not an error; errors
				// arrive as exceptions below.
				if (!SubmitFile())
				{
					labTrans.Text = "Submission cancelled.";
					base.WizButtonsEnablePrev();
					picTransmit.Visible = false;
					Cursor = Cursors.Default;
					return;
				}
			}
			catch (Syvetix.GSUtils.UserFriendlyException ufe)
			{
				// UserFriendlyException messages are written for the user, so they are shown
				// verbatim; the cursor is reset by the finally block.
				Logger.WriteToLog(ufe, "ufe rror transmitting 94x file.");
				labTrans.Text = "Submission failed";
				picTransmit.Visible = false;
				base.WizButtonsEnablePrev();
				VisualUtils.ShowError(ufe.Message, "Submission Error");
				return;
			}
			catch (Exception ex)
			{
				Logger.WriteToLog(ex, "Error transmitting 94x file.");
				labTrans.Text = "Submission failed";
				picTransmit.Visible = false;
				Cursor = Cursors.Default;
				base.WizButtonsEnablePrev();
				// Unexpected errors get a generic message naming the theme's support contact
				// instead of the raw exception text.
				VisualUtils.ShowError("An unexpected error occurred while submitting your file.  Please try again and, if the problem persists, contact " + Syvetix.GSUtils.GeneralProperties.GlobalThemeInfo.SupportName + ".", "Submission Error");
			}
			finally
			{
				Cursor = Cursors.Default;
			}


		}

		private bool SubmitFile()
		{
			// Back stays disabled for the whole attempt; the caller re-enables it on each failure
			// or decline path.
			base.WizButtonsDisablePrev();
			StandAloneFiler.com.syvetix.www2.EFileInfo efi = SubmitterUtils.FillEInfo(ws.FilingInfo, ws.RegistrationInfo);
			Logger.WriteToLog("Finished filling up EFileInfo Object.");

			/* check internal users */
			if (Syvetix.GSUtils.GeneralProperties.AtParks && MessageBox.Show("You appear to be an internal user.  Would you like to submit this file in test mode?", "Test Mode", MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
			{
				// Test mode skips the repeat check and the real submit call but still runs
				// validation, and the EFileID becomes TEST.
				efi.SendTest = true;
			}
			else
			{
				efi.SendTest = false;

				/* Make certain they aren't trying to submit twice */
				try
				{
					// Builds the last day of the month after the report date, so a report date
					// anywhere in March yields the last day of April.
					System.DateTime repDate2 = ws.FilingInfo.RepDate.AddMonths(1);
					repDate2 = new DateTime(repDate2.Year, repDate2.Month,
						System.DateTime.DaysInMonth(repDate2.Year, repDate2.Month)).Date;
					
					// A false result propagates up, and bTransmit_Click shows "Submission
					// cancelled."
					if (!SubmitterUtils.CheckRepeatAndPastDue(efi, ws.FilingInfo, ws.RegistrationInfo, repDate2))
						return false;
				}
				catch (Exception except)
				{
					// A failure inside the check is only logged, and the submission goes ahead.
					Logger.WriteToLog(except, "Error figuring out if they've already submitted-- i'm gonna let them through");
				}
			}

			StandAloneFiler.com.syvetix.www2.GSService gsService = new Syvetix.StandAloneFiler.com.syvetix.www2.GSService();
			// The same literal key string is passed to every service call in this class.
			string myKey = "SERVICE_KEY_PLACEHOLDER";
			int contactId = gsService.GetCRMContactID(myKey, ws.FilingInfo.ContactInfo.Name, ws.FilingInfo.ContactInfo.Email, 
				ws.FilingInfo.ContactInfo.Phone, ws.FilingInfo.RegistrationInfo.ParentCompanyID);
			StandAloneFiler.Form94xWebServiceSpace.Form94xWebService service = new Syvetix.StandAloneFiler.Form94xWebServiceSpace.Form94xWebService();
			int LoginAuthID = ws.RegistrationInfo.ParentCompanyID;
			string CompanyCode = ws.RegistrationInfo.TheirID;
			// Form ID 5 is used only for subtype "940"; every other subtype uses 12.
			int formID = 12;
			if (ws.FilingInfo.SubType == "940")
				formID = 5;
			System.DateTime quarterEndDate = ws.FilingInfo.RepDate;
			// The snapshot ID found here is passed unchanged to both validation and submission.
			int bob = service.GetExistingFilingSnapshotID(myKey, LoginAuthID, CompanyCode, formID, quarterEndDate);
			Syvetix.StandAloneFiler.Form94xWebServiceSpace.ValidationResult res = service.ValidateFilingSnapshot(myKey, bob, LoginAuthID, CompanyCode, contactId, formID, quarterEndDate); 
			// A null result or any error aborts; messages are joined with two spaces, so errors
			// "X" and "Y" give "...not submitted.  X  Y".
			if (res == null || res.Errors.Length > 0)
				throw new Syvetix.GSUtils.UserFriendlyException("Your " + ws.FilingInfo.SubType + " did not pass validation and was not submitted."
					+ (res == null ? "" : "  " + string.Join("  ", Array.ConvertAll(res.Errors, e => e.Message))));
			
			if (!efi.SendTest)
			{
			
				string result = service.BuildAndSubmitFilingSnapshot2(myKey, bob, LoginAuthID, CompanyCode, contactId, formID, quarterEndDate);
				// The returned ID is what bCancel_Click and statusTimer_Tick later send to the
				// service.
				ws.FilingInfo.EFileID = result;

			}
			else
			{
				ws.FilingInfo.EFileID = "TEST"; 
			}
			
			// The same success updates are repeated in statusTimer_Tick for a Submitted status.
			panCompleted.Visible = true;
			labTrans.Text = "File Transmitted";
			picTransmit.Enabled = false;
			Cursor = Cursors.Default;

			base.WizButtonsEnableFinish();
			Logger.WriteToLog("User has submitted to the IRS.");

			bCancel.Visible = false;
			return true;
		}

		private void panCompleted_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void bCancel_Click(object sender, System.EventArgs e)
		{
			// Disabled before the call so a second click cannot send a second cancel request; it
			// stays disabled whatever the outcome.
			bCancel.Enabled = false;
			
			StandAloneFiler.com.syvetix.www2.GSService service = new Syvetix.StandAloneFiler.com.syvetix.www2.GSService();
			bool cancelled = service.Cancel94xSubsmission("SERVICE_KEY_PLACEHOLDER", ws.FilingInfo.EFileID);

			if (!cancelled)
			{
				// The panel's visibility only picks which explanation to show; both cases leave
				// the submission in place.
				if (panCompleted.Visible)
					VisualUtils.ShowInfo("Your 94x submission could not be cancelled because it has already been received by the IRS.", "94x could not be Cancelled.");
				else
					VisualUtils.ShowInfo("Your 94x submission could not be cancelled because it is actively being transmitted to the IRS.", "94x could not be Cancelled.");
			}
			else
			{
				labTrans.Text = "Your transmission has been cancelled.";
				picTransmit.Enabled = false;
				submissionCancelled = true;
			}
		}

		/// <summary>
		/// Polls the submission status by EFileID and reacts to "Aborted" and "Submitted"; any
		/// other status restarts the timer for another poll.
		/// </summary>
		private void statusTimer_Tick(object sender, System.EventArgs e)
		{	
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Stopping first keeps a slow service call from overlapping the next tick.
				statusTimer.Stop();
				
				if (submissionCancelled)
					return;

				// This local shadows the ws field, which is why the next call reads the wizard
				// state through this.ws.
				StandAloneFiler.com.syvetix.www2.GSService ws = new Syvetix.StandAloneFiler.com.syvetix.www2.GSService();

				string message;
				string result = ws.Get94xSubStatus("SERVICE_KEY_PLACEHOLDER", this.ws.FilingInfo.EFileID, out message);

				if (result=="Aborted")
				{
					Logger.WriteToLog(message);
					
					VisualUtils.ShowError("Your 94x submission has failed." + (message==null ? "" : "  More information: " + message), "Submission Aborted");
					WizButtonsDisableFinish();
					labTrans.Text = "File not Transmitted.";
					WizButtonsEnablePrev();
					bCancel.Visible = false;
				}
				else if (result=="Submitted")
				{
					panCompleted.Visible = true;
					labTrans.Text = "File Transmitted";
					picTransmit.Enabled = false;
					Cursor = Cursors.Default;

					WizButtonsEnableFinish();
					WizButtonsEnablePrev();
					Logger.WriteToLog("User has submitted to the IRS.");

					bCancel.Visible = false;
				}
				else
				{
					// The status is still pending, so polling continues.
					statusTimer.Start();
				}
			}
			catch (System.Net.WebException ex)
			{
				Logger.WriteToLog(ex, "Time Out on get status.");
				// A web timeout counts as transient and polling resumes; any other exception ends
				// polling and reports failure.
				statusTimer.Start();

			}
			catch (Exception ex)
			{
				Logger.WriteToLog(ex, "Error transmitting 94x file.");
				VisualUtils.ShowError("An unexpected error occurred while submitting your file.  Please try again and, if the problem persists, contact " + Syvetix.GSUtils.GeneralProperties.GlobalThemeInfo.SupportName + ".", "Submission Error");
				labTrans.Text = "File not Transmitted.";
				base.WizButtonsEnablePrev();
				bCancel.Visible = false;
			}


		}

	}
}
