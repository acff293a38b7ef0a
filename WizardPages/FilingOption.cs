using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.StandAloneFiler;

namespace Syvetix.WizardPages
{
	public class FilingOption : Syvetix.WizardControl.WizardPage
	{
		private Syvetix.StandAloneFiler.InternetSubmitterWizardState ws = null;
		private System.ComponentModel.IContainer components = null;
		private ArrayList optionControls = new ArrayList();

		public FilingOption()
		{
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// FilingOption
			//
			this.Name = "FilingOption";
			this.Size = new System.Drawing.Size(500, 375);
			this.WizDescription = "Please select a submission method below.";
			this.WizTitle = "Submission Methods";
		}
		#endregion

		public override string WizGetHelp()
		{
			return "ManAuto";
		}

		public override void WizSetupPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			ws = (InternetSubmitterWizardState) this.State;

			// figure out how big
			int h=10;
			int gap=h;
			int top = gap;

			
			// Create all the radios and labels, yes it's an extra loop, but i'm lazy
				// get a valid list to itereate
			Hashtable tableFormats = new Hashtable();
			// the radios made on an earlier visit still hold every option (the submitter
			// narrows EFileOptions to the chosen one when this page is left), so they stay
			if (optionControls.Count > 0)
				return;
			foreach(EFileOption fl in ws.FilingInfo.EFileOptions)
			{
				string format = fl.Format;
				string details = fl.Description;

				// make sure it's not empty
				if (format == null || format.Trim().Length == 0 || tableFormats.Contains(format)) continue;

				tableFormats.Add(format,null);

				// if it has the word auto, and we've got a record to check
				if (fl != null && fl.Format.ToUpper().IndexOf("AUTO") != -1 && ws.FilingInfo.FromHistory && ws.FilingInfo.EFileID != null && ws.FilingInfo.EFileID.Trim().Length != 0)
				{
					format = "Check E-File Status";
					details = "Choose this option if you previously selected Automatic Internet Submission to have Syvetix E-File your data and you wich to check the status of that submission.";
				}

				RadioButton r = new RadioButton();
				r.Location = new System.Drawing.Point(h, top);
				r.Size = new System.Drawing.Size(this.Width - 2*h, 24);
				top += r.Size.Height;
				r.Text = format;
				r.Tag = fl;
				r.FlatStyle = FlatStyle.System;
				this.Controls.Add(r);
				optionControls.Add(r);

				// do the label
				Label l = new Label();
				l.Location = new System.Drawing.Point(3*h, top);
				l.Size = new System.Drawing.Size(this.Width - 4*h, 40);
				l.Text = details;
				this.Controls.Add(l);
				optionControls.Add(l);

				top += l.Size.Height;
				top += gap;

				this.Size = new System.Drawing.Size(this.Size.Width,top + gap);
			}

			// Select the first radio
			foreach(Control c in this.Controls)
			{
				RadioButton r = c as RadioButton;
				if (r != null && (ws.FilingInfo.SelectedEFileOption == null || ws.FilingInfo.SelectedEFileOption == r.Tag)) 
				{	
					r.Checked = true;
					break;
				}
			}
		}

		
		public override bool WizLeavingPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			foreach(Control c in this.Controls)
			{
				RadioButton r = c as RadioButton;
				if (r != null && r.Checked) 
				{
					ws.FilingInfo.SelectedEFileOption = (EFileOption) r.Tag;
					break;
				}
			}

			return true;
		}
	}
}
