/*
 * Final wizard page after an automatic electronic submission. WizSetupPage writes a description
 * with a "Save a Copy" link and shows the contact email. Unless the tax type contains SUTA, it
 * also shows the EFileID and whether a test was sent. Clicking the link copies the submitted
 * output file to a path chosen in a save dialog, and leaving the page reports the submission as
 * complete. Both handlers read ws, so WizSetupPage must have run first.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

using Syvetix.WizardControl;
using Syvetix.StandAloneFiler;

using Syvetix.GSUtils;

namespace Syvetix.WizardPages
{
	public class ConfirmationAutomatic : Syvetix.WizardControl.WizardPage
	{
		private System.Windows.Forms.LinkLabel lkDesc;
		private System.Windows.Forms.Label lbEmail;
		private System.Windows.Forms.Label lbEFileID;
		private System.Windows.Forms.Label lbSentTest;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.SaveFileDialog sfd;
		/// <summary>
		/// Set only in WizSetupPage; null until the page has been set up.
		/// </summary>
		private InternetSubmitterWizardState ws=null;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ConfirmationAutomatic()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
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
			this.lkDesc = new System.Windows.Forms.LinkLabel();
			this.lbEmail = new System.Windows.Forms.Label();
			this.lbEFileID = new System.Windows.Forms.Label();
			this.lbSentTest = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// lkDesc
			// 
			this.lkDesc.Location = new System.Drawing.Point(8, 8);
			this.lkDesc.Name = "lkDesc";
			this.lkDesc.Size = new System.Drawing.Size(488, 72);
			this.lkDesc.TabIndex = 2;
			this.lkDesc.TabStop = true;
			this.lkDesc.Text = "linkLabel1";
			this.lkDesc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkDesc_LinkClicked);
			// 
			// lbEmail
			// 
			this.lbEmail.Location = new System.Drawing.Point(104, 88);
			this.lbEmail.Name = "lbEmail";
			this.lbEmail.Size = new System.Drawing.Size(392, 16);
			this.lbEmail.TabIndex = 3;
			// 
			// lbEFileID
			// 
			this.lbEFileID.Location = new System.Drawing.Point(104, 112);
			this.lbEFileID.Name = "lbEFileID";
			this.lbEFileID.Size = new System.Drawing.Size(392, 16);
			this.lbEFileID.TabIndex = 4;
			// 
			// lbSentTest
			// 
			this.lbSentTest.Location = new System.Drawing.Point(104, 136);
			this.lbSentTest.Name = "lbSentTest";
			this.lbSentTest.Size = new System.Drawing.Size(392, 16);
			this.lbSentTest.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 136);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 8;
			this.label1.Text = "Sent Test?";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 112);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "EFileID:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "Email:";
			// 
			// sfd
			// 
			this.sfd.AddExtension = false;
			this.sfd.Filter = "All Files (*.*) | *.*";
			this.sfd.Title = "Save File";
			// 
			// ConfirmationAutomatic
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lbSentTest);
			this.Controls.Add(this.lbEFileID);
			this.Controls.Add(this.lbEmail);
			this.Controls.Add(this.lkDesc);
			this.Name = "ConfirmationAutomatic";
			this.Size = new System.Drawing.Size(500, 375);
			this.StateName = "InternetSubmitterWizardState";
			this.WizDescription = "Congratulations.  You have successfully filed your return.";
			this.WizTitle = "Submission Confirmation";
			this.ResumeLayout(false);

		}
		#endregion

		#region Wizard Events

		public override string WizGetHelp()
		{
			return "AutomaticConfirmation";

		}
		#endregion

		public override void WizSetupPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			// Throws InvalidCastException if the wizard supplies any other state type.
			ws = (InternetSubmitterWizardState)State;

			this.SuspendLayout();
			string saveLink = "Save a Copy";
			
			lkDesc.Links.Clear();
			lkDesc.Text = "Syvetix has successfully completed an electronic submission of your return.  You will be receiving a confirmation email shortly at the address listed below.";

			// Don't give out EFileIDs for SUIs
			if (ws.FilingInfo.TaxType.ToUpper().IndexOf("SUTA")==-1)
				lkDesc.Text += "  If you contact Syvetix regarding your submission, please refer to the EFileID found below.";

			lkDesc.Text = String.Format(lkDesc.Text +"\r\n\r\nYou may also {0} of the submitted file for your records.", saveLink);

			// The link covers the first occurrence of "Save a Copy", spanning its 11 characters,
			// so only those words are clickable.
			lkDesc.Links.Add(lkDesc.Text.IndexOf(saveLink), saveLink.Length);

			lbEmail.Text = ws.FilingInfo.ContactInfo.Email;

			
			// Don't give out EFileIDs for SUIs
			if (ws.FilingInfo.TaxType.ToUpper().IndexOf("SUTA")!=-1)
			{
				label1.Visible = label2.Visible = lbEFileID.Visible = lbSentTest.Visible = false;
				
			}
			else
			{
				label1.Visible = label2.Visible = lbEFileID.Visible = lbSentTest.Visible = true;
				// Test submissions show a placeholder because they carry no real EFileID.
				lbEFileID.Text = (ws.SendTest ? "<Test Submission>" : ws.EFileID);
					
				lbSentTest.Text = ws.SendTest.ToString();
			}

			ResumeLayout();
		}

		public override bool WizLeavingPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			// Completion is reported on every exit, whatever the direction, and returning true
			// never blocks navigation.
			ws.FilingInfo.OnSubmissionComplete(true);
			return true;
		}
		

		#region Event Handlers

		private void lkDesc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Suggests the output file's own name, without its folder, as the default.
			sfd.FileName = Path.GetFileName(ws.FilingInfo.OutputFileName);

			if (sfd.ShowDialog()==DialogResult.OK)
			{
				try
				{
					// Overwrite is true, so an existing target file is replaced. Failures are
					// logged and shown but not rethrown, so the page stays usable.
					File.Copy(ws.FilingInfo.OutputFileName, sfd.FileName, true);
				}
				catch (Exception ex)
				{
					GSUtils.Logger.WriteToLog(ex, "Error saving electronic file");
					MessageBox.Show("Unable to save a copy of your electronic file due to the following error: " + ex.Message, "Error Saving File", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		#endregion
		
		

		
	}
}
