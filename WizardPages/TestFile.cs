/*
 * Lets the user choose between a test and a live submission and keeps the choice in the wizard
 * state's SendTest flag. WizSetupPage reads the flag to select a radio button, and WizLeavingPage
 * writes back whether the Test button is checked, whichever direction the wizard moves.
 */
using System.Drawing;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.StandAloneFiler;
using Syvetix.GSUtils;

namespace Syvetix.WizardPages
{
	public class TestFile : WizardPage
	{
		private System.Windows.Forms.RadioButton rbTest;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton rbLive;
		private InternetSubmitterWizardState ws=null;
		private System.ComponentModel.IContainer components = null;

		public TestFile():base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		#region Component Designer generated code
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

		private void InitializeComponent()
		{
            this.rbTest = new System.Windows.Forms.RadioButton();
            this.rbLive = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rbTest
            // 
            this.rbTest.Checked = true;
            this.rbTest.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbTest.Location = new System.Drawing.Point(10, 10);
            this.rbTest.Name = "rbTest";
            this.rbTest.Size = new System.Drawing.Size(416, 24);
            this.rbTest.TabIndex = 0;
            this.rbTest.TabStop = true;
            this.rbTest.Text = "Test Submission";
            // 
            // rbLive
            // 
            this.rbLive.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbLive.Location = new System.Drawing.Point(10, 84);
            this.rbLive.Name = "rbLive";
            this.rbLive.Size = new System.Drawing.Size(416, 24);
            this.rbLive.TabIndex = 1;
            this.rbLive.Text = "Live Submission";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(30, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(448, 40);
            this.label1.TabIndex = 2;
            this.label1.Text = "Choose this option if you wish to submit a test file.  The purpose of a test file" +
                " is to ensure Syvetix is able to establish a connection and transfer your el" +
                "ectronic file to the appropriate agency.  It will not test the validity and accu" +
                "racy of the data being reported.";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(30, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(448, 40);
            this.label2.TabIndex = 3;
            this.label2.Text = "Choose this option if you wish to submit a live file.  A live submission is recei" +
                "ved and processed by the filing agency and cannot be undone without submitting a" +
                " correction return.  Accordingly, please ensure the totals reported by the elect" +
                "ronic file are correct.  ";
            // 
            // TestFile
            // 
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbTest);
            this.Controls.Add(this.rbLive);
            this.Name = "TestFile";
            this.Size = new System.Drawing.Size(500, 375);
            this.StateName = "InternetSubmitterWizardState";
            this.WizDescription = "Do you wish to perform a test submission?";
            this.WizTitle = "Submit Test File";
            this.ResumeLayout(false);

        }
		#endregion

		public override string WizGetHelp()
		{
			return "SubmitTestFile";
		}		

		public override void WizSetupPage(NavigationDirection nd)
		{
			ws=(InternetSubmitterWizardState)this.State;
			
			if(ws.SendTest==true)
				rbTest.Checked=true;
			else
				rbLive.Checked=true;
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			// The two buttons share a container, so unchecking Test means Live is chosen, and one
			// flag covers both.
			ws.SendTest=rbTest.Checked;
			return true;
		}
	}
}
