/*
 * A wizard page that submits a prepared return file over the Internet when the user moves on from
 * it. WizLoadState copies the new-hire inputs out of the wizard state, and WizSetupPage sets the
 * note shown for the chosen tax type. WizLeavingPage does the work: it picks a filer by tax type
 * and checks for duplicate and late filing. It then writes a transmitter control code into 1099,
 * 8027 and 1042-S files, uploads the file and logs the submission. Returning false from
 * WizLeavingPage keeps the user on the page.
 */
using System;
using Syvetix.WizardControl;
using Syvetix.GSUtils;
using Syvetix.InternetFilers;
using System.Web.Services.Protocols;
using Syvetix.StandAloneFiler.com.syvetix.www2;
using System.IO;
using System.Threading;
using Syvetix.StandAloneFiler;

namespace Syvetix.WizardPages
{
	/// <summary>
	/// Summary description for SubmitFile.
	/// </summary>
	public class SubmitFile : Syvetix.WizardControl.WizardPage
	{
		private System.Windows.Forms.Label lbDesc;
		private System.Windows.Forms.Panel pProgress;
		private System.Windows.Forms.Label lbTotal;
		private System.Windows.Forms.Label lbCurrent;
		private System.Windows.Forms.ProgressBar pbTotal;
		private System.Windows.Forms.ProgressBar pbCurrent;
		/// <summary>
		/// InputValues, URLs and Instructions come from the wizard state and are read only when the
		/// tax type selects NewHireInternetFiler.
		/// </summary>
		private System.Collections.Hashtable InputValues;
		private AutoSubURL[] URLs;
		private System.Windows.Forms.Label lbMessage;
		private Syvetix.StandAloneFiler.com.syvetix.www2.NHInstructions Instructions;

		/// <summary>
		/// Must run before WizLeavingPage builds a new-hire filer. The cast relies on the state
		/// being an InternetSubmitterWizardState, the StateName set in InitializeComponent.
		/// </summary>
		public override void WizLoadState(Syvetix.WizardControl.WizardState state)
		{
			base.WizLoadState (state);
			InternetSubmitterWizardState s = (InternetSubmitterWizardState) state;
			InputValues = s.NhInputValues;
			URLs = s.NhURLs;
			Instructions = s.NhInstructions;
		}
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public SubmitFile()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Replaces the designer's placeholder text; WizSetupPage replaces it again for SUTA
			// tax types.
			lbDesc.Text = "The Submission Wizard is now ready to electronically file your return.  Before you click Next to file your return, please ensure you have checked the accuracy of the totals calculated by Syvetix.\r\n\r\nIf you are satisfied with the totals, click Next to have Syvetix automatically file your return.";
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
            this.lbDesc = new System.Windows.Forms.Label();
            this.pProgress = new System.Windows.Forms.Panel();
            this.lbTotal = new System.Windows.Forms.Label();
            this.lbCurrent = new System.Windows.Forms.Label();
            this.pbTotal = new System.Windows.Forms.ProgressBar();
            this.pbCurrent = new System.Windows.Forms.ProgressBar();
            this.lbMessage = new System.Windows.Forms.Label();
            this.pProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbDesc
            // 
            this.lbDesc.Location = new System.Drawing.Point(8, 8);
            this.lbDesc.Name = "lbDesc";
            this.lbDesc.Size = new System.Drawing.Size(488, 64);
            this.lbDesc.TabIndex = 0;
            this.lbDesc.Text = "label1";
            // 
            // pProgress
            // 
            this.pProgress.Controls.Add(this.lbTotal);
            this.pProgress.Controls.Add(this.lbCurrent);
            this.pProgress.Controls.Add(this.pbTotal);
            this.pProgress.Controls.Add(this.pbCurrent);
            this.pProgress.Location = new System.Drawing.Point(8, 80);
            this.pProgress.Name = "pProgress";
            this.pProgress.Size = new System.Drawing.Size(488, 96);
            this.pProgress.TabIndex = 1;
            // 
            // lbTotal
            // 
            this.lbTotal.Location = new System.Drawing.Point(20, 54);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new System.Drawing.Size(448, 16);
            this.lbTotal.TabIndex = 8;
            this.lbTotal.Text = "Total Progress";
            // 
            // lbCurrent
            // 
            this.lbCurrent.Location = new System.Drawing.Point(20, 14);
            this.lbCurrent.Name = "lbCurrent";
            this.lbCurrent.Size = new System.Drawing.Size(448, 16);
            this.lbCurrent.TabIndex = 7;
            this.lbCurrent.Text = "Current Progress";
            // 
            // pbTotal
            // 
            this.pbTotal.Location = new System.Drawing.Point(20, 70);
            this.pbTotal.Name = "pbTotal";
            this.pbTotal.Size = new System.Drawing.Size(448, 16);
            this.pbTotal.TabIndex = 6;
            // 
            // pbCurrent
            // 
            this.pbCurrent.Location = new System.Drawing.Point(20, 30);
            this.pbCurrent.Name = "pbCurrent";
            this.pbCurrent.Size = new System.Drawing.Size(448, 16);
            this.pbCurrent.TabIndex = 5;
            // 
            // lbMessage
            // 
            this.lbMessage.ForeColor = System.Drawing.Color.Red;
            this.lbMessage.Location = new System.Drawing.Point(8, 192);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(480, 40);
            this.lbMessage.TabIndex = 2;
            this.lbMessage.Text = "lbMessage";
            // 
            // SubmitFile
            // 
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.pProgress);
            this.Controls.Add(this.lbDesc);
            this.Name = "SubmitFile";
            this.Size = new System.Drawing.Size(500, 375);
            this.StateName = "InternetSubmitterWizardState";
            this.WizDescription = "Are you ready to submit your electronic file?";
            this.WizTitle = "Ready to Submit";
            this.pProgress.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public override string WizGetHelp()
		{
			return "ReadyToSubmit";
		}

		public override void WizSetupPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			// Progress stays hidden until WizLeavingPage starts the upload.
			pProgress.Visible = false;
			InternetSubmitterWizardState state = (InternetSubmitterWizardState) base.State;
            // The checks are ordered, so a tax type containing "1099" gets the TCC note even if it
            // also contains "SUTA". This check needs no ToUpper because it matches digits only.
            if (state.FilingInfo.TaxType.IndexOf("1099") != -1)
            {
                this.lbMessage.Text = "Note: By selecting to have " + GeneralProperties.GlobalThemeInfo.CompanyName + " automatically submit your 1099 file, you will not be filing under your own TCC.";
                this.lbMessage.Visible = true;
            }
			else if(state.FilingInfo.TaxType.ToUpper().IndexOf("SUTA") != -1)
			{
				this.lbDesc.Text = "\n\r\n\rTo electronically submit your return, the " + GeneralProperties.GlobalThemeInfo.ProductName + " will open a web browser and interact with the state agency's website.  Please do not close your web browser or attempt to use your computer while your return is being uploaded.";
				this.lbMessage.Text = "Note: If the automation of your web browser stops before the upload has been completed, then an error has been encountered or your security settings have prohibited the upload of your file.  If this occurs you should go back through the wizard and attempt to file using Manual Upload.";
				this.lbMessage.ForeColor = System.Drawing.Color.Black;
				this.lbMessage.Visible = true;
			}
		    else
			{
				// Any other tax type shows no note.
				this.lbMessage.Text = string.Empty;
				this.lbMessage.Visible = false;
			}

		}
		/// <summary>
		/// Each failure path shows a message and returns false, so the wizard stays on this page.
		/// True is returned once the upload call completes, even if logging the submission
		/// afterwards fails.
		/// </summary>
		public override bool WizLeavingPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			Syvetix.StandAloneFiler.InternetSubmitterWizardState state;
			try
			{
				state = (InternetSubmitterWizardState) base.State;
				Logger.WriteToLog("Got Current State.");


				// A null or blank tax type stops here, before any filer is built.
				if (state.FilingInfo.TaxType == null || state.FilingInfo.TaxType.Trim() == string.Empty)
				{
					System.Windows.Forms.MessageBox.Show("Unable to submit your electronic file.  No tax type was specified","Error Submitting File",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					return false;
				}


				// Substring tests run in order and the first match wins. A tax type containing
				// both "1099" and "W2" gets the FIRE 1099 filer. Each filer receives the progress
				// label and bars.
				InternetFiler Filer = null;
				if(state.FilingInfo.TaxType.IndexOf("1099") != -1)
				{
					Filer = new FIREInternetFiler(state.FilingInfo.RepDate,lbCurrent,pbCurrent,pbTotal,FIREInternetFiler.Type.Form1099);

				}
				else if(state.FilingInfo.TaxType.ToUpper().IndexOf("W2") != -1)
				{
					Filer = new BSOInternetFiler(state.FilingInfo.RepDate,lbCurrent,pbCurrent,pbTotal);
				}
				else if(state.FilingInfo.TaxType.ToUpper().IndexOf("94X") != -1)
				{
					Filer = new InternetFiler94x(state.FilingInfo.RepDate,lbCurrent,pbCurrent,pbTotal);
				}
				else if(state.FilingInfo.TaxType.ToUpper().IndexOf("8027") != -1)
				{
					Filer = new FIREInternetFiler(state.FilingInfo.RepDate,lbCurrent,pbCurrent,pbTotal,FIREInternetFiler.Type.Form8027);
				}
				else if(state.FilingInfo.TaxType.ToUpper().IndexOf("NEWHIRE") != -1)
				{
					Filer = new NewHireInternetFiler(state.FilingInfo.RepDate,lbCurrent,pbCurrent,pbTotal,InputValues,URLs,Instructions);
				}
				else if(state.FilingInfo.TaxType.ToUpper().IndexOf("SUTA") != -1)
				{
					// The script path is built in the output directory: an OutputDirectory of
					// C:\Out gives C:\Out\WebAutomaterScript.xml.
					Filer = new SUTAInternetFiler(state.FilingInfo.RepDate,lbCurrent,pbCurrent,pbTotal,state.WebAutomaterParams,state.FilingInfo.OutputDirectory + "\\WebAutomaterScript.xml");
				}
				else
				{
					// Any tax type that matched none of the tests is refused here.
					System.Windows.Forms.MessageBox.Show("Syvetix does not currently support filing " + state.FilingInfo.TaxType + " returns automatically via the Internet.","Unsupported Tax Type",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
					return false;
				}

				Logger.WriteToLog("Initialized filer for: " + Filer.GetType().ToString());


				EFileInfo info = new EFileInfo();
				Logger.WriteToLog("Created New EFileInfo Object for submission");
				// ParentCompanyID goes through its string form, so a non-numeric value throws
				// FormatException and is handled by the outer catch.
				info.CompanyID = Int32.Parse(state.RegistrationInfo.ParentCompanyID.ToString());
				Logger.WriteToLog("Parsed CompanyID (" + info.CompanyID + ") from WizardState.");
				info.CompanyName = state.RegistrationInfo.CompanyName;
				info.ContactName = state.FilingInfo.ContactInfo.Name;
				info.ContactEmail = state.FilingInfo.ContactInfo.Email;
				// A non-blank extension is trimmed and appended after an "x": phone P with
				// extension " 12 " gives "Px12". A null or blank extension leaves the phone as is.
				info.ContactPhone = state.FilingInfo.ContactInfo.Phone + ((state.FilingInfo.ContactInfo.PhoneExt != null && state.FilingInfo.ContactInfo.PhoneExt.Trim() != string.Empty) ? "x" + state.FilingInfo.ContactInfo.PhoneExt.Trim() : string.Empty);
				Logger.WriteToLog("Formated Contact Phone # (" + info.ContactPhone + ") from WizardState.");
				info.ReportingPeriod = state.FilingInfo.RepDate;
				info.SubType = state.FilingInfo.SubType;
				info.TaxType = state.FilingInfo.TaxType;
				info.SendTest = state.SendTest;
				Logger.WriteToLog("Finished filling up EFileInfo Object.");

				// DateTime.MaxValue stands for "no earlier submission found"; it keeps that value
				// if LastSubmitted throws.
				DateTime LastSub = DateTime.MaxValue;
				// Label used in the prompts: TaxType "1042" with SubType "S" gives "1042 (S)",
				// while a null or blank SubType leaves only the tax type.
				string ReportType = state.FilingInfo.TaxType + (((state.FilingInfo.SubType != null) && (state.FilingInfo.SubType.Trim() != string.Empty)) ? " (" + state.FilingInfo.SubType + ")" : string.Empty);
				Logger.WriteToLog("Formated Type of submission");
				
				try
				{
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					LastSub = Filer.LastSubmitted(info);
				}
				catch(Exception ex)
				{
					Logger.WriteToLog(ex,"Determining last submission date.");
					// When the lookup fails the user decides, and Yes continues as if no earlier
					// submission exists. The finally restores the cursor on both paths.
					if(System.Windows.Forms.MessageBox.Show(string.Format("Syvetix was unable to determine if you have already submitted your {0} return for {1}.  If you are sure you have not already submitted, please click Yes to continue.  Otherwise, click No.  If you need to submit a correction file to a previously submitted return, please contact Syvetix technical support.",ReportType,state.RegistrationInfo.CompanyName),"Error Retrieving Last Submitted Date",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.No)
						return false;
				}
				finally
				{
					this.Cursor = System.Windows.Forms.Cursors.Default;
				}
				
				
				// Any real date means an earlier submission was found, and the user must confirm
				// with Yes to go on.
				if(LastSub != DateTime.MaxValue)
				{
					if(System.Windows.Forms.MessageBox.Show(string.Format("A {0} return has already been submitted for {1} on {2}.  If you are submitting for a different company, please click Yes to continue.  Otherwise, click No.  If you need to submit a correction file to a previous return, please contact Syvetix technical support.",ReportType,state.RegistrationInfo.CompanyName,LastSub.Date.ToString("MM/dd/yyyy")),"Duplicate Submission?",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.No)
						return false;
				}
				Logger.WriteToLog("User has passed, Last Submitted Check");


				// An error from DaysLate is swallowed and the value stays 0, so the late-filing
				// prompt is skipped.
				int DaysLate = 0;
				try
				{
					DaysLate = Filer.DaysLate();
				}
				catch {}

				// Only a positive count prompts the user; zero or negative continues without
				// asking.
				if(DaysLate > 0)
				{
					if(System.Windows.Forms.MessageBox.Show(string.Format("You are attempting to file your {0} return {1} day(s) past the {2} deadline.  " + GeneralProperties.GlobalThemeInfo.CompanyName + " is not responsible for any penalties or late fees associated with late filings.  To continue with the filing, please click Yes.",state.FilingInfo.FullTaxType,DaysLate.ToString(),Filer.FilingDeadline.ToString("MM/dd/yyyy")),"Continue With Late Filing?",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
						return false;
				}
				Logger.WriteToLog("User has passed, Late Submission Check");


				// The upload defaults to the generated output file; FIRE forms switch it to a
				// rewritten copy below.
				string FileToUpload = state.FilingInfo.OutputFileName;
				FIREInternetFiler.Type type;
				if(goesToIRSFireSystem(state.FilingInfo.TaxType, state.FilingInfo.SubType, out type))
				{
					// LocToStartRep is a 1-based column and numOfCharsToRep a field width, both
					// parsed from a "~"-separated service reply. Both stay 0 when the reply is
					// null.
					int LocToStartRep = 0;
					int numOfCharsToRep = 0;
					string IRSTransmitterControlCode = string.Empty;
					GSService service = new GSService();

					switch(type)
					{
						case FIREInternetFiler.Type.Form1099:
							try
							{
                                // For 1099 only the first two reply fields are used, and the code
                                // comes from a separate GetFireTCC call. The 8027 and 1042 cases
                                // take the code from the third field instead.
                                string TCCString = service.GetTCCInfo("<TCC_SERVICE_KEY>");
								
								if(TCCString != null)
								{
									string[] TCCInfo = TCCString.Split('~');
									LocToStartRep = int.Parse(TCCInfo[0]);
									numOfCharsToRep = int.Parse(TCCInfo[1]);
									IRSTransmitterControlCode = (service.GetFireTCC("<TCC_SERVICE_KEY>", "1099"));
								}
							}
							catch(Exception ex)
							{
								Logger.WriteToLog(ex,"Retrieving transmitter control code.");
								// Rethrown so the outer catch reports the failure and returns
								// false without uploading anything.
								throw;
							}
							break;
						case FIREInternetFiler.Type.Form8027:
							try
							{
                                string TCCString = service.Get8027TCCInfo("<TCC_SERVICE_KEY>");

								if(TCCString != null)
								{
									string[] TCCInfo = TCCString.Split('~');
									LocToStartRep = int.Parse(TCCInfo[0]);
									numOfCharsToRep = int.Parse(TCCInfo[1]);
									IRSTransmitterControlCode = TCCInfo[2];
								}
							}
							catch(Exception ex)
							{
								Logger.WriteToLog(ex,"Retrieving transmitter control code.");
								throw;
							}
							break;
						case FIREInternetFiler.Type.Form1042:
							try
							{
                                string TCCString = service.Get1042TCCInfo("<TCC_SERVICE_KEY>");

								if(TCCString != null)
								{
									string[] TCCInfo = TCCString.Split('~');
									LocToStartRep = int.Parse(TCCInfo[0]);
									numOfCharsToRep = int.Parse(TCCInfo[1]);
									IRSTransmitterControlCode = TCCInfo[2];
								}
							}
							catch(Exception ex)
							{
								Logger.WriteToLog(ex,"Retrieving transmitter control code.");
								throw;
							}
							break;
						case FIREInternetFiler.Type.Unknown:
							throw new Exception("Unknown IRS Fire Filing Type");
					}

					// The rewritten copy gets a ".GS" suffix. The original output file is left
					// unchanged, and it is that original which is later stored in ReturnFile.
					FileToUpload = state.FilingInfo.OutputFileName + ".GS";
					using(StreamWriter sw = new StreamWriter(FileToUpload,false))
					{
						using(StreamReader sr = new StreamReader(state.FilingInfo.OutputFileName))
						{
							string line = null;
							// Stays true until the first line has been rewritten, limiting the
							// 1099 and 1042 rewrite to one line.
							bool Submitter = true;
							while((line = sr.ReadLine()) != null)
							{
								// For 1099 and 1042-S only the first line is changed; for 8027
								// every line is changed.
								if(type == FIREInternetFiler.Type.Form1099 || type == FIREInternetFiler.Type.Form1042)
								{
									if(Submitter)
									{
										// Columns are 1-based. With LocToStartRep 6 and
										// numOfCharsToRep 5, indices 0–4 are kept, the padded code
										// fills 5–9 and the line resumes at index 10. Line length
										// is unchanged when the code fits the width, since
										// PadRight never shortens a longer code.
										line = line.Substring(0,LocToStartRep-1) + IRSTransmitterControlCode.PadRight(numOfCharsToRep,' ') + line.Substring(LocToStartRep + numOfCharsToRep -1);
										Submitter = false;
									}
								}
								else if(type == FIREInternetFiler.Type.Form8027)
								{
									line = line.Substring(0,LocToStartRep-1) + IRSTransmitterControlCode.PadRight(numOfCharsToRep,' ') + line.Substring(LocToStartRep + numOfCharsToRep -1);
								}
								sw.WriteLine(line);
							}
						}
					}
				}

				Logger.WriteToLog("Program has changed the submission for auto upload of 1099/8027/1042S submissions using our TCC");

				pProgress.Visible = true;
				// The total bar is reset to zero of four; the finally after logging fills it.
				pbTotal.Maximum = 4;
				pbTotal.Value = 0;

				try
				{
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					// The wait cursor set here stays until one of the catches below or the finally
					// after logging resets it.
					Filer.UploadFile(FileToUpload,state.SendTest);
				}
				catch(System.Net.WebException ex)
				{
					Logger.WriteToLog(ex,"WebException: Uploading file.");
					System.Windows.Forms.MessageBox.Show("A time-out has occurred trying to upload your electronic file.  Please try your submission again in a few minutes.  If the problem persists, please contact " + GeneralProperties.GlobalThemeInfo.SupportName + ".","Time-out",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					this.Cursor = System.Windows.Forms.Cursors.Default;
					return false;
				}
				catch(Exception ex)
				{
					// A SUTA failure points the user to Manual Upload; other tax types are told to
					// retry.
					if(state.FilingInfo.TaxType.ToUpper().IndexOf("SUTA") != -1)
					{
						Logger.WriteToLog(ex,"Exception: Uploading file.");
						System.Windows.Forms.MessageBox.Show("An error occurred automatically submitting your SUTA file.  You should go back through the wizard and attempt to file using Manual Upload.","Error Submitting File",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						this.Cursor = System.Windows.Forms.Cursors.Default;
						return false;
					}
					Logger.WriteToLog(ex,"Exception: Uploading file.");
					System.Windows.Forms.MessageBox.Show("An error occurred submitting your electronic file.  Please try your submission again.  If the problem persists, contact technical support.","Error Submitting File",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					this.Cursor = System.Windows.Forms.Cursors.Default;
					return false;
				}
				Logger.WriteToLog("User has passed, the Upload Phase");


				//Update the EFileInfo & WizardState w/ EFileInfoID
				info.EFileID = Filer.EFileID;
				// The filer's EFileID is copied into info, the state and FilingInfo, so the logged
				// record and the wizard state carry the same ID.
				state.EFileID = Filer.EFileID;
				state.FilingInfo.EFileID = state.EFileID;


				//retrieve the ClientXML file and convert it to a byte[] to put into the database.
				byte[] b = null;
				// The two-second pause runs even when InputXML does not exist.
				System.Threading.Thread.Sleep(2000);
				if(File.Exists(state.FilingInfo.InputXML))
				{
					// Opened for reading with FileShare.Read. If the file is missing, GSFFile is
					// left unset.
					using(FileStream fs = new FileStream(state.FilingInfo.InputXML,System.IO.FileMode.Open,System.IO.FileAccess.Read,System.IO.FileShare.Read))
					{
						b = new byte[fs.Length];
						fs.Read(b,0,b.Length);
					}
					info.GSFFile = b;
				}
				Logger.WriteToLog("Converted XML to byte stream to log submission.");

				if(File.Exists(state.FilingInfo.OutputFileName))
				{
					// FileMode.Open alone defaults to read-write access. If the file is missing,
					// ReturnFile is left unset.
					using(FileStream fs = new FileStream(state.FilingInfo.OutputFileName,System.IO.FileMode.Open))
					{
						b = new byte[fs.Length];
						fs.Read(b,0,b.Length);
					}
					info.ReturnFile = b;
				}
				Logger.WriteToLog("Converted return File to byte stream to log Submission.");

				//Log the submission to Syvetix DB
				try
				{
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					Filer.LogSubmission(info,state.RegistrationInfo.TheirCompanyName);
				}
				catch(Exception ex)
				{
					Logger.WriteToLog(ex,"Logging submission.");
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error Logging Submission",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
				finally
				{
					this.Cursor = System.Windows.Forms.Cursors.Default;
					// Runs whether logging succeeded or not, marking the submission done and
					// filling the total bar.
					lbCurrent.Text = "Submission Successful";
					pbTotal.Value = pbTotal.Maximum;
				}
				return true;
			}
			catch(Exception ex)
			{
				// Catches everything not handled above, including rethrown TCC errors, parse
				// failures and file errors during the rewrite.
				Logger.WriteToLog(ex,"Exception: Submitting file.");
				System.Windows.Forms.MessageBox.Show("Syvetix experienced a problem submitting your file. Contact " + GeneralProperties.GlobalThemeInfo.SupportName + " for further assistance","Submit File Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.None);
				return false;
			}
		}
		/// <summary>
		/// Decides whether the file needs the TCC rewrite and which service call supplies it;
		/// fireType is assigned on every path. "1099" and "8027" match anywhere in TaxType. "1042"
		/// needs subType exactly "S", so a lowercase "s" or a null subType returns false with
		/// Unknown.
		/// </summary>
		private bool goesToIRSFireSystem(string TaxType, string subType, out FIREInternetFiler.Type fireType)
		{
			if(TaxType.IndexOf("1099") != -1)
			{
				fireType = FIREInternetFiler.Type.Form1099;
				return true;
			}
			else if(TaxType.IndexOf("8027") != -1)
			{
				fireType = FIREInternetFiler.Type.Form8027;
				return true;
			}
			else if(TaxType.IndexOf("1042") != -1 && subType == "S")
			{
				fireType = FIREInternetFiler.Type.Form1042;
				return true;
			}
			fireType = FIREInternetFiler.Type.Unknown;
			return false;

		}
	}
}
