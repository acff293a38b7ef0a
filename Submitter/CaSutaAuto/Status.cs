/*
 * A wizard page that tells the user to check their email for the status of a CA-SUTA submission.
 * InitializeComponent builds that instruction, a hidden caption and a hidden panel. The panel
 * holds labeled fields for the IRS file ID, submitted and acknowledged times, acknowledgment ID
 * and status, plus a rich text box for errors.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syvetix.Submitter.CaSutaAuto
{
	/// <summary>
	/// Summary description for Status.
	/// </summary>
	public class Status : Syvetix.WizardControl.WizardPage
	{
		#region Designer vars
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labSubmitted;
		private System.Windows.Forms.Label labWhat;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labStatus;
		private System.Windows.Forms.Label labAckID;
		private System.Windows.Forms.Label labEFileID;
		private System.Windows.Forms.Label labAcknowledged;
		private System.Windows.Forms.RichTextBox richErrors;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		#endregion Designer vars
		public override string WizGetHelp()
		{
			// Help topic key that the wizard uses for this page.
			return "CASutaAutoStatus";
		}
		private System.ComponentModel.Container components = null;

		public Status()
		{
			InitializeComponent();
		}
		public override void WizSetupPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			// Base setup runs first, and anything this page's own setup throws is logged rather
			// than shown to the user.
			base.WizSetupPage (nd);
			try
			{
			}
			catch(Exception ex)
			{
				Syvetix.GSUtils.Logger.WriteToLog(ex, "Error getting CA DE6/DE7 status.");
			}
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components starts as null and may never be assigned, so it is checked before it
				// is disposed.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labSubmitted = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labStatus = new System.Windows.Forms.Label();
            this.labAckID = new System.Windows.Forms.Label();
            this.labEFileID = new System.Windows.Forms.Label();
            this.labAcknowledged = new System.Windows.Forms.Label();
            this.richErrors = new System.Windows.Forms.RichTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labWhat = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(23, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please check your email for status on this submission.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labSubmitted);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.labStatus);
            this.panel1.Controls.Add(this.labAckID);
            this.panel1.Controls.Add(this.labEFileID);
            this.panel1.Controls.Add(this.labAcknowledged);
            this.panel1.Controls.Add(this.richErrors);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(23, 47);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(464, 288);
            this.panel1.TabIndex = 14;
            this.panel1.Visible = false;
            // 
            // labSubmitted
            // 
            this.labSubmitted.Location = new System.Drawing.Point(136, 28);
            this.labSubmitted.Name = "labSubmitted";
            this.labSubmitted.Size = new System.Drawing.Size(280, 22);
            this.labSubmitted.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 12;
            this.label2.Text = "Submitted:";
            // 
            // labStatus
            // 
            this.labStatus.Location = new System.Drawing.Point(136, 88);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(304, 23);
            this.labStatus.TabIndex = 22;
            // 
            // labAckID
            // 
            this.labAckID.Location = new System.Drawing.Point(136, 68);
            this.labAckID.Name = "labAckID";
            this.labAckID.Size = new System.Drawing.Size(304, 23);
            this.labAckID.TabIndex = 21;
            // 
            // labEFileID
            // 
            this.labEFileID.Location = new System.Drawing.Point(136, 8);
            this.labEFileID.Name = "labEFileID";
            this.labEFileID.Size = new System.Drawing.Size(280, 23);
            this.labEFileID.TabIndex = 20;
            // 
            // labAcknowledged
            // 
            this.labAcknowledged.Location = new System.Drawing.Point(136, 48);
            this.labAcknowledged.Name = "labAcknowledged";
            this.labAcknowledged.Size = new System.Drawing.Size(280, 23);
            this.labAcknowledged.TabIndex = 19;
            // 
            // richErrors
            // 
            this.richErrors.Location = new System.Drawing.Point(16, 112);
            this.richErrors.Name = "richErrors";
            this.richErrors.Size = new System.Drawing.Size(440, 84);
            this.richErrors.TabIndex = 17;
            this.richErrors.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 23);
            this.label5.TabIndex = 16;
            this.label5.Text = "Status:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 23);
            this.label4.TabIndex = 15;
            this.label4.Text = "Acknowledgment ID:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 14;
            this.label3.Text = "IRS File ID:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 23);
            this.label6.TabIndex = 13;
            this.label6.Text = "Acknowledged:";
            // 
            // labWhat
            // 
            this.labWhat.Location = new System.Drawing.Point(23, 35);
            this.labWhat.Name = "labWhat";
            this.labWhat.Size = new System.Drawing.Size(456, 32);
            this.labWhat.TabIndex = 13;
            this.labWhat.Text = "CA-SUTA Submission for [kidname] submitted at [yadda]";
            this.labWhat.Visible = false;
            // 
            // Status
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labWhat);
            this.Controls.Add(this.label1);
            this.Name = "Status";
            this.WizDescription = "Please follow the intsructions below.";
            this.WizTitle = "Manual Submission";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
