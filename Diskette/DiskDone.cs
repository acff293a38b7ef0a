/*
 * Shows the closing page of the media wizard. On setup it builds mailing instructions from the
 * wizard state's media text and the selected option's agency address. Leaving the page reports the
 * submission as complete.
 */
namespace Syvetix.Diskette
{
	using Syvetix.WizardControl;
	using System.Windows.Forms;
	using Syvetix.StandAloneFiler;

	/**
	 * The last page of the media wizard: says what to mail and where, and marks the filing submitted on Finish.
	 */
	public class DiskDone : WizardPage {
		private System.Windows.Forms.Label labDone;

		private DisktetteSubmitterWizState ws = null;

		public DiskDone() {
			InitializeComponent();
			this.DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
		}

		public override string WizGetHelp()
		{
			return "MediaDone";
		}

		public override void WizSetupPage(NavigationDirection nd) {
			ws = (DisktetteSubmitterWizState)State;
			AgencyInfo agency = ws.FilingInfo.SelectedEFileOption.AgencyInfo;
			// With no agency, only the media sentence and the Finish hint appear. Address2 gets
			// its own line only when it is non-blank.
			labDone.Text = "Your " + ws.mediatext + " is ready.  Mail it with its label and any transmittal forms to:\r\n\r\n"
				+ (agency == null ? string.Empty : agency.Name + "\r\n" + agency.Address1 + "\r\n"
				+ (agency.Address2 != null && agency.Address2.Trim() != string.Empty ? agency.Address2 + "\r\n" : string.Empty)
				+ agency.City + ", " + agency.State + " " + agency.ZipCode)
				+ "\r\n\r\nClick Finish to mark this filing as submitted.";
		}

		public override bool WizLeavingPage(NavigationDirection nd) {
			// Runs on any navigation out of the page, whatever nd is.
			ws.FilingInfo.OnSubmissionComplete(true);
			return true;
		}

		private void InitializeComponent() {
			this.labDone = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labDone
			// 
			this.labDone.Location = new System.Drawing.Point(16, 16);
			this.labDone.Name = "labDone";
			this.labDone.Size = new System.Drawing.Size(472, 248);
			this.labDone.TabIndex = 0;
			// 
			// DiskDone
			// 
			this.Controls.Add(this.labDone);
			this.Name = "DiskDone";
			this.Size = new System.Drawing.Size(504, 280);
			this.WizDescription = "Mail your media to the agency.";
			this.WizTitle = "Media Complete";
			this.ResumeLayout(false);
		}
	}
}
