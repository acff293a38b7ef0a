/*
 * Shows a wizard page listing the transmittal forms to be mailed with the e-file. On setup it
 * reads the shared wizard state and adds one TransControl per entry in the state's transmittal
 * form list to a scrolling panel. Its link handlers open Internet Explorer on a link's Tag or show
 * the state's ts dialog.
 */
namespace Syvetix.Diskette
{
	using Syvetix.WizardControl;
	using System.Windows.Forms;
	
	using Syvetix.StandAloneFiler;
	
	/**
	 * This is the transmittal form page.
	 */
	public class TransForm : WizardPage {
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labDesc;
		private System.Windows.Forms.LinkLabel linkSite;
		private System.Windows.Forms.Label labName;
		private System.Windows.Forms.Label litGreen;
		private System.Windows.Forms.LinkLabel linkGreen;
		private System.Windows.Forms.Panel pTransForms;
		
		/**
		 * Our overall state storage class.
		 */
		private DisktetteSubmitterWizState ws = null;

		public TransForm() {
			InitializeComponent();
		}
		
		/**
		 * Called when a page is hit and is ran the first time in the current wizard path it is being hit.
		 * nd describes the direction the wizard page is going in.
		 */
		public override void WizSetupPage(NavigationDirection nd) {
			ws = (DisktetteSubmitterWizState)State;
			SuspendLayout();
			//now do the controls..
			for(int i = 0; i < ws.FilingInfo.TransmittalFormInfos.Count; i++) {
				TransmittalFormInfo tfi = (TransmittalFormInfo)ws.FilingInfo.TransmittalFormInfos[i];
				TransControl tc = new TransControl(tfi, ws.ts, ws.FilingInfo.SelectedEFileOption.SpecID, ws.FilingInfo.InputXML);
				// Controls are stacked 144 pixels apart from a top of 8, giving 8, 152 and 296.
				// The third one falls below the panel's 200-pixel height, and AutoScroll lets the
				// user reach it.
				tc.Location = new System.Drawing.Point(8, (144 * i) + 8);
				pTransForms.Controls.Add(tc);
			}
			ResumeLayout();
		}
		
		#region Component Designer Required Members

		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.labDesc = new System.Windows.Forms.Label();
			this.linkSite = new System.Windows.Forms.LinkLabel();
			this.labName = new System.Windows.Forms.Label();
			this.litGreen = new System.Windows.Forms.Label();
			this.linkGreen = new System.Windows.Forms.LinkLabel();
			this.pTransForms = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(480, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "When sending your E-File through the mail, you must also include a form inside yo" +
				"ur envelope.  Information about this form can be found below.";
			// 
			// labDesc
			// 
			this.labDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labDesc.Location = new System.Drawing.Point(16, 80);
			this.labDesc.Name = "labDesc";
			this.labDesc.Size = new System.Drawing.Size(472, 48);
			this.labDesc.TabIndex = 2;
			// 
			// linkSite
			// 
			this.linkSite.Location = new System.Drawing.Point(16, 128);
			this.linkSite.Name = "linkSite";
			this.linkSite.Size = new System.Drawing.Size(472, 23);
			this.linkSite.TabIndex = 4;
			this.linkSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSite_LinkClicked);
			// 
			// labName
			// 
			this.labName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labName.Location = new System.Drawing.Point(16, 56);
			this.labName.Name = "labName";
			this.labName.Size = new System.Drawing.Size(472, 23);
			this.labName.TabIndex = 1;
			// 
			// litGreen
			// 
			this.litGreen.Location = new System.Drawing.Point(16, 168);
			this.litGreen.Name = "litGreen";
			this.litGreen.Size = new System.Drawing.Size(408, 23);
			this.litGreen.TabIndex = 5;
			this.litGreen.Text = "To work with partially completed version of the form, click below:";
			// 
			// linkGreen
			// 
			this.linkGreen.Location = new System.Drawing.Point(16, 184);
			this.linkGreen.Name = "linkGreen";
			this.linkGreen.Size = new System.Drawing.Size(472, 23);
			this.linkGreen.TabIndex = 6;
			this.linkGreen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGreen_LinkClicked);
			// 
			// pTransForms
			// 
			this.pTransForms.AutoScroll = true;
			this.pTransForms.Location = new System.Drawing.Point(8, 40);
			this.pTransForms.Name = "pTransForms";
			this.pTransForms.Size = new System.Drawing.Size(488, 200);
			this.pTransForms.TabIndex = 7;
			// 
			// TransForm
			// 
			this.Controls.Add(this.pTransForms);
			this.Controls.Add(this.linkGreen);
			this.Controls.Add(this.litGreen);
			this.Controls.Add(this.linkSite);
			this.Controls.Add(this.labDesc);
			this.Controls.Add(this.labName);
			this.Controls.Add(this.label1);
			this.Name = "TransForm";
			this.Size = new System.Drawing.Size(504, 280);
			this.WizDescription = "Print out forms that must be included in the envelope along with your E-File";
			this.WizTitle = "Transmittal Forms";
			this.ResumeLayout(false);

		}
		#endregion

		private void linkSite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			try {
				// Any failure to start the browser is ignored, so a bad or missing Tag does
				// nothing.
				System.Diagnostics.Process.Start("iexplore", (string)linkSite.Tag);
			} catch {}
		}
		
		private void linkGreen_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			ws.ts.ShowDialog();
		}
	}
}
