/*
 * Shows either a filing's validation messages or its totals in an embedded browser, and lets the
 * user save or open the files behind them. WizSetupPage takes the shared SubmitterWizardState and
 * asks FilingInfo for a messages file. Only when that file is null does it fall back to the totals
 * file, and the branch it takes sets isError, the link texts and whether Next is enabled. The
 * click handlers later read the same ws reference, so they rely on WizSetupPage having run first.
 * lksaveTotals_LinkClicked picks its source file by matching the link text that setup left behind.
 */
using System;
using Syvetix.WizardControl;
using Microsoft.Win32;
using System.IO;

namespace Syvetix.WizardPages
{
	public class ViewFilingInfo : WizardPage
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.LinkLabel lkDetails;
		private System.Windows.Forms.LinkLabel lkPrint;
		private System.Windows.Forms.LinkLabel lkSave;
		private System.Windows.Forms.SaveFileDialog sfd;
		private System.Windows.Forms.LinkLabel lksaveTotals;
		private AxSHDocVw.AxWebBrowser ie;
		/// <summary>
		/// True once setup has found a messages file; WizGetHelp uses it to pick the help topic.
		/// </summary>
		private bool isError = false;

		/// <summary>
		/// Cached by WizSetupPage from base.State and null until then, so every handler that reads
		/// FilingInfo assumes setup has already run.
		/// </summary>
		private Syvetix.StandAloneFiler.SubmitterWizardState ws = null;

		private System.ComponentModel.IContainer components = null;

		public ViewFilingInfo()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewFilingInfo));
			this.lkDetails = new System.Windows.Forms.LinkLabel();
			this.lkPrint = new System.Windows.Forms.LinkLabel();
			this.lkSave = new System.Windows.Forms.LinkLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lksaveTotals = new System.Windows.Forms.LinkLabel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.ie = new AxSHDocVw.AxWebBrowser();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ie)).BeginInit();
			this.SuspendLayout();
			// 
			// lkDetails
			// 
			this.lkDetails.Image = ((System.Drawing.Image)(resources.GetObject("lkDetails.Image")));
			this.lkDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lkDetails.Location = new System.Drawing.Point(8, 8);
			this.lkDetails.Name = "lkDetails";
			this.lkDetails.Size = new System.Drawing.Size(112, 23);
			this.lkDetails.TabIndex = 0;
			this.lkDetails.TabStop = true;
			this.lkDetails.Text = "View Details";
			this.lkDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lkDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkDetails_LinkClicked);
			// 
			// lkPrint
			// 
			this.lkPrint.Image = ((System.Drawing.Image)(resources.GetObject("lkPrint.Image")));
			this.lkPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lkPrint.Location = new System.Drawing.Point(128, 8);
			this.lkPrint.Name = "lkPrint";
			this.lkPrint.Size = new System.Drawing.Size(104, 23);
			this.lkPrint.TabIndex = 1;
			this.lkPrint.TabStop = true;
			this.lkPrint.Text = "Print Totals";
			this.lkPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lkPrint.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkPrint_LinkClicked);
			// 
			// lkSave
			// 
			this.lkSave.Image = ((System.Drawing.Image)(resources.GetObject("lkSave.Image")));
			this.lkSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lkSave.Location = new System.Drawing.Point(352, 8);
			this.lkSave.Name = "lkSave";
			this.lkSave.Size = new System.Drawing.Size(100, 23);
			this.lkSave.TabIndex = 2;
			this.lkSave.TabStop = true;
			this.lkSave.Text = "Save E-File";
			this.lkSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lkSave.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkSave_LinkClicked);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lksaveTotals);
			this.panel1.Controls.Add(this.lkSave);
			this.panel1.Controls.Add(this.lkDetails);
			this.panel1.Controls.Add(this.lkPrint);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(500, 32);
			this.panel1.TabIndex = 3;
			// 
			// lksaveTotals
			// 
			this.lksaveTotals.Image = ((System.Drawing.Image)(resources.GetObject("lksaveTotals.Image")));
			this.lksaveTotals.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lksaveTotals.Location = new System.Drawing.Point(240, 8);
			this.lksaveTotals.Name = "lksaveTotals";
			this.lksaveTotals.Size = new System.Drawing.Size(100, 23);
			this.lksaveTotals.TabIndex = 3;
			this.lksaveTotals.TabStop = true;
			this.lksaveTotals.Text = "Save Totals";
			this.lksaveTotals.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lksaveTotals.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lksaveTotals_LinkClicked);
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.Color.Navy;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Enabled = false;
			this.splitter1.Location = new System.Drawing.Point(0, 372);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(500, 3);
			this.splitter1.TabIndex = 4;
			this.splitter1.TabStop = false;
			this.splitter1.Visible = false;
			// 
			// sfd
			// 
			this.sfd.Filter = "All Files (*.*) | *.*";
			this.sfd.Title = "Save File";
			// 
			// ie
			// 
			this.ie.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ie.Enabled = true;
			this.ie.Location = new System.Drawing.Point(0, 32);
			this.ie.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ie.OcxState")));
			this.ie.Size = new System.Drawing.Size(500, 340);
			this.ie.TabIndex = 7;
			// 
			// ViewFilingInfo
			// 
			this.Controls.Add(this.ie);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Name = "ViewFilingInfo";
			this.Size = new System.Drawing.Size(500, 375);
			this.StateName = "SubmitterWizardState";
			this.WizDescription = "";
			this.WizTitle = "";
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ie)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns the help key for the mode chosen in WizSetupPage: "ViewErrors" when a messages
		/// file was found, otherwise "ViewDetails".
		/// </summary>
		public override string WizGetHelp()
		{
			if (!isError) return "ViewDetails";
			else return "ViewErrors";
		}

		public override void WizSetupPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			ws = (Syvetix.StandAloneFiler.SubmitterWizardState)base.State;

			Syvetix.GSUtils.Logger.WriteToLog("WIzSetupPage-- about to call getmessagesfile.");
			// Both links start disabled, and only the totals branch below turns them back on, so
			// on the errors path they stay disabled.
			lkDetails.Enabled = false;
			lkSave.Enabled = false;
			string reportFile = ws.FilingInfo.GetMessagesFile();

			// Next is disabled and the errors description is set first, and the totals branch
			// undoes both, so a filing with messages cannot move forward.
			base.WizButtonsDisableNext();
			WizDescription = "Please correct the errors listed below prior to submission.";

			// A null messages file means there is nothing to correct, so the totals file is shown
			// instead.
			if (reportFile == null)
			{
				isError = false;
				reportFile = ws.FilingInfo.GetTotalsFile();
				lkPrint.Text = "Print Totals";
				lksaveTotals.Text = "Save Totals";
				// The details report is offered only for more than one employee; with one or zero
				// employees the link is hidden rather than just disabled.
				if(((Syvetix.StandAloneFiler.SubmitterWizardState)this.State).FilingInfo.TotalEmployees > 1)
				{
					lkDetails.Enabled = true;
				}
				else
				{
					lkDetails.Visible = false;
				}
	
				// For SubType "941" the e-file save link is hidden; every other subtype gets it
				// visible and enabled.
				if(ws.FilingInfo.SubType == "941")
				{
					lkSave.Visible = false;
				}
				else
				{
					lkSave.Visible = true;
					lkSave.Enabled = true;
				}

				base.WizButtonsEnableNext();

				WizTitle = "View Totals";
				WizDescription = "Please check the accuracy of the totals found below.";
			}
			else
			{
				isError = true;
				lkPrint.Text = "Print Errors";
				lksaveTotals.Text = "Save Errors";
				WizTitle = "View Errors";
			}
			// Navigate takes its optional arguments by ref, so one null object is passed for all
			// four of them.
			object dummy = null;
			ie.Navigate(reportFile, ref dummy, ref dummy, ref dummy, ref dummy);
		}

		public override bool WizLeavingPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			return true;
		}

		private void lkDetails_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The path is built by plain concatenation, so OutputDirectory must already end with a
			// path separator.
			string excelfile = ws.FilingInfo.OutputDirectory+"Excel Output.xls";


			//Safety check to make sure we have an excel output file to work with
			try
			{
				// When the spreadsheet is missing or empty, the output file itself is copied
				// there, but only if its third line splits into at least five tab-separated
				// fields. For example, a third line "a\tb\tc\td\te" passes, while a file of two
				// lines yields null and is skipped.
				if(!File.Exists(excelfile) || (new FileInfo(excelfile)).Length == 0)
				{
					if(File.Exists(ws.FilingInfo.OutputFileName))
					{
						using(StreamReader sr = new StreamReader(ws.FilingInfo.OutputFileName))
						{
							sr.ReadLine();
							sr.ReadLine();
							string str = sr.ReadLine();
							if(str != null && str.Split('\t').Length >= 5)
							{
								File.Copy(ws.FilingInfo.OutputFileName,excelfile , true);
							}								
						}

					}
				}
			}
			catch
			{
				//We probably don't have the correct permissions in the directory
			}

			// Checked again after the copy attempt, so the message appears both when no copy was
			// made and when the copy failed.
			if(!File.Exists(excelfile) || (new FileInfo(excelfile)).Length == 0)
			{
				System.Windows.Forms.MessageBox.Show("A details report is not available for the current electronic file.",
					"No Details Available", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return;
			}

			//All went well, so now launch the Excel report
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				// Process.Start opens the .xls with whatever application the shell associates with
				// that extension.
				System.Diagnostics.Process.Start(excelfile);
			}
			catch (Exception ex)
			{
				Syvetix.GSUtils.Logger.WriteToLog(ex, "Error opening XLS details file");
				System.Windows.Forms.MessageBox.Show("Unable to open the details file.  Please manually open the file: "+excelfile,
					"Error Opening File", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Warning);
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void lkPrint_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;		
				object omitted = null;
				ie.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref omitted, ref omitted);
			}
			catch (Exception ex)
			{
				
				Syvetix.GSUtils.Logger.WriteToLog(ex, "Error printing report");
				System.Windows.Forms.MessageBox.Show("Unable to print the report.  Please manually open the file " + ie.LocationURL + " and print it using the default application which opened the file.",
					"Error Printing", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Returns silently if the output file does not exist; otherwise it offers that file's name
		/// as the default and overwrites any existing target.
		/// </summary>
		private void lkSave_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(!File.Exists(ws.FilingInfo.OutputFileName))
			{
				return;
			}
			sfd.FileName = System.IO.Path.GetFileName(ws.FilingInfo.OutputFileName);
			if(sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					File.Copy(ws.FilingInfo.OutputFileName, sfd.FileName,true);
				}
				catch(Exception ex)
				{
					Syvetix.GSUtils.Logger.WriteToLog(ex, "Error saving electronic file");
					System.Windows.Forms.MessageBox.Show("Unable to save a copy of your electronic file.  Please manually copy the file " + ws.FilingInfo.OutputFileName + " to the desired location.",
						"Error Saving File", System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}


		private void ie_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			lkPrint.Enabled = true;
			lksaveTotals.Enabled = true;
		}

		private void lksaveTotals_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string fileToSave = string.Empty;
			// The source is chosen by the link text WizSetupPage set: "Save Errors" copies the
			// messages file and "Save Totals" the totals file. If neither matches, fileToSave
			// stays empty, File.Exists returns false and the method returns.
			if(lksaveTotals.Text == "Save Totals")
			{
				fileToSave = ws.FilingInfo.GetTotalsFile();
			}
			else if(lksaveTotals.Text == "Save Errors")
			{
				Syvetix.GSUtils.Logger.WriteToLog("About to call getmessages file from Save Totals");
				fileToSave = ws.FilingInfo.GetMessagesFile();
			}
			if(!File.Exists(fileToSave))
			{
				return;
			}
			sfd.FileName = System.IO.Path.GetFileName(fileToSave);
			if(sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					File.Copy(fileToSave, sfd.FileName,true);
				}
				catch(Exception ex)
				{
					Syvetix.GSUtils.Logger.WriteToLog(ex, "Error saving totals file");
					System.Windows.Forms.MessageBox.Show("Unable to save a copy of your totals file.  Please manually copy the file " + fileToSave + " to the desired location.",
						"Error Saving File", System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
	}
}
