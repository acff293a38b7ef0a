/*
 * Wizard page that lists the distinct media formats among the filing's e-file options and records
 * the user's pick in the shared wizard state. WizSetupPage rebuilds the combo and a
 * format-to-option table on each visit, and the combo's change handler reads that table to set the
 * selected option and a normalized media type.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.StandAloneFiler;
using Syvetix.StandAloneFiler.com.syvetix.www2; 
using Syvetix.Submitter.CommonPages;
using Syvetix.GSUtils;  

namespace Syvetix.Diskette
{
	/// <summary>
	/// Summary description for ChooseMedia.
	/// </summary>
	public class ChooseMedia : WizardPage
	{
		private System.Windows.Forms.Label labIntro;
		/// <summary>
		/// Maps each format shown in the combo to the first EFileOption with that format; filled by
		/// WizSetupPage and read by the change handler, so both must stay in step.
		/// </summary>
		private System.Collections.Hashtable lookup;
		private System.Windows.Forms.ComboBox comboMedia;
		private DisktetteSubmitterWizState ws = null;

		public ChooseMedia()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
			this.lookup = new Hashtable();
		}

		public override string WizGetHelp()
		{
			return "ChooseMedia";
		}

		public override void WizSetupPage(NavigationDirection nd)
		{
			this.ws = (DisktetteSubmitterWizState) this.State;
			this.labIntro.Text = "The " + ws.FilingInfo.JurisdictionName + " government will accept your e-file submission on multiple types of media (diskette, CD, etc.).  Use the drop down box below to select your preferred method and press the next button to continue.";
			
			// Both are cleared together so a repeat visit doesn't keep formats or options from an
			// earlier one.
			this.comboMedia.Items.Clear();
			this.lookup.Clear();
			if (ws.FilingInfo.EFileOptions != null)
			{
				foreach (EFileOption eo in ws.FilingInfo.EFileOptions)
				{
					// Only the first option of each format is kept, so the combo lists each format
					// once.
					if (!this.lookup.Contains(eo.Format))
					{
						this.comboMedia.Items.Add(eo.Format);
						this.lookup.Add(eo.Format, eo);
					}
				}
			}

			// After the clear nothing is selected, so choosing index 0 raises the change handler
			// and stores the first format as the default; with no options the state is left
			// untouched.
			if (this.comboMedia.Items.Count > 0)
				this.comboMedia.SelectedIndex = 0;
			base.WizSetupPage (nd);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labIntro = new System.Windows.Forms.Label();
			this.comboMedia = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labIntro
			// 
			this.labIntro.Location = new System.Drawing.Point(8, 8);
			this.labIntro.Name = "labIntro";
			this.labIntro.Size = new System.Drawing.Size(472, 72);
			this.labIntro.TabIndex = 0;
			this.labIntro.Text = "Diskette Filing Here";
			// 
			// comboMedia
			// 
			this.comboMedia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMedia.Location = new System.Drawing.Point(16, 88);
			this.comboMedia.Name = "comboMedia";
			this.comboMedia.Size = new System.Drawing.Size(128, 21);
			this.comboMedia.TabIndex = 1;
			this.comboMedia.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// ChooseMedia
			// 
			this.Controls.Add(this.comboMedia);
			this.Controls.Add(this.labIntro);
			this.Name = "ChooseMedia";
			this.WizDescription = "Pick the type of media you wish to use to submit your e-file.";
			this.WizTitle = "Choose Media";
			this.ResumeLayout(false);

		}
		
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ws = (DisktetteSubmitterWizState) this.State;
			ws.FilingInfo.SelectedEFileOption = (EFileOption) this.lookup[this.comboMedia.SelectedItem.ToString()];
			string fmt = this.comboMedia.Text.ToUpper().Trim();
			// Known formats are matched ignoring case and outer spaces, e.g. " cd " gives "CD" and
			// "diskette" gives "Diskette"; any other text is stored unchanged.
			ws.mediatype = (fmt == "CD") ? "CD" : (fmt == "DISKETTE") ? "Diskette" : (fmt == "TAPE") ? "Tape" : this.comboMedia.Text;
		}
	}
}
