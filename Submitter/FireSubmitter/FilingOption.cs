/*
 * Lets the user pick one filing method. It builds a radio button with a description for each
 * distinct format in the filing info's e-file options. WizSetupPage creates the controls and
 * reselects the stored choice, and WizLeavingPage writes the checked option back to
 * FilingInfo.SelectedEFileOption.
 */
namespace Syvetix.Submitter.FireSubmitter
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class FilingOption : WizardControl.WizardPage
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// Instance data
		private FireSubmitterState ws;

		public FilingOption()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    this.SuspendLayout();
		    // 
		    // FilingOption
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Name = "FilingOption";
		    this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code

		public override string WizGetHelp()
		{
			return "ManAuto";
		}

		public override void WizSetupPage(WizardControl.NavigationDirection nd)
		{
		    this.ws = (FireSubmitterState) this.State;			
		    // the radios made on an earlier visit are still there
		    if (this.Controls.Count > 0)
		        return;
		    //lets create some labels and radios
		    int BORDER = 10;
		    int x = BORDER, y = BORDER;
		    const int INCREMENT = 10;

		    // Sort out duplicate filing options
		    System.Collections.Generic.Dictionary<string, string> uniqueEFileOptions = new System.Collections.Generic.Dictionary<string, string>();

		    foreach(StandAloneFiler.EFileOption efo in ws.FilingInfo.EFileOptions)
		    {
		        string txt = efo.Format;
		        string tip = efo.Description;
		        // Options with a blank format, or a format already listed, are skipped, so only
		        // the first option of each format gets a button; the dictionary is used only for
		        // its keys.
		        if (txt == null || txt.Trim().Length == 0 || uniqueEFileOptions.ContainsKey(txt))
		        {
		            continue;
		        }
		        uniqueEFileOptions.Add(txt, null);

		        /* We need to check if they have previosly choosen automatic internet submission, but the file
		         * was never sent
		         */
		        if(efo != null && efo.Format.ToUpper().IndexOf("AUTO") != -1 && ws.FilingInfo.FromHistory && (ws.FilingInfo.EFileID != null && ws.FilingInfo.EFileID.Trim().Length != 0))
		        {
		            txt = "Check E-File Status";
		            tip = "Choose this option if you previously selected Automatic Internet Submission to have Syvetix E-File your data and you wich to check the status of that submission.";
		        }

		        // Each option takes a 24-pixel radio row, a 40-pixel indented description and a
		        // 10-pixel gap, and the page grows to fit. Example: the first radio sits at y 10,
		        // its label at 34, the next radio at 84, and the page height becomes 94.
		        RadioButton rb = new RadioButton();
		        rb.Location = new Point( x, y );
		        rb.Size = new System.Drawing.Size( this.Width - 2 * BORDER, 24 );
		        y += rb.Size.Height;
		        rb.Text = txt;
		        rb.Tag = efo;
		        rb.FlatStyle = FlatStyle.System;
		        this.Controls.Add( rb );

		        Label label = new Label();
		        label.Location = new Point( 3 * BORDER, y );
		        label.Size = new System.Drawing.Size( this.Width - 4 * BORDER, 40 );
		        label.Text = tip;
		        this.Controls.Add( label );
		        y += label.Size.Height;

		        y += INCREMENT;
		        this.Size = new Size( this.Size.Width, (y + INCREMENT) );
		    }
	
	
		    // Select the previously chosen option, or the first one if none was chosen.
		    foreach(Control ctl in this.Controls)
		    {
		        RadioButton rb = ctl as RadioButton;
		        if(rb != null)
		        {
		            // Tag is compared by reference. If nothing was stored, the first radio is
		            // checked; if the stored option is not among the buttons, none is checked.
		            if( ws.FilingInfo.SelectedEFileOption == null || ws.FilingInfo.SelectedEFileOption == rb.Tag )
		            {
		                rb.Checked = true;
		                break;
		            }
		        }
		    }
		}
		
		/// <summary>
		/// Leaving the page.
		/// </summary>
		/// <param name="nd">Direction</param>
		/// <returns>If can leave.</returns>
		public override bool WizLeavingPage(WizardControl.NavigationDirection nd)
		{
		    foreach(Control ctl in this.Controls)
		    {
		        RadioButton rb = ctl as RadioButton;
		        if(rb != null)
		        {
		            if(rb.Checked)
		            {
		                // If no radio is checked, the stored selection is left as it was; this
		                // page never blocks leaving.
		                ws.FilingInfo.SelectedEFileOption = (StandAloneFiler.EFileOption) rb.Tag;
		                break;
		            }
		        }
		    }
		    return true;
		}
	}
}
