/*
 * Wizard page that uploads a prepared e-file to a web service and shows whether it got through.
 * WizSetupPage casts the shared wizard state into ws and sets the agency label.
 * WizPerformPageAction then runs bTransmit_Click, which resets the panels and calls SubmitFile.
 * SubmitFile builds the request, asks about test mode or checks for a repeat or past-due filing,
 * compresses the output file and uploads it. It then stores the returned EFileID, which
 * bCancel_Click later sends to the cancel call. Failures reach bTransmit_Click as exceptions, and
 * WizLeavingPage treats a visible panCompleted as proof of a finished upload.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syvetix.Submitter.CommonPages
{
	public class GenericSubmit : Syvetix.WizardControl.WizardPage
	{
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.Panel panTransmit;
		private System.Windows.Forms.Label labTrans;
		private System.Windows.Forms.PictureBox picTransmit;
		private System.Windows.Forms.Panel panCompleted;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Label lReceiveLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label labDone;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on explicit disposal; the base call runs in both
			// cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericSubmit));
			this.bCancel = new System.Windows.Forms.Button();
			this.panTransmit = new System.Windows.Forms.Panel();
			this.labTrans = new System.Windows.Forms.Label();
			this.picTransmit = new System.Windows.Forms.PictureBox();
			this.panCompleted = new System.Windows.Forms.Panel();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.lReceiveLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.labDone = new System.Windows.Forms.Label();
			this.panTransmit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picTransmit)).BeginInit();
			this.panCompleted.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// bCancel
			// 
			this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bCancel.Location = new System.Drawing.Point(58, 64);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(112, 23);
			this.bCancel.TabIndex = 33;
			this.bCancel.Text = "Cancel Submission";
			this.bCancel.Visible = false;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// panTransmit
			// 
			this.panTransmit.Controls.Add(this.labTrans);
			this.panTransmit.Controls.Add(this.picTransmit);
			this.panTransmit.Location = new System.Drawing.Point(10, 16);
			this.panTransmit.Name = "panTransmit";
			this.panTransmit.Size = new System.Drawing.Size(480, 48);
			this.panTransmit.TabIndex = 31;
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
			// panCompleted
			// 
			this.panCompleted.BackColor = System.Drawing.Color.White;
			this.panCompleted.Controls.Add(this.pictureBox5);
			this.panCompleted.Controls.Add(this.pictureBox4);
			this.panCompleted.Controls.Add(this.lReceiveLabel);
			this.panCompleted.Controls.Add(this.label2);
			this.panCompleted.Controls.Add(this.pictureBox1);
			this.panCompleted.Controls.Add(this.pictureBox2);
			this.panCompleted.Controls.Add(this.labDone);
			this.panCompleted.Location = new System.Drawing.Point(10, 64);
			this.panCompleted.Name = "panCompleted";
			this.panCompleted.Size = new System.Drawing.Size(480, 192);
			this.panCompleted.TabIndex = 32;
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
			// lReceiveLabel
			// 
			this.lReceiveLabel.Location = new System.Drawing.Point(72, 56);
			this.lReceiveLabel.Name = "lReceiveLabel";
			this.lReceiveLabel.Size = new System.Drawing.Size(201, 23);
			this.lReceiveLabel.TabIndex = 23;
			this.lReceiveLabel.Text = "Received E-File";
			this.lReceiveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			// labDone
			// 
			this.labDone.Location = new System.Drawing.Point(16, 96);
			this.labDone.Name = "labDone";
			this.labDone.Size = new System.Drawing.Size(384, 48);
			this.labDone.TabIndex = 15;
			this.labDone.Text = resources.GetString("labDone.Text");
			// 
			// GenericSubmit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.panTransmit);
			this.Controls.Add(this.panCompleted);
			this.Name = "GenericSubmit";
			this.Size = new System.Drawing.Size(500, 272);
			this.WizTitle = "Efiling your Information";
			this.panTransmit.ResumeLayout(false);
			this.panTransmit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picTransmit)).EndInit();
			this.panCompleted.ResumeLayout(false);
			this.panCompleted.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose's null check skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Set in WizSetupPage; SubmitFile and bCancel_Click dereference it, so the setup must run
		/// before either.
		/// </summary>
		private Syvetix.StandAloneFiler.SubmitterWizardState ws = null;

		private System.Windows.Forms.Timer statusTimer = new System.Windows.Forms.Timer();
		private bool submissionCancelled = false;

		public GenericSubmit()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public override string WizGetHelp()
		{
			return "GenericSubmit";
		}

		public override void WizSetupPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			// The cast succeeds for CommonSubmitterWizardState too, since it derives from this
			// type; any other state type throws here.
			ws = (Syvetix.StandAloneFiler.SubmitterWizardState) State;

			// Needs FilingInfo, SelectedEFileOption and AgencyInfo to be non-null; an agency named
			// "State DOR" gives "State DOR Received E-File".
			lReceiveLabel.Text = ws.FilingInfo.SelectedEFileOption.AgencyInfo.Name + " Received E-File";
			this.DisplayButtons  = Syvetix.WizardControl.WizardButtonSets.StandardButtonsWithFinish;
		}

		/// <summary>
		/// Leaving page events - return false to stop the user from moving on
		/// </summary>
		/// <param name="nd">Direction of travel through wizard</param>
		/// <returns>True/False - True if move is acceptable and you wish to leave page</returns>
		public override bool WizLeavingPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			// bTransmit_Click hides this panel, and only SubmitFile's success path shows it again,
			// so hidden means the last attempt did not finish.
			if (!panCompleted.Visible)
			{
				DialogResult result = MessageBox.Show("You have not yet transmitted your efile.  Are you sure you wish to quit?", "Confirm Finish", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.No)
					return false;
			}
			// Runs on every exit that gets past the prompt, whether or not the upload succeeded;
			// any exception is swallowed so leaving still proceeds.
			try
			{
				ws.FilingInfo.OnSubmissionComplete(true);
			}
			catch
			{
				// we still want to leave the page whether they hit finish to close it or to submit again
			}
			return true;
		}
        
		public override void WizPerformPageAction(Syvetix.WizardControl.NavigationDirection nd)
		{
			// The handler ignores its arguments, so nulls are enough to start the transmit
			// sequence.
			bTransmit_Click(null, null);
		}
		
		

		private void bTransmit_Click(object sender, System.EventArgs e)
		{
			// Hiding the completed panel first means a retry counts as unsent until SubmitFile
			// succeeds again.
			panCompleted.Visible = false;
			panTransmit.Visible = true;
			labTrans.Text = "Preparing to submit your file.";
			picTransmit.Enabled = true;
			picTransmit.Visible = true;

			// try to upload it
			try
			{
				// False means the user stopped at the repeat or past-due check, which happens
				// before Prev is disabled, so Prev needs no re-enabling here.
				if (!SubmitFile())
				{
					labTrans.Text = "Submission cancelled.";					
					this.picTransmit.Visible = false;
					return;
				}
			}
			catch(Syvetix.GSUtils.UserFriendlyException ufe)
			{
				// This catch must stay ahead of the general one; its message comes from SubmitFile
				// and is meant for the user as is.
				Syvetix.GSUtils.Logger.WriteToLog(ufe, "ufe rror transmitting Electronic file.");
				labTrans.Text = "Submission failed";					
				picTransmit.Visible = false;
				
				// SubmitFile disables Prev before uploading, so each failure path turns it back
				// on.
				base.WizButtonsEnablePrev();

				Syvetix.GSUtils.VisualUtils.ShowError(ufe.Message, "Submission Error");
			}
			catch(Exception ex)
			{
				Syvetix.GSUtils.Logger.WriteToLog(ex, "Error transmitting Electronic file.");
				labTrans.Text = "Submission failed";					
				picTransmit.Visible = false;
				
				base.WizButtonsEnablePrev();

				Syvetix.GSUtils.VisualUtils.ShowError("An unexpected error occurred while submitting your file.  Please try again and, if the problem persists, contact " + Syvetix.GSUtils.GeneralProperties.GlobalThemeInfo.SupportName + ".", "Submission Error");
			}
			finally
			{
				// Runs on success, cancel and failure alike.
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// uploads and saves the filing
		/// </summary>
        private bool SubmitFile()
		{
			Syvetix.StandAloneFiler.com.syvetix.www2.GSService gsService = new Syvetix.StandAloneFiler.com.syvetix.www2.GSService();

			Syvetix.StandAloneFiler.com.syvetix.www2.EFileInfo eFileInfo = SubmitterUtils.FillEInfo(ws.FilingInfo, ws.RegistrationInfo);

			Syvetix.GSUtils.Logger.WriteToLog("Finished filling up EFileInfo Object.");

			// internal users get the choice of sending it as a test
			if (Syvetix.GSUtils.GeneralProperties.AtParks && MessageBox.Show("You appear to be an internal user.  Would you like to submit this file in test mode?", "Test Mode", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Test submissions skip the repeat and past-due check entirely.
				eFileInfo.SendTest = true;
			}
			else
			{
				eFileInfo.SendTest = false;

				// determine if this seems to be a repeat submission
				try
				{
					DateTime dueDate = gsService.GetEfileDeadline(Syvetix.StandAloneFiler.SubmitterWizardState.WebKey, ws.FilingInfo.RepDate, ws.FilingInfo.JurisdictionAbbr, ws.FilingInfo.TaxType, ws.FilingInfo.SubType);
					// The deadline is moved to the last day of its month: day 15 of a 30-day month
					// becomes day 30, and February in a leap year gives day 29.
					dueDate = new DateTime(dueDate.Year, dueDate.Month, DateTime.DaysInMonth(dueDate.Year, dueDate.Month)).Date;

					// A false result aborts before the file is compressed or uploaded.
					if (!SubmitterUtils.CheckRepeatAndPastDue(eFileInfo, ws.FilingInfo, ws.RegistrationInfo, dueDate))
						return false;
				}
				catch (Exception ex)
				{
					// A failed deadline lookup or check is only logged, and the upload goes ahead.
					Syvetix.GSUtils.Logger.WriteToLog(ex, "Error figuring out if they've already submitted-- i'm gonna let them through");
				}
			}

			// convert the return file over
			eFileInfo.ReturnFile = Syvetix.GSUtils.Crypto.CompressFileToBytes(ws.FilingInfo.OutputFileName);

			// pass it to the web service
			string returnPin;
			try
			{
				// Cancel is offered and Prev blocked only while the upload call runs; DoEvents
				// repaints the page before the call blocks.
				bCancel.Visible = true;
				base.WizButtonsDisablePrev();
				Application.DoEvents();

				returnPin = string.Empty;
				// The ID goes into both objects because bCancel_Click reads it from FilingInfo.
				// The subtype is sent with " NEWAUTO" appended, and returnPin carries the
				// service's text.
				ws.FilingInfo.EFileID = eFileInfo.EFileID = gsService.UploadSubmission(Syvetix.StandAloneFiler.SubmitterWizardState.WebKey, eFileInfo.SendTest, eFileInfo.CompanyID, eFileInfo.CompanyName, eFileInfo.ReportingPeriod, eFileInfo.TaxType, eFileInfo.SubType + " NEWAUTO", eFileInfo.ContactName, eFileInfo.ContactEmail, eFileInfo.ContactPhone, eFileInfo.ReturnFile, Syvetix.GSUtils.GeneralProperties.GlobalThemeInfo.CompanyName, Syvetix.GSUtils.GeneralProperties.GlobalThemeInfo.SupportName, out returnPin);
				// A null ID means the service refused the file. Its returnPin text becomes the
				// message, or a generic one if that text is empty.
				if (eFileInfo.EFileID == null)
				{
					bCancel.Visible = false;
					throw new Syvetix.GSUtils.UserFriendlyException(String.IsNullOrEmpty(returnPin) ? "An error occurred while submitting your file.  Please try again and, if the error persists, contact " + Syvetix.GSUtils.GeneralProperties.GlobalThemeInfo.SupportName + "." : returnPin);
				}

				labTrans.Text = "Your file has been transmitted.";
				picTransmit.Visible = true;
				Application.DoEvents();
			}
			catch(System.Net.WebException ex)
			{
				bCancel.Visible = false;
                throw new Syvetix.GSUtils.UserFriendlyException("A time-out has occurred trying to upload your electronic file.  This is frequently caused by internet traffic at either Syvetix' servers or the IRS itself.  Please try your submission again in a few minutes.  If the problem persists, please contact " + Syvetix.GSUtils.GeneralProperties.GlobalThemeInfo.SupportName + ".", ex);
			}

			// display confirmation
            panCompleted.Visible = true;
            // Reached only after a non-null ID; showing panCompleted is what lets WizLeavingPage
            // skip its prompt.
            labTrans.Text = "File Transmitted";
			picTransmit.Enabled = false;
			this.Cursor = Cursors.Default;

			// Finish is enabled only on this success path.
			base.WizButtonsEnableFinish();
			base.WizButtonsEnablePrev();
			Syvetix.GSUtils.Logger.WriteToLog("User has submitted to Syvetix.");
			
			bCancel.Visible = false;
			return true;
		}

		private void panCompleted_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		/// <summary>
		/// The cancel request uses the EFileID stored from the upload; the button stays disabled
		/// after the call.
		/// </summary>
		private void bCancel_Click(object sender, System.EventArgs e)
		{
			// disable the button so they know we're working on it
			bCancel.Enabled = false;

			Syvetix.StandAloneFiler.com.syvetix.www2.GSService gsService = new Syvetix.StandAloneFiler.com.syvetix.www2.GSService();
			
			// call over to cancel it
			if (!gsService.CancelSubsmission(Syvetix.StandAloneFiler.SubmitterWizardState.WebKey, ws.FilingInfo.EFileID))
			{
				// The service refused to cancel; the completed panel's visibility decides whether
				// the file is reported as already sent or still sending.
				if (panCompleted.Visible)
					Syvetix.GSUtils.VisualUtils.ShowInfo("Your electronic submission could not be cancelled because it has already been transmitted.", ws.FilingInfo.TaxType + " could not be Cancelled.");
				else
					Syvetix.GSUtils.VisualUtils.ShowInfo("Your electronic submission could not be cancelled because it is actively being transmitted.", ws.FilingInfo.TaxType + " could not be Cancelled.");
			}
			else
			{
				// The service accepted the cancel, so the status text changes and the transmit
				// picture is disabled.
				labTrans.Text = "Your transmission has been cancelled.";
				picTransmit.Enabled = false;
				submissionCancelled = true;
			}
		}
	}
}
