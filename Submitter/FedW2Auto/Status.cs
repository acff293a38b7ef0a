/*
 * A static wizard page that only tells the user to check their email for the status of this
 * submission. It makes no service call and shows no filing details, unlike the common status page.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Syvetix.GSUtils;
using Syvetix.Submitter;
using Syvetix.WizardControl;

namespace Syvetix.Submitter.FedW2Auto
{
	public class Status : WizardPage
    {
		private System.Windows.Forms.Label label1;

		public override string WizGetHelp()
		{
			return "FedW2AutoStatus";
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Status()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion
		
		/// <summary>
		/// The page has nothing to load, so entering it from either direction only runs the base
		/// setup.
		/// </summary>
		public override void WizSetupPage(NavigationDirection nd)
		{
			base.WizSetupPage(nd);
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(360, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please check your email for status on this submission.";
			// 
			// Status
			// 
			this.Controls.Add(this.label1);
			this.Name = "Status";
			this.WizDescription = "Please follow the intsructions below.";
			this.WizTitle = "Manual Submission";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
