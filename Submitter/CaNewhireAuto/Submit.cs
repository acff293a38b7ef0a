/*
 * Runs the final wizard step that uploads a California new-hire report and then waits for the
 * filing service to report its outcome. WizPerformPageAction starts the upload through
 * bTransmit_Click and SubmitFile. SubmitFile sends the compressed output file in one blocking SOAP
 * call and stores the returned ID in the shared filing info. A Windows Forms timer then polls the
 * status every ten seconds until the service answers Submitted or Aborted, an unexpected error
 * occurs, or the user cancels. WizSetupPage must run first, because every later step reads the
 * state it casts into ws.
 */
namespace Syvetix.Submitter.CaNewhireAuto
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using Syvetix.GSUtils;
	
	public class Submit : Syvetix.WizardControl.WizardPage
	{
	    #region Designer generated items and global class data members

	    private System.Windows.Forms.Label labDone;
	    private System.Windows.Forms.Panel panTransmit;
	    private System.Windows.Forms.PictureBox picTransmit;
	    private System.Windows.Forms.PictureBox pictureBox1;
	    private System.Windows.Forms.PictureBox pictureBox2;
	    /// <summary>
	    /// Its visibility doubles as the success flag: statusTimer_Tick shows it only on a
	    /// Submitted status, and WizLeavingPage and bCancel_Click read it to tell how far the
	    /// filing got.
	    /// </summary>
	    private System.Windows.Forms.Panel panCompleted;
	    private System.Windows.Forms.Label label2;
	    private System.Windows.Forms.Label label3;
	    private System.Windows.Forms.PictureBox pictureBox4;
	    private System.Windows.Forms.PictureBox pictureBox5;
	    private System.Windows.Forms.Label labTrans;
	    /// <summary>
	    /// Hidden until an upload starts, and hidden again once polling reaches a final status.
	    /// </summary>
	    private System.Windows.Forms.Button bCancel;
	    /// <summary>
	    /// Required designer variable.
	    /// </summary>
	    private System.ComponentModel.IContainer components = null;

	    #endregion Designer generated items and global class data members
	    #region Class Data Members
	    /// <summary>
	    /// Wizard state cast from State in WizSetupPage; it is null until then, so the upload,
	    /// cancel and polling paths all depend on setup having run.
	    /// </summary>
	    private CANewHireAutoState ws = null;
	    /// <summary>
	    /// Polling timer. Because it is a Windows Forms timer, Tick runs on the UI thread, so the
	    /// handler can update controls directly but blocks the page during each status call.
	    /// </summary>
	    private System.Windows.Forms.Timer statusTimer = new System.Windows.Forms.Timer();
	    /// <summary>
	    /// Set only by a successful cancel; the next tick sees it and returns after stopping the
	    /// timer, which ends polling.
	    /// </summary>
	    private bool submissionCancelled = false;
	    #endregion Class Data Members
	    #region Constructor and disposer
	    public Submit()
	    {
	        //
	        // Required for Windows Form Designer support
	        //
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

	    #endregion  Constructor and disposer
	    #region methods

	    #region Windows Form Designer generated code
	    /// <summary>
	    /// Required method for Designer support - do not modify
	    /// the contents of this method with the code editor.
	    /// </summary>
	    private void InitializeComponent() {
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
				this.labDone.Text = "Your California NewHire file has been successfully reported to the State of Calif" +
					"ornia.  A confirmation email has been sent to the address entered on the previou" +
					"s screen.";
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
	    #endregion Windows Form Designer generated code
	    #region overrides
	    public override string WizGetHelp()
	    {
	        return "SubmitCANewHireAuto";
	    }
		
		
	    /// <summary>
	    /// Captures the wizard state for the later steps and offers Finish among the buttons; it
	    /// does not start the upload.
	    /// </summary>
	    public override void WizSetupPage(WizardControl.NavigationDirection nd)
	    {
	        ws = (CANewHireAutoState)State;
	        DisplayButtons = WizardControl.WizardButtonSets.StandardButtonsWithFinish;
	    }

	    /// <summary>
	    /// If the page can be left. 
	    /// </summary>
	    /// <param name="nd">Direction</param>
	    /// <returns>bool</returns>
	    public override bool WizLeavingPage(WizardControl.NavigationDirection nd)
	    {
	        // The completed panel is shown only after the service reports Submitted, so in any
	        // other state the user must confirm; answering No keeps them on the page.
	        if(!this.panCompleted.Visible)
	            if(DialogResult.No == MessageBox.Show("You have not yet transmitted your electronic report.  Are you sure you wish to quit?","Confirm Finish",MessageBoxButtons.YesNo,MessageBoxIcon.Question)) 
	                return false;

	        statusTimer.Stop();
	        statusTimer.Tick -= new EventHandler(statusTimer_Tick);

	        /* Call to clean up any temporary files after we are finished */
	        try
	        {
	            // Any cleanup failure is swallowed so it cannot stop the user leaving; true is
	            // passed whether or not the file reached the state.
	            ws.FilingInfo.OnSubmissionComplete(true);
	        }
	        catch(Exception)
	        {
	        }
	        return true;
	    }

		
	    /// <summary>
	    /// This method will be called to actually do the submssion of the file.  
	    /// </summary>
	    /// <param name="nd">Direction</param>
	    public override void WizPerformPageAction(WizardControl.NavigationDirection nd)
	    {
	        // Reuses the transmit handler with null arguments; the handler never reads sender or
	        // e.
	        bTransmit_Click(null,null);
	    }
	    #endregion overrides
	    #region event handlers
	    /// <summary>
	    /// Resets the page to its transmitting look, then runs SubmitFile. Errors end here: a
	    /// UserFriendlyException shows its own message, any other exception shows a generic one,
	    /// and both re-enable Prev so the user can go back and retry.
	    /// </summary>
	    private void bTransmit_Click(object sender, System.EventArgs e)
	    {
	        panCompleted.Visible = false;
	        panTransmit.Visible = true;
	        labTrans.Text = "Preparing to submit your file.";
	        picTransmit.Enabled = true;
			
	        try
	        {
	            if(false == SubmitFile())
	            {
	                labTrans.Text = "Submission cancelled.";
	                picTransmit.Visible = false;
	                this.Cursor = Cursors.Default;
	                return;
	            }
	            this.Cursor = Cursors.WaitCursor;
	        }
	        catch(UserFriendlyException ufex)
	        {
	            Logger.WriteToLog(ufex,"ufe error transmitting CA New Hire file.");
	            labTrans.Text = "Submission failed";
	            picTransmit.Visible = false;
	            this.WizButtonsEnablePrev();
	            this.Cursor = Cursors.Default;
	            VisualUtils.ShowError(ufex.Message,"Submission Error");
	        }
	        catch(Exception ex)
	        {
	            Logger.WriteToLog(ex,"Error transmitting CA Hire file.");
	            labTrans.Text = "Submission failed";
	            picTransmit.Visible = false;
	            this.WizButtonsEnablePrev();
	            this.Cursor = Cursors.Default;
	            VisualUtils.ShowError("An unexpected error occurred while submitting your file.  Please try again and, if the problem persists, contact " + GeneralProperties.GlobalThemeInfo.SupportName + ".","Submission Error");
	        }
	    }

	    private bool SubmitFile()
	    {
	        // Builds the upload record from the filing and registration info; every field sent to
	        // the service below comes from it.
	        StandAloneFiler.com.syvetix.www2.EFileInfo efi = SubmitterUtils.FillEInfo(ws.FilingInfo,ws.RegistrationInfo);
	        Logger.WriteToLog("Finished filling up EFileInfo Object.");

	        // Test mode is offered only when GeneralProperties.AtParks is set; otherwise SendTest
	        // keeps whatever FillEInfo gave it.
	        if(GeneralProperties.AtParks && (DialogResult.Yes==MessageBox.Show("You appear to be an internal user.  Would you like to submit this file in test mode?","Test Mode",MessageBoxButtons.YesNo,MessageBoxIcon.Question)))
	            efi.SendTest = true;

	        // The whole output file is compressed into memory and sent as a byte array in the
	        // single upload call.
	        efi.ReturnFile = Crypto.CompressFileToBytes(ws.FilingInfo.OutputFileName);

	        StandAloneFiler.com.syvetix.www2.GSService service = new StandAloneFiler.com.syvetix.www2.GSService();
	        try
	        {
	            // Shows Cancel and disables Prev before the blocking upload. DoEvents lets these
	            // changes paint, because the UI thread stays busy until UploadSubmission returns.
	            bCancel.Visible = true;
	            WizButtonsDisablePrev();
	            System.Windows.Forms.Application.DoEvents();
	            string message = null;
				
	            // The assignment runs right to left: the service result becomes a string, is
	            // stored on efi, then is copied to FilingInfo.EFileID, which the cancel and status
	            // calls later send back to the service.
	            ws.FilingInfo.EFileID = efi.EFileID = service.UploadSubmission(
	                "SERVICE_SECURITY_KEY_PLACEHOLDER", //security
	                efi.SendTest,
	                efi.CompanyID,
	                efi.CompanyName,
	                efi.ReportingPeriod, 
	                efi.TaxType,
	                efi.SubType,
	                efi.ContactName,
	                efi.ContactEmail,
	                efi.ContactPhone,
	                efi.ReturnFile,
	                GeneralProperties.GlobalThemeInfo.CompanyName,
	                GeneralProperties.GlobalThemeInfo.SupportName,
	                out message);

	            if(efi.EFileID == null)
	            {
	                if(message == null)
	                    VisualUtils.ShowError("An error occurred while submitting your California New Hire file.  Please try again and, if the error persists, contact " + GeneralProperties.GlobalThemeInfo.SupportName,"Submission Error");
	                else
	                    VisualUtils.ShowError(message,"Submission Error"); 
	                bCancel.Visible = false;
	                WizButtonsEnablePrev();
	                return false;
	            }
	            else
	            {
	                labTrans.Text = "Your file is being transmitted.  This could take several minutes, please be patient.";
	                picTransmit.Visible = true;
	                System.Windows.Forms.Application.DoEvents();
	                this.Cursor = Cursors.WaitCursor;
	                // Stopping first, and removing the handler before adding it, keep a repeated
	                // submission from leaving two Tick subscriptions that would query the status
	                // twice per interval.
	                statusTimer.Stop();
	                statusTimer.Interval = 10 * 1000; //only wait 10 seconds for a response, then try again
	                statusTimer.Tick -=new EventHandler(statusTimer_Tick);
	                statusTimer.Tick +=new EventHandler(statusTimer_Tick);
	                statusTimer.Start();
	            }
	        }
	        catch(System.Net.WebException wex)
	        {
	            // Network failures become a UserFriendlyException so bTransmit_Click shows this
	            // text instead of the generic error.
	            throw new UserFriendlyException("A time-out has occurred trying to upload your electronic file.  This is frequently caused by internet traffic at either Syvetix' servers or FSET itself.  Please try your submission again in a few minutes.  If the problem persists, please contact " + GeneralProperties.GlobalThemeInfo.SupportName + ".",wex);
	        }
	        return true;
	    }

	    private void panCompleted_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	    {
	    }
	    #endregion event handlers
	    /// <summary>
	    /// Sends one cancel request for the stored EFileID; nothing on this page re-enables the
	    /// button, so a second request cannot be made from here.
	    /// </summary>
	    private void bCancel_Click(object sender, System.EventArgs e)
	    {
	        this.bCancel.Enabled = false;
	        StandAloneFiler.com.syvetix.www2.GSService service = new Syvetix.StandAloneFiler.com.syvetix.www2.GSService();
	        if(!service.CancelSubsmission("SERVICE_SECURITY_KEY_PLACEHOLDER",ws.FilingInfo.EFileID))
	        {
	            // When the service refuses, the message depends on whether polling has already
	            // reached Submitted (completed panel visible) or the file is still being sent.
	            if(panCompleted.Visible)
	                VisualUtils.ShowInfo("Your CA New Hire submission could not be cancelled because it has already been received by the State of California.","CA New Hire could not be Cancelled.");
	            else
	                VisualUtils.ShowInfo("Your CA New Hire submission could not be cancelled because it is actively being transmitted to the State of California.","CA New Hire could not be Cancelled.");
	        }
	        else
	        {
	            labTrans.Text = "Your transmission has been cancelled.";
	            picTransmit.Enabled = false;
	            submissionCancelled = true;
	        }
	    }



	    /// <summary>
	    /// Handles one polling round. The timer is stopped on entry so no further tick fires while
	    /// the blocking status call or a modal message box pumps messages; each branch then decides
	    /// whether to restart it.
	    /// </summary>
	    private void statusTimer_Tick(object sender, EventArgs e)
	    {
	        try
	        {
	            Cursor = Cursors.WaitCursor;
	            statusTimer.Stop();
	            if(submissionCancelled)
	            {
	                Cursor = Cursors.Default;
	                WizButtonsEnablePrev();
	                return;
	            }

	            StandAloneFiler.com.syvetix.www2.GSService service = new StandAloneFiler.com.syvetix.www2.GSService();
	            string message = null;
	            string status = service.GetSubStatus("SERVICE_SECURITY_KEY_PLACEHOLDER",ws.FilingInfo.EFileID,out message);
	            // Aborted is final: Finish stays disabled, Prev comes back, and polling ends
	            // because the timer is not restarted.
	            if(status == "Aborted")
	            {
	                VisualUtils.ShowError("Your CA New hire submission has failed." + ((message!=null && message != String.Empty)?"  More information: " + message:""),"Submission Aborted");
	                this.WizButtonsDisableFinish();
	                Cursor = Cursors.Default;
	                labTrans.Text = "File not Transmitted.";
	                WizButtonsEnablePrev();
	                bCancel.Visible = false;
	            }
	            else if(status == "Submitted")
	            {
	                // Submitted is final: showing panCompleted marks success for WizLeavingPage
	                // and bCancel_Click, and Finish becomes available.
	                panCompleted.Visible = true;
	                labTrans.Text = "CA DE34 Transmitted";
	                picTransmit.Enabled = false;
	                Cursor = Cursors.Default;
	                WizButtonsEnableFinish();
	                WizButtonsEnablePrev();
	                Logger.WriteToLog("User has submitted New Hire to the State of CA.");
	                bCancel.Visible = false;
	            }
	            else
	                statusTimer.Start(); //to be safe, lets waitone more round
	        }
	        catch(System.Net.WebException wex)
	        {
	            // A network timeout on the status call counts as still pending; it is logged and
	            // the next round is scheduled.
	            Logger.WriteToLog(wex,"Time Out on get status.");
	            statusTimer.Start();
	            return;
	        }
	        catch(Exception ex)
	        {
	            // Any other error stops polling for good, and the user can only go back with Prev.
	            Logger.WriteToLog(ex,"Error transmitting CA New Hire file.");
	            Cursor = Cursors.Default;
	            VisualUtils.ShowError("An unexpected error occurred while submitting your file.  Please try again and, if the problem persists, contact " + GeneralProperties.GlobalThemeInfo.SupportName + ".","Submission Error");
	            labTrans.Text = "File not Transmitted.";
	            WizButtonsEnablePrev();
	            bCancel.Visible = false;
	        }
	    }
	    #endregion methods
	}
}
