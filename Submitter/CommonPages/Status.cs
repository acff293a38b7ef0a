/*
 * A wizard page that shows the current state of an e-filing, fetched from a web service when the
 * page is entered. WizSetupPage reads the EFileID from the shared wizard state and asks GSService
 * for parallel tag and value arrays. It folds those arrays into a dictionary and fills the labels
 * from it. The detail panel starts hidden and is only shown when the service reports success. On a
 * false result or any exception, the page shows only a message pointing to confirmation emails and
 * support.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Syvetix.GSUtils;
using Syvetix.WizardControl;
using Syvetix.Submitter;
using Syvetix.StandAloneFiler.com.syvetix.www2;

namespace Syvetix.Submitter.CommonPages
{
	public class Status : WizardPage
	{
		private Panel panel1;
		private Label labSubmitted;
		private Label label1;
		private Label labStatus;
		private Label labAckID;
		private Label labEFileID;
		private Label labAcknowledged;
		private RichTextBox richErrors;
		private Label label5;
		private Label label4;
		private Label label3;
		private Label label2;
		private Label labWhat;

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
			this.panel1 = new System.Windows.Forms.Panel();
			this.labSubmitted = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labStatus = new System.Windows.Forms.Label();
			this.labAckID = new System.Windows.Forms.Label();
			this.labEFileID = new System.Windows.Forms.Label();
			this.labAcknowledged = new System.Windows.Forms.Label();
			this.richErrors = new System.Windows.Forms.RichTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labWhat = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.labSubmitted);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.labStatus);
			this.panel1.Controls.Add(this.labAckID);
			this.panel1.Controls.Add(this.labEFileID);
			this.panel1.Controls.Add(this.labAcknowledged);
			this.panel1.Controls.Add(this.richErrors);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Location = new System.Drawing.Point(22, 59);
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
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 23);
			this.label1.TabIndex = 12;
			this.label1.Text = "Submitted:";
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
			this.label3.Text = "File ID:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 23);
			this.label2.TabIndex = 13;
			this.label2.Text = "Acknowledged:";
			// 
			// labWhat
			// 
			this.labWhat.Location = new System.Drawing.Point(14, 27);
			this.labWhat.Name = "labWhat";
			this.labWhat.Size = new System.Drawing.Size(456, 32);
			this.labWhat.TabIndex = 13;
			this.labWhat.Text = "Submission for [kidname] submitted at [yadda]";
			// 
			// Status
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.labWhat);
			this.Name = "Status";
			this.Size = new System.Drawing.Size(500, 375);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion


		private System.ComponentModel.IContainer components = null;

		public Status()
		{
			InitializeComponent();
		}

		public override string WizGetHelp()
		{
			return "AutoEFileStatus";
		}

		public override void WizSetupPage(NavigationDirection nd)
		{
			base.WizSetupPage(nd);
			
			try
			{
				DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;

				// The wizard's state must derive from CommonSubmitterWizardState; otherwise the
				// cast throws and the catch below shows the fallback text.
				CommonSubmitterWizardState state = (CommonSubmitterWizardState)State;
				GSService gss = new GSService();
				string[] Tags;
				string[] Values;

				if (gss.GetGenericEFileStatus(state.FilingInfo.EFileID, out Tags, out Values))
				{
					panel1.Visible = true;

					Dictionary<string, string> displayInfo = new Dictionary<string, string>();

					// Tags and Values are paired by index; a repeated tag keeps its last value,
					// and a Values array shorter than Tags throws into the catch.
					for (int i = 0; i < Tags.Length; i++)
					{
						displayInfo[Tags[i]] = Values[i];
					}

					string eFileID = state.FilingInfo.EFileID;
					// Every key read from here on must be present; a missing one throws
					// KeyNotFoundException, and the catch then replaces labWhat and hides the
					// panel again.
					labWhat.Text = string.Format("Status for {0} submission for '{1}' made at {2} EST.", state.FilingInfo.SubType, displayInfo["CompanyName"].ToString(), displayInfo["TransmittedTime"].ToString());
					labStatus.Text = displayInfo["Status"];
					labEFileID.Text = displayInfo["EFileID"];
					labSubmitted.Text = displayInfo["TransmittedTime"] + " EST";
					labAcknowledged.Text = displayInfo["AcknowledgedTime"];
					// An empty AcknowledgedTime means no acknowledgement has arrived yet.
					if (labAcknowledged.Text.Length > 0)
					{
						labAcknowledged.Text += " EST";
					}
					else
					{
						labAcknowledged.Text = "Pending Acknowledgement";
					}
					labAckID.Text = displayInfo["GTXKey"];

					labStatus.Text = displayInfo["Status"];
					// For example, "Acknowledged Accepted" is shown as "Accepted".
					labStatus.Text = labStatus.Text.Replace("Acknowledged ", "");

					string error = displayInfo["ErrorString"];
					richErrors.Text = error;
					// Any error text both shows the error box and turns the status red.
					richErrors.Visible = (richErrors.Text.Length > 0);
					labStatus.ForeColor = (richErrors.Text.Length > 0 ? Color.Red : Color.Black);
				}
				else
				{
					panel1.Visible = false;
					labWhat.Text = "Please refer to your confirmation emails or contact " + GeneralProperties.GlobalThemeInfo.SupportName + " for status on your filing.";
				}
			}
			catch (Exception e)
			{
				Logger.WriteToLog(e, "Error getting 94x status.");
				panel1.Visible = false;
				labWhat.Text = "Please refer to your confirmation emails or contact " + GeneralProperties.GlobalThemeInfo.SupportName + " for status on your filing.";
			}
		}
	}
}
