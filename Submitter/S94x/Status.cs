/*
 * Shows the status of a submitted 940/941 filing, fetched from the web service each time the page
 * is entered. WizSetupPage asks the service for name and value pairs by the EFileID in the wizard
 * state, puts them into a hashtable keyed by name, and fills the panel's labels from fixed keys.
 * If the service reports failure or anything throws, the panel stays hidden and the page only
 * points the user to confirmation emails and support.
 */
namespace Syvetix.Submitter.S94x
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Syvetix.WizardControl ;
	public class Status : Syvetix.WizardControl.WizardPage
    {
        #region Data Members
        private Label labWhat;
		private Panel panel1;
		private Label labStatus;
		private Label labAckID;
		private Label labEFileID;
		private Label labAcknowledged;
		private Label labSubmitted;
		private RichTextBox richErrors;
		private Label label5;
		private Label label4;
		private Label label3;
		private Label label2;
		private Label label1;
		private System.ComponentModel.Container components = null;
        #endregion
        #region Initialize
        public override string WizGetHelp()
		{
			return "94xStatus";
		}
		public Status()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
        #endregion
        #region Methods
        public override void WizSetupPage(NavigationDirection nd)
		{
			base.WizSetupPage (nd);
			try
			{
				// disable back buton
				DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;

				// get webservice status info
				Submitter94xWizardState state = (Submitter94xWizardState)this.State;
				// A new service proxy is created on every visit, so the status is fetched again
				// whenever the page is entered.
				Syvetix.StandAloneFiler.com.syvetix.www2.GSService gs = new Syvetix.StandAloneFiler.com.syvetix.www2.GSService();
				string[] names, values;
				// A false return means no status is available; the panel stays hidden and only the
				// fallback message is shown.
				if (!gs.GetGenericEFileStatus(state.FilingInfo.EFileID,out names, out values))
				{
					panel1.Visible = false;
					labWhat.Text = ("Please refer to your confirmation emails or contact "+Syvetix.GSUtils.GeneralProperties.GlobalThemeInfo.SupportName+" for status on your filing.");
                    return;
				}
				// put the stuff in a hashtable
				panel1.Visible = true;
				Hashtable ht = new Hashtable();
				// Pairs are matched by index, so values must be at least as long as names; a
				// repeated name keeps its last value.
				for (int i = 0; i < names.Length ; i++)
				{
					ht[names[i]] = values[i];
				}

				// summarize it
                labWhat.Text = string.Format("Status for {0} submission for '{1}' made at {2} EST.", state.FilingInfo.SubType, ((string)ht["CompanyName"]).ToString(), ((string)ht["TransmittedTime"]).ToString());

				// A key missing from the reply gives null from the hashtable.
				labStatus.Text = (string)ht["Status"];
			    labEFileID.Text = (string)ht["EFileID"];
				labSubmitted.Text = (string)ht["TransmittedTime"] + " EST";
				labAcknowledged.Text = (string)ht["AcknowledgedTime"];
				// An empty acknowledged time means no acknowledgment yet: an empty value shows
				// Pending Acknowledgement, and a time gets the EST suffix.
				if (labAcknowledged.Text.Length > 0)
					labAcknowledged.Text += " EST";
				else
					labAcknowledged.Text = "Pending Acknowledgement";
				labAckID.Text = (string)ht["GTXKey"];
				labStatus.Text = (string)ht["Status"];
				// Replace removes every occurrence of the prefix, so a status beginning with
				// "Acknowledged " shows only the words after it.
				labStatus.Text = labStatus.Text.Replace("Acknowledged ","");
				string err = (string)ht["ErrorString"];
				// The error box is shown, and the status turned red, only when the reply carries
				// error text.
				richErrors.Text = err;
				// hide it?
				if (richErrors.Text.Length == 0)
					richErrors.Visible = false;
				else
					richErrors.Visible = true;
				// color the status
				if (richErrors.Text.Length > 0)
					labStatus.ForeColor = Color.Red;
				else
					labStatus.ForeColor = Color.Black;
			}
			catch (Exception e) 
			{
				// Any failure, including a service error or a missing reply field, falls back to
				// the same message as a false reply.
				Syvetix.GSUtils.Logger.WriteToLog(e, "Error getting 94x status.");
                panel1.Visible = false;
                labWhat.Text = ("Please refer to your confirmation emails or contact " + Syvetix.GSUtils.GeneralProperties.GlobalThemeInfo.SupportName + " for status on your filing.");
            }
		}


        #endregion
        #region IC Generated
        /// <summary>
        /// The Dispose method is redefined to dispose of the components list.  In this
        /// case the list is sometimes empty
        /// </summary>
        /// <param name="disposing">a boolean determining wether the components should be disposed of or not</param>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.labWhat = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labStatus = new System.Windows.Forms.Label();
			this.labAckID = new System.Windows.Forms.Label();
			this.labEFileID = new System.Windows.Forms.Label();
			this.labAcknowledged = new System.Windows.Forms.Label();
			this.labSubmitted = new System.Windows.Forms.Label();
			this.richErrors = new System.Windows.Forms.RichTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labWhat
			// 
			this.labWhat.Location = new System.Drawing.Point(8, 8);
			this.labWhat.Name = "labWhat";
			this.labWhat.Size = new System.Drawing.Size(456, 32);
			this.labWhat.TabIndex = 0;
			this.labWhat.Text = "941 Submission for [kidname] submitted at [yadda]";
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
			this.panel1.Location = new System.Drawing.Point(16, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(464, 288);
			this.panel1.TabIndex = 12;
			this.panel1.Visible = false;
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
			// labSubmitted
			// 
			this.labSubmitted.Location = new System.Drawing.Point(136, 28);
			this.labSubmitted.Name = "labSubmitted";
			this.labSubmitted.Size = new System.Drawing.Size(280, 22);
			this.labSubmitted.TabIndex = 18;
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
			this.label3.TabIndex = 14;
			this.label3.Text = "IRS File ID:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 48);
			this.label2.Name = "label2";
			this.label2.TabIndex = 13;
			this.label2.Text = "Acknowledged:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 28);
			this.label1.Name = "label1";
			this.label1.TabIndex = 12;
			this.label1.Text = "Submitted:";
			// 
			// Status
			// 
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.labWhat);
			this.Name = "Status";
			this.WizDescription = "Checking the status on your 940/941 submission";
			this.WizTitle = "EFile Submission Status";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
