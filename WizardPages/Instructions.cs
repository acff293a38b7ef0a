/*
 * Shows the manual Internet filing steps as a wizard page and lets the user save a copy of the
 * electronic file before finishing. The constructor gives the description one link with no data.
 * WizSetupPage rebuilds numbered instruction rows from the selected e-file option's five
 * instruction strings, turning {url="..." display="..."} tokens into links that carry the URL.
 * generic_LinkClicked handles both kinds of link: a link with no data copies the output file and
 * sets the saved flag, and any other link is started as a process. WizLeavingPage checks the flag
 * before finishing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using System.IO;
using Syvetix.WizardControl;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;

namespace Syvetix.WizardPages
{
	public class Instructions : WizardPage
	{

		System.Windows.Forms.LinkLabel lkDesc;
		System.Windows.Forms.SaveFileDialog sfd;

		InternetSubmitterWizardState wizardstate = null;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set only after a successful copy; WizLeavingPage reads it when leaving forward.
		/// </summary>
		private bool saved = false;
		/// <summary>
		/// Holds the labels WizSetupPage creates, so the next setup can remove and dispose them
		/// instead of stacking duplicate rows.
		/// </summary>
		private ArrayList instructionControls = new ArrayList();

		public Instructions()
		{
			InitializeComponent();

			
			lkDesc.Links.Clear();

			string sSaveFile = "Save a Copy";
			lkDesc.Text = string.Format("Before submitting your return manually via the Internet, you must {0} of your electronic file.  After you've saved a copy of your file, please follow the instructions below.  Once finished, click Finish to exit the wizard.", sSaveFile);
			// The link is added without LinkData, which is how generic_LinkClicked recognises it
			// as the save action.
			lkDesc.Links.Add(lkDesc.Text.IndexOf(sSaveFile), sSaveFile.Length);



			this.DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
		}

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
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

		public override string WizGetHelp()
		{
			return "ManualInternet";
		}

		public override void WizSetupPage(NavigationDirection nd)
		{
			// State must be an InternetSubmitterWizardState, or the cast throws.
			wizardstate = (InternetSubmitterWizardState)State;			

			foreach(Control c in instructionControls)
			{
				this.Controls.Remove(c);
				c.Dispose();
			}
			instructionControls.Clear();

			ArrayList al = new ArrayList();
			al.Add(wizardstate.FilingInfo.SelectedEFileOption.Instructions1);
			al.Add(wizardstate.FilingInfo.SelectedEFileOption.Instructions2);
			al.Add(wizardstate.FilingInfo.SelectedEFileOption.Instructions3);
			al.Add(wizardstate.FilingInfo.SelectedEFileOption.Instructions4);
			al.Add(wizardstate.FilingInfo.SelectedEFileOption.Instructions5);


			int fano =1;
			// Rows start 8 pixels below the description, and each row moves the next one down by
			// its link label's height.
			int iTop = lkDesc.Location.Y + lkDesc.Height + 8;
			foreach(string s in al)
			{
				// Null or blank strings are skipped without using up a number, so the numbering
				// stays consecutive.
				if (s == null || s.Trim() == string.Empty) continue;

				Label lFAN = new Label();
				lFAN.Size = new Size(16, 16);
				lFAN.Text = string.Format("{0})", fano.ToString());
				lFAN.Location = new Point(8, iTop);
				this.Controls.Add(lFAN);
				instructionControls.Add(lFAN);

				LinkLabel ll = new LinkLabel();
				ll.LinkClicked +=new LinkLabelLinkClickedEventHandler(this.generic_LinkClicked);
				ll.Links.Clear();
				ll.Size = new Size(this.Width - lFAN.Width - 24, 40);
				ll.Location = new Point(16+lFAN.Width, iTop);

				ll.Text = s.Trim();


				// The lazy pattern takes each brace-delimited token on its own, not a span from
				// the first brace to the last.
				MatchCollection matches = Regex.Matches(ll.Text, "(?<all>\\{.*?\\})");
				foreach(Match match in matches)
				{
					string display=null;
					Match m = Regex.Match(match.Groups["all"].Value, "display\\s*?=\\s*?\"(?<display>.*?)\"", RegexOptions.IgnoreCase);
					if (m.Success)
					{
						display=m.Groups["display"].Value;
					}

					string url=null;
					m = Regex.Match(match.Groups["all"].Value, "url\\s*?=\\s*?\"(?<url>.*?)\"", RegexOptions.IgnoreCase);
					if (m.Success)
					{
						url=m.Groups["url"].Value;
					}
					// A token with no url is left in the text as it is.
					if (url==null)
					{
						continue;
					}

					// For example, "Visit {display="site" url="u"} now" becomes "Visit site now",
					// with a link at index 6 of length 4 whose data is "u"; with no display, the
					// trimmed URL is shown.
					display = (display!=null && display.Trim()!=string.Empty) ? 
					display.Trim() : url.Trim();
					// The position is searched in the current text, because earlier replacements
					// have shifted offsets from the original matches.
					int iStart = ll.Text.IndexOf(match.Groups["all"].Value);
					ll.Text=ll.Text.Substring(0, iStart) + display + ll.Text.Substring(iStart + match.Groups["all"].Value.Length);
					ll.Links.Add(iStart, display.Length, url.Trim());
				}

				this.Controls.Add(ll);
				instructionControls.Add(ll);

				fano++;

				iTop += ll.Height;
			}
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			// Going back skips both the save warning and the completion call.
			if (nd == NavigationDirection.Previous)
				return true;
			if (!saved)
			{
				if (MessageBox.Show("Are you sure you wish to close the wizard without saving a copy of your electronic file?", 
					"Quit Without Saving?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.No)
				{
					return false;
				}
			}

			wizardstate.FilingInfo.OnSubmissionComplete(true);

			return true;
		}


		private void generic_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Null LinkData marks the description's save link, since instruction links are only
			// added with a URL.
			if (e.Link.LinkData == null)
			{
				//save the file option.
				sfd.FileName = Path.GetFileName(wizardstate.FilingInfo.OutputFileName);
				if (sfd.ShowDialog()==DialogResult.OK)
				{
					try
					{
						// Overwrites any existing file at the chosen path; saved stays false if
						// the copy throws.
						File.Copy(wizardstate.FilingInfo.OutputFileName, sfd.FileName, true);
						this.saved = true;
					}
					catch(Exception ex)
					{
						Logger.WriteToLog(ex,"Error saving electronic file");
						MessageBox.Show("Unable to save a copy of your electronic file due to the following error: "+ex.Message, "Error Saving File", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				//launch the url.
				try
				{
					// The link's data is passed to Process.Start, and any failure is logged and
					// shown to the user.
					System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
				}
				catch(Exception ex)
				{
					Logger.WriteToLog(ex, "Error launching URL");
					MessageBox.Show(string.Format("Unable to open the following link: {0}.", e.Link.LinkData.ToString()), "Error Opening Link", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}
}
