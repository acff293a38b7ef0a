/*
 * Lets the user copy the filing's output file onto a removable drive or burn it to a recordable
 * CD. WizSetupPage must run first: it takes the wizard state into ws, derives the display word
 * mediatext from mediatype, and fills the drive list with removable logical drives or the burner's
 * recorder drives. The Save button then routes by mediatype. DisketteSave may zip the file, clears
 * the target drive and copies in chunks. CDSave starts a burn whose progress and completion events
 * drive the bar. The saved flag, set by either path on success, decides whether leaving the page
 * asks for confirmation.
 */
namespace Syvetix.Diskette
{
	using System;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using Syvetix.WizardControl;
	using Syvetix.GSUtils;

	public class SaveMedia : Syvetix.WizardControl.WizardPage
	{
		private System.Windows.Forms.Label labInstructions;
		private System.Windows.Forms.ComboBox cbDrives;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bSave;
		private System.Windows.Forms.ProgressBar pbSaved;

		private DisktetteSubmitterWizState ws = null;
		/// <summary>
		/// Set after a finished diskette copy or a burn completion; while false, WizLeavingPage
		/// asks before letting the user go on.
		/// </summary>
		private bool saved = false;
		/// <summary>
		/// Null until GetAllCDDrives creates it; CDSave reuses the same instance for the burn.
		/// </summary>
		private XPBurn.XPBurnCD burner = null;
		/// <summary>
		/// Directory made current again once a burn completes or fails.
		/// </summary>
		private string currentDir = null;


		public SaveMedia()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Picks the help topic by case-insensitive substring: 'Multiple Diskettes' gives
		/// SaveDiskette, 'CD' gives BurnCD, and a null or other mediatype gives NoDriveToSave. It
		/// reads ws, so WizSetupPage must have run.
		/// </summary>
		public override string WizGetHelp()
		{
			if (ws.mediatype != null)
			{
				if (ws.mediatype.ToUpper().IndexOf("DISKETTE") != -1 || ws.mediatype.ToUpper().IndexOf("TAPE") != -1)
					return "SaveDiskette";

				if (ws.mediatype.ToUpper().IndexOf("CD") != -1)
					return "BurnCD";
			}

			return "NoDriveToSave";
		}

		public override void WizSetupPage(NavigationDirection nd)
		{
			ws = (DisktetteSubmitterWizState)this.State;

			// mediatext starts as the media type and is replaced only for Tape (with 'Diskette')
			// and CD (with 'Recordable CD'), so 'Multiple Diskettes' is shown as is.
			ws.mediatext = ws.mediatype;
			
			labInstructions.Text = "";

			if (ws.mediatype == "Tape")
			{
				ws.mediatext = "Diskette";
				labInstructions.Text = "To save your E-File onto tape, you must first save it to diskette and then have it transferred onto a tape drive at a later time.";
			}

			if (ws.mediatype == "CD")
				ws.mediatext = "Recordable CD";


			labInstructions.Text += "Please select your " + ws.mediatext + " drive from the list of drives below:";
			
			cbDrives.Items.Clear();

			
			// Any type other than exactly 'CD' lists removable drives, so tape is written through
			// a diskette drive.
			if (ws.mediatype != "CD")
				GetAllLogicalDrives();
			else
				GetAllCDDrives();

			// An empty list disables Save; otherwise the first drive is preselected.
			if (cbDrives.Items.Count == 0)
			{
				MessageBox.Show("The " + GeneralProperties.GlobalThemeInfo.ProductName + " was unable to detect any " + ws.mediatext + " drives in your computer.", "No Diskette Drives", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				bSave.Enabled = false;
			}
			else
			{	
				cbDrives.SelectedIndex = 0;

				bSave.Enabled = true;
			}

		}

		/// <summary>
		/// Codes compared with the result of Kernel32.GetDriveType; only REMOVABLE is used here.
		/// </summary>
		enum DriveNumbers { FIXED = 3, REMOVABLE = 2, REMOTE = 4, CD = 5, RAM = 6 };

		private void GetAllCDDrives()
		{
			try
			{
				// A failure creating the burner or reading its drives is swallowed. This leaves
				// the list empty or partly filled, and WizSetupPage's empty check then reports no
				// drives.
				burner = new XPBurn.XPBurnCD();

				foreach (string rd in burner.RecorderDrives)
				{
					cbDrives.Items.Add(rd);
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}

		private void GetAllLogicalDrives()
		{
			string[] ld = Kernel32.GetLogicalDrives();
			int dn;
			foreach (string drive in ld)
			{
				dn = (int) Kernel32.GetDriveType(drive);

				if (dn == (int)DriveNumbers.REMOVABLE)
				{
					// DisketteSave and CDSave recover the drive by removing 'Drive' and trimming,
					// so the selection maps back to the string GetLogicalDrives returned.
					cbDrives.Items.Add(drive + " Drive");
				}
			}
		}

		private void bSave_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			pbSaved.Visible = true;

			// Lets the wait cursor and progress bar paint before the blocking save work starts.
			Application.DoEvents();

			ws = (DisktetteSubmitterWizState)this.State;

			// Diskette and tape types take the synchronous copy, and the cursor and bar are reset
			// right after it. For CD, completion comes through the burner's event, so
			// burner_BurnComplete or CDSave's error path resets them.
			if (ws.mediatype != null && (ws.mediatype.ToUpper().IndexOf("DISKETTE") != -1 || ws.mediatype.ToUpper().IndexOf("TAPE") != -1))
			{
				DisketteSave();
				pbSaved.Visible = false;
				this.Cursor = Cursors.Default;
			}
			else if (ws.mediatype == "CD")
			{
				CDSave();

			}
		}

		private void DisketteSave()
		{

			// The trailing backslash lets folder plus file name rebuild the full output path.
			string sourcePath = Path.GetDirectoryName(ws.FilingInfo.OutputFileName) +
				"\\";

			string sourceFileName = Path.GetFileName(ws.FilingInfo.OutputFileName);
			string destinationDir = cbDrives.Text.Replace("Drive", "").Trim();

			// The file name is appended to the drive string with no separator added.
			string destinationFile  = destinationDir + sourceFileName;

			bool bZip = false;

			using (StreamReader s = new StreamReader(sourcePath + sourceFileName))
			{
				// this isn't exact because the block allocation size of the media is unknown.
				// we can adjust this as required, if the submitter vendor doesn't provide an
				// absolute limit for file sizes.
				if (s.BaseStream.Length > 1400000)
				{
					// Declining ends the save with nothing copied; agreeing sets bZip so the file
					// is zipped below.
					bZip = (DialogResult.Yes == MessageBox.Show("The size of your electronic file is greater than the capacity of a floppy disk.  " +
						"If you do not zip up this file, you will need to return to the build screen and choose to submit " +
						"your file through a CD or the internet.  Would you like to zip up this file and save to a diskette?",
						"File too large", MessageBoxButtons.YesNo, MessageBoxIcon.Question));

					if (!bZip)
					{
						return;
					}
				}
			}

			// Filings with jurisdiction GA or HI and tax type SUTA are zipped whatever their size,
			// matched ignoring case.
			if (String.Compare(ws.FilingInfo.JurisdictionAbbr, "GA", true) == 0 && 
				String.Compare(ws.FilingInfo.TaxType, "SUTA", true) == 0)
			{
				bZip = true;
			}

			if (String.Compare(ws.FilingInfo.JurisdictionAbbr, "HI", true) == 0 && 
				String.Compare(ws.FilingInfo.TaxType, "SUTA", true) == 0)
			{
				bZip = true;
			}

			if (bZip)
			{
				// The zip is written beside the source, and both names gain '.zip', so out.txt is
				// copied as out.txt.zip.
				Crypto.ZipFile(sourcePath + sourceFileName, sourcePath + sourceFileName + ".zip",  null );
				
				sourceFileName  += ".zip";
				destinationFile += ".zip";
			}

			this.pbSaved.Value = 0;

			try
			{
				// Listing the drive also probes for media: an exception here is treated as no disk
				// present. Only a 'Diskette' mediatext gets the erase warning, and Cancel ends the
				// save.
				int j = Directory.GetFiles(destinationDir).Length;
				if (j > 0 && ws.mediatext == "Diskette")
				{
					if(DialogResult.Cancel == MessageBox.Show("One or more files were found on the " + ws.mediatext +
						" in the " + destinationDir + " drive.  If you choose to continue, all of these " +
						"files will be erased before your E-File is saved.", "Files Found on " + ws.mediatext, 
						MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
					{
						return;
					}
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
				MessageBox.Show("Syvetix was unable to find a " + ws.mediatext + " in your drive.  Please ensure that you have placed a properly formatted " + ws.mediatext + " into your " + destinationDir + " drive.", "Media Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			
			// Every top-level file and folder on the drive is deleted before the copy; each failed
			// delete is ignored.
			string[] files = Directory.GetFiles(destinationDir);

			foreach (string file in files)
			{
				try
				{
					File.Delete(file);
				}
				catch
				{
				}
			}

			string[] dirs = Directory.GetDirectories(destinationDir);

			foreach (string dir in dirs)
			{
				try
				{
					Directory.Delete(dir, true);
				}
				catch
				{
				}
			}

			try
			{
				// A copy failure shows its message and returns with saved left false.
				CopyFile(sourcePath + sourceFileName, destinationFile);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Your file could not be saved to " + ws.mediatext + ".  More information: " + ex.Message,
					"Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			saved = true;

			MessageBox.Show("Your files were successfully saved to Diskette", 
				"Save Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);

		}

		/// <summary>
		/// Copies in 25600-byte chunks until the destination is as long as the source, advancing
		/// the bar by bytes written and pumping messages so it repaints. For example, a 60000-byte
		/// file is read as 25600, 25600 and 8800. Errors are rethrown to DisketteSave.
		/// </summary>
		private void CopyFile(string fromPath, string toPath)
		{


			this.pbSaved.Value = 0;

			using (FileStream fs1 = new FileStream(fromPath, FileMode.Open))
			{
				using (FileStream fs2 = new FileStream(toPath, FileMode.Create))
				{

					this.pbSaved.Maximum = (int)fs1.Length;
					byte[] b = new byte[25600];
					int count = 0;

					while (fs2.Length < fs1.Length)
					{
						try
						{
							count = fs1.Read(b, 0, 25600);
							fs2.Write(b, 0, count);

							this.pbSaved.Value += count;
							Application.DoEvents();

						}
						catch (Exception ex)
						{
							ex.ToString();
							throw;
						}
					}
				}
			}


			this.pbSaved.Value = this.pbSaved.Maximum;
		}

		private void CDSave()
		{
			string driveLetter = cbDrives.Text.Replace("Drive", "").Trim();

			try
			{
				// The data directory is kept so it can be made current again after the burn.
				currentDir = Syvetix.GSUtils.GeneralProperties.GSCDataDirectory;
				System.IO.Directory.SetCurrentDirectory(
								Path.GetDirectoryName(ws.FilingInfo.OutputFileName));

				// The same burner serves every click, so its file list is cleared. Handlers are
				// removed before being added, leaving one subscription each. The file is added by
				// name only, after its folder was made current.
				burner.FilesToBrun.Clear();
				burner.AddFile(Path.GetFileName(ws.FilingInfo.OutputFileName), Path.GetFileName(ws.FilingInfo.OutputFileName));
				
				burner.BurnerDrive = driveLetter;

				burner.BlockProgress -= new XPBurn.NotifyCDProgress(this.CDProgress);
				burner.BurnComplete -= new XPBurn.NotifyCompletionStatus(this.burner_BurnComplete);
				burner.BlockProgress += new XPBurn.NotifyCDProgress(this.CDProgress);
				burner.BurnComplete += new XPBurn.NotifyCompletionStatus(this.burner_BurnComplete);

				Syvetix.GSUtils.Logger.WriteToLog("Burning data to CD (" + ws.FilingInfo.OutputFileName + ", " + driveLetter + ")...");

				// Success is reported through the BurnComplete event rather than by this call.
				burner.RecordDisc(false, true);
			}
			catch (Exception e)
			{
				// The error path resets the bar, directory and cursor itself, because no
				// completion event will do it.
				Syvetix.GSUtils.Logger.WriteToLog("error writing to burner", e);
				MessageBox.Show("Your file could not be burned to CD.  An unexpected error occured while copying.  Please ensure that you have a blank, recordable " +
					"CD-ROM in your drive and try again.  More information: " + e.Message, "Could not burn CD", MessageBoxButtons.OK, MessageBoxIcon.Error);

				pbSaved.Visible = false;
				if (currentDir != null)
					System.IO.Directory.SetCurrentDirectory(currentDir);
				this.Cursor = Cursors.Default;
			}
		
		}

		/// <summary>
		/// Shows success, sets saved and restores the directory and cursor; any exception here is
		/// only logged.
		/// </summary>
		private void burner_BurnComplete(uint status)
		{
			try
			{
				MessageBox.Show("Your files were successfully burned to CD", 
					"Burn Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);

				pbSaved.Visible = false;
				saved = true;

				System.IO.Directory.SetCurrentDirectory(
					currentDir);

				this.Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Syvetix.GSUtils.Logger.WriteToLog("error getting complete message from burner", e);
			}
		}

		/// <summary>
		/// The burner's counts set the bar's range directly, so block 300 of 1200 shows the bar a
		/// quarter full.
		/// </summary>
		private void CDProgress(int block, int total)
		{
			try
			{
				this.pbSaved.Visible = true;
				this.pbSaved.Maximum = total;
				this.pbSaved.Value = block;
				this.pbSaved.Refresh();
				Application.DoEvents();
			}
			catch (Exception e)
			{
				Syvetix.GSUtils.Logger.WriteToLog("error getting cd progress message from burner", e);
			}
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			// Without a save, leaving in either direction asks first, and any answer but Yes keeps
			// the user on the page. The prompt names mediatype, such as 'Tape', not mediatext.
			if (!saved)

				if (DialogResult.Yes != MessageBox.Show("You have not yet saved your file to " + ws.mediatype + ".  Are you sure you wish to continue?", 
					"Confirm Next", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return false;

				}
			
			return true;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.labInstructions = new System.Windows.Forms.Label();
			this.cbDrives = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.bSave = new System.Windows.Forms.Button();
			this.pbSaved = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// labInstructions
			// 
			this.labInstructions.Location = new System.Drawing.Point(8, 8);
			this.labInstructions.Name = "labInstructions";
			this.labInstructions.Size = new System.Drawing.Size(400, 40);
			this.labInstructions.TabIndex = 0;
			this.labInstructions.Text = "Diskette Filing Here";
			// 
			// cbDrives
			// 
			this.cbDrives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDrives.Location = new System.Drawing.Point(16, 56);
			this.cbDrives.Name = "cbDrives";
			this.cbDrives.Size = new System.Drawing.Size(121, 21);
			this.cbDrives.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 88);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(400, 40);
			this.label1.TabIndex = 2;
			this.label1.Text = "When ready, press \'Save\' to save your E-File to the selected drive.";
			// 
			// bSave
			// 
			this.bSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bSave.Location = new System.Drawing.Point(16, 128);
			this.bSave.Name = "bSave";
			this.bSave.TabIndex = 3;
			this.bSave.Text = "Save";
			this.bSave.Click += new System.EventHandler(this.bSave_Click);
			// 
			// pbSaved
			// 
			this.pbSaved.Location = new System.Drawing.Point(104, 130);
			this.pbSaved.Name = "pbSaved";
			this.pbSaved.Size = new System.Drawing.Size(328, 16);
			this.pbSaved.TabIndex = 4;
			this.pbSaved.Visible = false;
			// 
			// SaveMedia
			// 
			this.Controls.Add(this.pbSaved);
			this.Controls.Add(this.bSave);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbDrives);
			this.Controls.Add(this.labInstructions);
			this.Name = "SaveMedia";
			this.WizDescription = "Now you must actually save your E-File onto electronic media.";
			this.WizTitle = "Save E-File";
			this.ResumeLayout(false);

		}
		#endregion
	}

}
