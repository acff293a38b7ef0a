/*
 * Shows the E-FileID of a previously submitted return and, when the button is clicked, asks an
 * Internet filer for that submission's status. WizSetupPage casts the wizard's shared State to
 * SubmitterWizardState and keeps it in ws, and the click handler reads the filing data from there.
 * The click picks a filer from the tax type text, calls GetStatus, and lists any returned error
 * lines in a group box that stays hidden otherwise.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Syvetix.WizardControl;
using Syvetix.StandAloneFiler;
using Syvetix.InternetFilers;
using Syvetix.GSUtils;

namespace Syvetix.WizardPages
{
	public class CheckStatus : WizardPage
	{
		private System.Windows.Forms.Button bGo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lbEFileID;
		private System.Windows.Forms.Label lbStatus;
		private System.Windows.Forms.GroupBox gbErrors;
		private System.Windows.Forms.ListBox lbErrors;

		SubmitterWizardState ws = null;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CheckStatus()
		{
			InitializeComponent();
			this.DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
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
			this.bGo = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lbEFileID = new System.Windows.Forms.Label();
			this.lbStatus = new System.Windows.Forms.Label();
			this.gbErrors = new System.Windows.Forms.GroupBox();
			this.lbErrors = new System.Windows.Forms.ListBox();
			this.gbErrors.SuspendLayout();
			this.SuspendLayout();
			// 
			// bGo
			// 
			this.bGo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bGo.Location = new System.Drawing.Point(8, 120);
			this.bGo.Name = "bGo";
			this.bGo.TabIndex = 0;
			this.bGo.Text = "Get Status";
			this.bGo.Click += new System.EventHandler(this.bGo_Click);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(480, 48);
			this.label1.TabIndex = 1;
			this.label1.Text = "Below you will see the E-FileID for your previously submitted return.  Please cli" +
				"ck the Get Status button to check the status of the submission.  If your submiss" +
				"ion has been rejected, Syvetix will contact you with more information on sub" +
				"mitting a corrected return.";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "E-FileID:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 3;
			this.label3.Text = "Status:";
			// 
			// lbEFileID
			// 
			this.lbEFileID.Location = new System.Drawing.Point(80, 64);
			this.lbEFileID.Name = "lbEFileID";
			this.lbEFileID.Size = new System.Drawing.Size(408, 16);
			this.lbEFileID.TabIndex = 4;
			// 
			// lbStatus
			// 
			this.lbStatus.Location = new System.Drawing.Point(80, 88);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(408, 16);
			this.lbStatus.TabIndex = 5;
			// 
			// gbErrors
			// 
			this.gbErrors.Controls.Add(this.lbErrors);
			this.gbErrors.Location = new System.Drawing.Point(8, 152);
			this.gbErrors.Name = "gbErrors";
			this.gbErrors.Size = new System.Drawing.Size(480, 152);
			this.gbErrors.TabIndex = 6;
			this.gbErrors.TabStop = false;
			this.gbErrors.Text = "Errors";
			this.gbErrors.Visible = false;
			// 
			// lbErrors
			// 
			this.lbErrors.Location = new System.Drawing.Point(8, 24);
			this.lbErrors.Name = "lbErrors";
			this.lbErrors.Size = new System.Drawing.Size(464, 121);
			this.lbErrors.TabIndex = 0;
			// 
			// CheckStatus
			// 
			this.Controls.Add(this.gbErrors);
			this.Controls.Add(this.lbStatus);
			this.Controls.Add(this.lbEFileID);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bGo);
			this.Name = "CheckStatus";
			this.Size = new System.Drawing.Size(500, 375);
			this.StateName = "SubmitterWizardState";
			this.WizDescription = "Click the button below to check the status of your E-File submission.";
			this.WizTitle = "Check E-File Status";
			this.gbErrors.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public override void WizSetupPage(NavigationDirection nd)
		{
			this.ws = (SubmitterWizardState) State;			

			// With no FilingInfo the ID label stays blank, and the Get Status button later returns
			// without doing anything.
			if (ws.FilingInfo != null) 
				lbEFileID.Text = ws.FilingInfo.EFileID;
		}

		/// <summary>
		/// Navigation away from this page is always allowed, in either direction.
		/// </summary>
		public override bool WizLeavingPage(NavigationDirection nd)
		{
			return true;
		}

		private void bGo_Click(object sender, System.EventArgs e)
		{
			if (ws == null || ws.FilingInfo == null)
				return;
			InternetFiler submitter = null;
			// Matches on substrings in this order, so the first match wins. "1099" and "94x" are
			// compared case-sensitively, while W2 and 8027 are compared against the upper-cased
			// type, so "w2c" becomes "W2C" and gets the BSO filer.
			if (ws.FilingInfo.TaxType.IndexOf("1099")!=-1)
			{
                submitter = new FIREInternetFiler(this.ws.FilingInfo.RepDate, FIREInternetFiler.Type.eF);
			}
			else if (ws.FilingInfo.TaxType.ToUpper().IndexOf("W2")!=-1)
			{
				submitter = new BSOInternetFiler(this.ws.FilingInfo.RepDate);
			}
			else if (ws.FilingInfo.TaxType.ToUpper().IndexOf("8027")!=-1)
			{
				submitter = new FIREInternetFiler(this.ws.FilingInfo.RepDate, FIREInternetFiler.Type.Non_eF);
			}
            else if (ws.FilingInfo.TaxType.IndexOf("94x") != -1)
            {
                submitter = new InternetFiler94x(this.ws.FilingInfo.RepDate);
            }
            else
			{
				MessageBox.Show("Syvetix does not currently support filing "+ws.FilingInfo.TaxType+" returns automatically via the Internet.", 
					"Unsupported Tax Type", 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}


			string ErrorMsgs=null;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				lbStatus.Text = submitter.GetStatus(ws.FilingInfo.EFileID, this.ws.FilingInfo.RepDate, out ErrorMsgs);
				if (ErrorMsgs!=null && ErrorMsgs.Length > 0)
				{
					// Each newline-separated part becomes one list entry, and consecutive newlines
					// produce empty entries.
					string[] msgs = ErrorMsgs.Split("\n".ToCharArray());
					lbErrors.Items.Clear();

					lbErrors.Items.AddRange(msgs);
					gbErrors.Visible=true;
				}
				else
					gbErrors.Visible=false;
			}
			catch(Exception ex)
			{
				// Any failure is logged rather than rethrown, and the status and error display are
				// cleared.
				Logger.WriteToLog("Error retrieving status for EFileID "+ws.FilingInfo.EFileID + ".", ex);
				lbStatus.Text = "";
				lbErrors.Items.Clear();
				gbErrors.Visible=false;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

			// Runs after both success and failure, so a blank status from GetStatus or from the
			// catch block shows the retry message instead.
			if (lbStatus.Text == null || lbStatus.Text.Trim().Length == 0)
				lbStatus.Text = "Status Unavailable.  Please try again later.";
		}


	}
}
