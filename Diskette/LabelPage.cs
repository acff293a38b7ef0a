/*
 * Shows a wizard page with two read-only boxes of label text, filled when the wizard reaches the
 * page. WizSetupPage takes the shared wizard state and puts its media text into the instructions
 * and the heading. It builds a mailing address from the selected e-file option's agency and loads
 * the media label from the file at the state's label path. A box shows "[NOT AVAILABLE]" when it
 * ends up with no usable text.
 */
namespace Syvetix.Diskette
{
	using Syvetix.WizardControl;
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Syvetix.Diskette;
	using Syvetix.StandAloneFiler;
	using Syvetix.GSUtils;

	/**
	 * This class is a Wizard Page that allows the user to create labels for their media.
	 */
	public class LabelPage : WizardPage {
		private System.Windows.Forms.RichTextBox richMedia;
		private System.Windows.Forms.Label labelMedia;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labinst;
		private System.Windows.Forms.RichTextBox richMailing;
		
		private DisktetteSubmitterWizState ws = null;

		public LabelPage() {
			InitializeComponent();
		}
		
		public override string WizGetHelp()
		{
			return "LabelInfo";
		}
		
		/**
		 * Gets called when the diskette wizard switches to this page.
		 */
		public override void WizSetupPage(NavigationDirection nd) {
			ws = (DisktetteSubmitterWizState)State;
			// After the first visit the MEDIA placeholder is gone, so later visits leave this text
			// as the first visit set it.
			labinst.Text = labinst.Text.Replace("MEDIA", ws.mediatext);
			labelMedia.Text = ws.mediatext + " Label";
			
			//make the labels.
			richMailing.Text = null;
			richMailing.Text += ws.FilingInfo.SelectedEFileOption.AgencyInfo.Name + "\r\n";
			richMailing.Text += ws.FilingInfo.SelectedEFileOption.AgencyInfo.Address1 + "\r\n";
			// Address2 gets its own line only when it holds non-blank text.
			if(ws.FilingInfo.SelectedEFileOption.AgencyInfo.Address2 != null && ws.FilingInfo.SelectedEFileOption.AgencyInfo.Address2.Trim().Length > 0) {
				richMailing.Text += ws.FilingInfo.SelectedEFileOption.AgencyInfo.Address2 + "\r\n";
			}
			richMailing.Text += 
				string.Format("{0}, {1} {2}", 
				ws.FilingInfo.SelectedEFileOption.AgencyInfo.City, 
				ws.FilingInfo.SelectedEFileOption.AgencyInfo.State, 
				ws.FilingInfo.SelectedEFileOption.AgencyInfo.ZipCode);
			// With every agency field empty, the text is two line breaks, a comma and spaces,
			// which trims to a lone comma.
			if(richMailing.Text != null && richMailing.Text.Trim() == ",") {
				richMailing.Text = "[NOT AVAILABLE]";
			}
				
			richMedia.Text = null;
			if(System.IO.File.Exists(ws.FilingInfo.MediaLabelPath)) {
				using (System.IO.StreamReader sr = new System.IO.StreamReader(ws.FilingInfo.MediaLabelPath)) {
					string str = null;
					while ((str = sr.ReadLine()) != null) {
						// Blank lines in the label file are dropped.
						if(str.Trim() != string.Empty) {
							richMedia.Text += str + "\r\n";
						}
					}
				}
			} else Logger.WriteToLog("Could not find Media Label File:" + ws.FilingInfo.MediaLabelPath);
			// This check catches both a missing file and a file that holds only blank lines.
			if(richMedia.Text != null && richMedia.Text.Trim().Length == 0) {
				richMedia.Text = "[NOT AVAILABLE]";
			}
		}
		
		#region Component Designer Required Members
		
		private void InitializeComponent()
		{
			this.labinst = new System.Windows.Forms.Label();
			this.richMedia = new System.Windows.Forms.RichTextBox();
			this.labelMedia = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.richMailing = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// labinst
			// 
			this.labinst.Location = new System.Drawing.Point(8, 8);
			this.labinst.Name = "labinst";
			this.labinst.Size = new System.Drawing.Size(488, 80);
			this.labinst.TabIndex = 0;
			this.labinst.Text = "Below is the label for your MEDIA as well as a label for your mailing envelope.  " +
				"You may copy the text from the boxes below into a program that can print diskett" +
				"e labels (such as Microsoft Word).  ";
			// 
			// richMedia
			// 
			this.richMedia.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.richMedia.Location = new System.Drawing.Point(8, 112);
			this.richMedia.Name = "richMedia";
			this.richMedia.ReadOnly = true;
			this.richMedia.Size = new System.Drawing.Size(224, 120);
			this.richMedia.TabIndex = 1;
			this.richMedia.Text = "richTextBox1";
			// 
			// labelMedia
			// 
			this.labelMedia.Location = new System.Drawing.Point(8, 96);
			this.labelMedia.Name = "labelMedia";
			this.labelMedia.Size = new System.Drawing.Size(152, 23);
			this.labelMedia.TabIndex = 2;
			this.labelMedia.Text = "Media Label";
			// 
			// label3
			// 
			this.label3.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right));
			this.label3.Location = new System.Drawing.Point(264, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(121, 23);
			this.label3.TabIndex = 4;
			this.label3.Text = "Mailing Label";
			// 
			// richMailing
			// 
			this.richMailing.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right));
			this.richMailing.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.richMailing.Location = new System.Drawing.Point(264, 112);
			this.richMailing.Name = "richMailing";
			this.richMailing.ReadOnly = true;
			this.richMailing.Size = new System.Drawing.Size(224, 120);
			this.richMailing.TabIndex = 3;
			this.richMailing.Text = "richTextBox1";
			// 
			// LabelPage
			// 
			this.Controls.Add(this.richMailing);
			this.Controls.Add(this.richMedia);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelMedia);
			this.Controls.Add(this.labinst);
			this.Name = "LabelPage";
			this.Size = new System.Drawing.Size(504, 280);
			this.WizDescription = "Print the labels for your file and envelope.";
			this.WizTitle = "Print Labels";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
