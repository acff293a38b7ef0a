/*
 * Shows the manual Internet filing page. It has a lead-in sentence whose "Save a Copy" phrase
 * opens a save dialog, followed by up to five numbered instruction lines from the chosen e-file
 * option. Brace blocks in those lines that carry a url become clickable links. The constructor
 * builds the lead-in link, WizSetupPage lays out the instruction rows below it, and
 * generic_LinkClicked handles every link on the page, recognising the save link because it has no
 * link data. A successful copy sets the saved flag, which WizLeavingPage checks before asking for
 * confirmation and reporting the submission as complete.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;

namespace Syvetix.Submitter.CommonPages {
	/// <summary>
	/// Summary description for Instructions.
	/// </summary>
	public class Instructions : WizardPage {

		private LinkLabel lkDesc;
		private SaveFileDialog sfd;
		private FilingInfo FilingInfo;
		private EFileOption selectedEFileOption;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set only after the electronic file has been copied without an error, and read when the
		/// user leaves the page.
		/// </summary>
		private bool saved = false;
		public Instructions(EFileOption selectedEfileOption, FilingInfo fi) {
			FilingInfo = fi;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			lkDesc.Links.Clear();
			string findMe = "Save a Copy"; 

			lkDesc.Text = String.Format("Before submitting your return manually via the Internet, you must {0} of your electronic file.  After you've saved a copy of your file, please follow the instructions below.  Once finished, click Finish to exit the wizard.", findMe);
			// The link is added without link data, so generic_LinkClicked treats it as the save
			// link rather than as a web address.
			lkDesc.Links.Add(lkDesc.Text.IndexOf(findMe), findMe.Length);
			
			DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
			selectedEFileOption = selectedEfileOption;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null){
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
		private void InitializeComponent() {
			this.lkDesc = new System.Windows.Forms.LinkLabel();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// lkDesc
			// 
			this.lkDesc.Location = new System.Drawing.Point(8, 8);
			this.lkDesc.Name = "lkDesc";
			this.lkDesc.Size = new System.Drawing.Size(488, 40);
			this.lkDesc.TabIndex = 0;
			this.lkDesc.TabStop = true;
			this.lkDesc.Text = "linkLabel1";
			this.lkDesc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.generic_LinkClicked);
			// 
			// sfd
			// 
			this.sfd.AddExtension = false;
			this.sfd.Filter = "All Files (*.*) | *.*";
			this.sfd.Title = "Save File";
			// 
			// Instructions
			// 
			this.Controls.Add(this.lkDesc);
			this.Name = "Instructions";
			this.Size = new System.Drawing.Size(500, 375);
			this.WizDescription = "Please follow the directions below to submit your electronic file.";
			this.WizTitle = "Manual Filing Instructions";
			this.ResumeLayout(false);

		}
		#endregion

		public override string WizGetHelp() {
			return "ManualInternet";
		}
		public override void WizSetupPage(NavigationDirection nd) {
			
			ArrayList instructions = new ArrayList();
			instructions.Add(selectedEFileOption.Instructions1);
			instructions.Add(selectedEFileOption.Instructions2);
			instructions.Add(selectedEFileOption.Instructions3);
			instructions.Add(selectedEFileOption.Instructions4);
			instructions.Add(selectedEFileOption.Instructions5);
			
			// Numbering counts only non-empty instructions, so if Instructions2 is blank the third
			// text is shown as 2).
			int i = 1;
			// Rows start 8 pixels below the lead-in label and move down by each link label's fixed
			// 40-pixel height.
			int y = lkDesc.Location.Y + lkDesc.Height + 8;
			foreach (string st in instructions) {
				if (st == null || st.Trim() == string.Empty) continue;

				Label lab = new Label();
				lab.Size = new Size(16, 16);
				lab.Text = string.Format("{0})", i.ToString());
				lab.Location = new Point(8, y);
				Controls.Add(lab);
				
				LinkLabel lk = new LinkLabel();
				lk.LinkClicked += new LinkLabelLinkClickedEventHandler(this.generic_LinkClicked);
				lk.Links.Clear();
				lk.Size = new Size(this.Width - lab.Width - 24, 40);
				lk.Location = new Point(16+lab.Width, y);
				lk.Text = st.Trim();
				// replace {} with url assuming its still there
				MatchCollection mc = Regex.Matches(lk.Text, @"(?<all>\{.*?\})");
				// Each shortest brace block is searched for optional display and url attributes,
				// in any letter case; for example, Open {url="u" display="Site"} becomes Open
				// Site, with Site linking to u.
				foreach (Match m in mc) {
					string display = null;
					Match m2 = Regex.Match(m.Groups["all"].Value, @"display\s*?=\s*?""(?<display>.*?)""", RegexOptions.IgnoreCase);
					if (m2.Success) { display = m2.Groups["display"].Value; }

					string url = null;
					m2 = Regex.Match(m.Groups["all"].Value, @"url\s*?=\s*?""(?<url>.*?)""", RegexOptions.IgnoreCase);
					if (m2.Success) { url = m2.Groups["url"].Value; }

					// A block with no url is left in the text unchanged and gets no link.
					if (url == null) continue;
					
					// Display Text is either Display Value or the URL itself
					display = (display != null && display.Trim() != string.Empty ? display.Trim() : url.Trim());
					// replace all text {..} with the display text
					lk.Text = lk.Text.Replace(m.Groups["all"].Value, display); 

					// setup the linklable with link
					int index = lk.Text.IndexOf(display);
					// Every occurrence of the display text gets the link, including the same words
					// elsewhere in the line.
					while(index != -1) {
						bool taken = false;
						foreach (LinkLabel.Link l in lk.Links) {
							if (index < l.Start + l.Length && l.Start < index + display.Length) { taken = true; break; }
						}
						if (!taken) lk.Links.Add(index, display.Length, url.Trim());
						index = lk.Text.IndexOf(display, index + 1);
					}

				}

				
				

				Controls.Add(lk);
				i++;

				y += lk.Height;
			}
		}
		public override bool WizLeavingPage(NavigationDirection nd) {
			
			// Going back neither asks nor reports the submission complete. Otherwise answering No
			// keeps the user on the page, and leaving reports the submission complete.
			if (nd == NavigationDirection.Previous) return true;
			if (!saved) {
				if (MessageBox.Show("Are you sure you wish to close the wizard without saving a copy of your electronic file?", "Quit Without Saving?",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
					return false;
				}
			}
			FilingInfo.OnSubmissionComplete(true);
			return true;
		}
		
		private void generic_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// no Link Data means its our label from the wizard
			if (e.Link.LinkData == null) {
				// The output file's own name is offered as the default, and the copy overwrites
				// any existing file at the chosen path.
				sfd.FileName = Path.GetFileName(FilingInfo.OutputFileName);
				if (sfd.ShowDialog() == DialogResult.OK) {

					try {
						File.Copy(FilingInfo.OutputFileName, sfd.FileName, true);
						saved = true;
					} catch(Exception ex) {
						Syvetix.GSUtils.Logger.WriteToLog(ex, "Error saving electronic file");
						MessageBox.Show("Unable to save a copy of your electronic file due to the following error: " +
							ex.Message, "Error Saving File", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			} else { // link is set so lets lanch a web browser to that page
				try {
					// The link data is the trimmed url taken from the instruction text, and the
					// shell is asked to open it.
					Process.Start(e.Link.LinkData.ToString());
				} catch(Exception ex) {
					Syvetix.GSUtils.Logger.WriteToLog(ex, "Error launching URL");
					MessageBox.Show(string.Format("Unable to open the following link: {0}.",e.Link.LinkData.ToString()),
						"Error Opening Link", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}
}
