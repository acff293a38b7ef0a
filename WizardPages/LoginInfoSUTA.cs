/*
 * Collects the login values that the automatic upload needs, with one input control for each web
 * automation parameter held in the wizard state. WizSetupPage builds and stacks the controls and
 * keeps them in paramControls. WizLeavingPage reads them back into the state's WebAutomaterParams
 * and refuses to continue while any of them is empty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;
using static Syvetix.WebAutomater;
using Syvetix.GSUtils;

namespace Syvetix.WizardPages
{
	/// <summary>
	/// Summary description for LoginInfoSUTA.
	/// </summary>
	public class LoginInfoSUTA : WizardPage
	{
		private ArrayList paramControls;
		private System.ComponentModel.Container components = null;

		public LoginInfoSUTA()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		#region WizardPage Implementation
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public override void WizSetupPage(NavigationDirection nd) {
			InternetSubmitterWizardState state = (InternetSubmitterWizardState)State;

			if (paramControls != null) {
				foreach (LoginParameter old in paramControls) {
					Controls.Remove(old);
					old.Dispose();
				}
			}
			paramControls = new ArrayList(state.waAllParms.Count);
			
			this.SuspendLayout();
			for (int i =0, j = 0;i < state.waAllParms.Count;i++) {
					
				Parameter p = (Parameter)state.waAllParms[i];

				// The filename parameter and any parameter already listed in waXmlParms are not
				// asked for on this page.
				if (p.Variable == "@Filename" || state.waXmlParms.IndexOf(p) != -1)
					continue;
				
				
				LoginParameter lp = new LoginParameter(p.Description, p.Variable, false);
				paramControls.Add(lp);
				// j counts only the controls actually placed, so skipped parameters leave no gaps;
				// the third control sits at y = 20 + 2 × (8 + height).
				lp.Location = new Point(8, 20 + (8 + lp.Size.Height) * j);
				Controls.Add(lp);
				j++;
			}
			this.ResumeLayout();
			base.WizSetupPage(nd);
		}

		public override bool WizLeavingPage(NavigationDirection nd) {
			try {
				InternetSubmitterWizardState state = (InternetSubmitterWizardState)State;
				
				int numValid =0 ;
				for (int i =0;i < paramControls.Count;i++) {
					LoginParameter lp = (LoginParameter)paramControls[i];
					if (lp.Value != null && lp.Value != string.Empty)
						numValid++;

					// Values are stored even when empty, before the check below rejects the page.
					state.WebAutomaterParams[lp.Parameter] = lp.Value;
					
				}
				// With no controls the check passes and the page can be left.
				if (numValid < paramControls.Count) {
					MessageBox.Show("You must fill in all information on this page before continuing.", "Missing Login Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				return base.WizLeavingPage (nd);

			}
			catch(Exception exc) {
				// Any failure, including a State of another type, is rethrown as a
				// UserFriendlyException that carries the original exception.
				throw new UserFriendlyException("An error has occured in the wizard.  If the problem persists contact Support.", exc);
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// LoginInfoSUTA
			// 
			this.AutoScroll = true;
			this.Name = "LoginInfoSUTA";
			this.Size = new System.Drawing.Size(496, 232);
			this.WizDescription = "To automatically upload your file we need to collect some information from you th" +
				"at will be needed to upload your file.";
			this.WizTitle = "Automatic Upload Information";

		}
		#endregion
	}
}
