/*
 * Decides whether an e-file option is filed by website upload, e-mail or FTP and, if so, walks the
 * submission wizard through the pages for that filing. A caller uses IsSupported to pick this
 * submitter, then GetState and GetNext; GetNext reads and writes the FilingInfo held in
 * wizardState, which the caller attaches before paging. For formats containing AUTO with a Suta
 * tax type, GetSutaParameters downloads an automation script into the output directory, merges it
 * with values saved in WebAutomater.xml and stores the results on the same state.
 */
using System;
using Syvetix.GSUtils;
using System.Collections;
using Syvetix.WizardPages;
using Syvetix.WizardControl;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml;
using System.Drawing;
using System.IO;
using Syvetix.Registration;
using Syvetix.StandAloneFiler.com.syvetix.www2;
using static Syvetix.WebAutomater;
using Syvetix.WizardControl.WizardFactories;
using VerifyContactInfo = Syvetix.Submitter.CommonPages.VerifyContactInfo;
using Branding = Syvetix.GSUtils.GeneralProperties.Branding;

namespace Syvetix.StandAloneFiler
{
	public class InternetSubmitter : Form, ISubmitter
	{
		/// <summary>
		/// One state object serves the whole wizard run; GetState returns it so the caller can set
		/// FilingInfo and RegistrationInfo on it.
		/// </summary>
		private InternetSubmitterWizardState wizardState = null;
		/// <summary>
		/// The login pages are created on first use and then reused, so returning to them shows the
		/// same page instance.
		/// </summary>
		private LoginInformation li = null;
		private LoginInfoSUTA liSUTA = null;

		public InternetSubmitter()
		{		
			wizardState = new InternetSubmitterWizardState();
		}
		
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(492, 348);
			this.Name = "ManualInternetSubmitter";
		}

		public WizardState GetState()
		{
			return wizardState;
		}

		/// <summary>
		/// Determines whether this submitter can file the specified e-file option
		/// </summary>
		/// <param name="efo">The e-file option to check</param>
		/// <returns>True if the option is filed through a website upload, e-mail or FTP</returns>
		public bool IsSupported(EFileOption efo)
		{
			// Checks run in order and the first match wins; exclusions come before the format
			// test, so TaxType "941" with Format "FTP" is rejected because it contains "94".
			if(efo == null || efo.Format == null)
				return false;
			else if(efo.TaxType != null && efo.TaxType.IndexOf("94") != -1)
				return false;
			else if(efo.SpecID == 1 || efo.SpecID == 356)
				return false;
			else if((string)efo.JurisdictionAbbr == "CA" && efo.TaxType != null && (((string)efo.TaxType).ToUpper() == "SUTA" || ((string)efo.TaxType).ToUpper() == "NEWHIRE") && ((string)efo.Format).ToUpper().IndexOf("AUTOMAT") != -1)
				return false;
			else if((string)efo.JurisdictionAbbr == "US" && (efo.TaxType == "1099" || efo.TaxType == "8027" || efo.TaxType == "1042S"))
				return false;
			else if(((string)efo.Format).ToUpper().StartsWith("WEBSITE UPLOAD"))
				return true;
		
			// Formats are compared after trimming and upper-casing, so " Email " matches EMAIL;
			// anything else returns false.
			switch(((string)efo.Format).ToUpper().Trim()) {
				case "WEBSITE UPLOAD":
				case "EMAIL":
				case "FTP":
					return true;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Displays the various submitter wizard pages based on the page ID
		/// passed in
		/// </summary>
		/// <param name="id">The ID of the wizard page currently visible</param>
		/// <returns>The next page in the wizard sequence</returns>
		public WizardPage GetNext(string id)
		{
			if(id == null || id.Trim() == string.Empty) {
				MessageBox.Show("Unable to display the next page of the Submission Wizard because a valid PageID was not specified.  The wizard will now exit.", "Error Display Next Page", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return null;
			}

			WizardPage wp = null;
			switch(id.Trim().ToUpper()) {
				case "FILINGOPTION":
					// the chosen option is now the filing's one option: go on as for a single format
					wizardState.FilingInfo.EFileOptions = new EFileOption[] { wizardState.FilingInfo.SelectedEFileOption };
					// Jumps to VIEWFILINGINFO so that, with a single option left, the page choice
					// below sees one format.
					goto case "VIEWFILINGINFO";
				case "LOGININFORMATION":
				case "LOGININFOSUTA":
					wp = new VerifyContactInfo();
					break;
				case "VIEWFILINGINFO":
					// Collects the distinct Format values; more than one means the user must first
					// choose on the FilingOption page.
					Hashtable h = new Hashtable();

					if(wizardState.FilingInfo.EFileOptions != null) {						
						foreach(EFileOption efo in wizardState.FilingInfo.EFileOptions) {
							if(!h.Contains((object)efo.Format)) {
								h.Add((object)efo.Format,(object)null);
							}
						}
					}				

					// A filing from history that is not being edited and uses an automated format
					// only needs its status checked.
					if(wizardState.FilingInfo.FromHistory && wizardState.FilingInfo.EditFile == string.Empty && wizardState.FilingInfo.SelectedEFileOption.Format.ToUpper().IndexOf("AUTO") != -1) {
						wp = new CheckStatus();					
					}
					else {						
						if(h.Count > 1) {
							wp = new FilingOption();
						}
						else {
							// Default page for one format or none; replaced below only when that
							// format contains AUTO.
							wp = new Instructions();

							foreach(string key in h.Keys) {
								if(key.ToUpper().IndexOf("AUTO") != -1) {
									// The selected format is normalised to "AUTO" before later
									// pages read it.
									wizardState.FilingInfo.SelectedEFileOption.Format = "AUTO";

									if(wizardState.FilingInfo.FromHistory && wizardState.FilingInfo.EFileID != null && wizardState.FilingInfo.EFileID.Trim().Length != 0) {
										wp = new CheckStatus();
									}
									else if (wizardState.FilingInfo.TaxType == "NewHire")
									{
										if(li == null) {
											li = new LoginInformation();
										}

										wp = li;
									}
									else if (wizardState.FilingInfo.TaxType == "Suta" && GetSutaParameters())
									{
										// Reached only for Suta filings whose script needs values
										// that are not stored yet.
										if (liSUTA == null)
										{
											liSUTA = new LoginInfoSUTA();
										}

										wp = liSUTA;
									}
									else {
										// Also reached for Suta when GetSutaParameters finds every
										// value stored; its download and state updates have
										// already run by then.
										wp = new VerifyContactInfo();
									}
									// Stops at the first key containing AUTO.
									break;
								}
							}
						}
					}
					break;
				case "VERIFYCONTACTINFO":
					// The fixed test registration key puts a TestFile page before SubmitFile.
					if(wizardState.FilingInfo.RegistrationInfo.RegistrationKey == "TEST-REGISTRATION-KEY") {
						wp = new TestFile();
						break;
					}

					wp = new SubmitFile();
					break;
				case "TESTFILE":
					wp = new SubmitFile();
					break; 
				case "SUBMITFILE":
					wp = new ConfirmationAutomatic();
					break;
			}

			// Unknown IDs leave wp null, which the caller receives as no next page.
			return wp;
		}

		/// <summary>
		/// Downloads the automation instructions and collects the parameters the
		/// user still has to supply
		/// </summary>
		/// <returns>True if the user has to supply parameters that are not stored yet</returns>
		private bool GetSutaParameters()
		{					
			InternetSubmitterWizardState s = wizardState;

            GSService ws = new GSService();
            // Fetches the automation script bytes for the SpecID of the first e-file option.
            byte[] waInstructions = ws.GetSutaAutoSpec("SERVICE_ACCESS_KEY_PLACEHOLDER", s.FilingInfo.EFileOptions[0].SpecID);

			// Plain concatenation, so OutputDirectory must already end with a path separator.
			string instructionsXMLpath = s.FilingInfo.OutputDirectory + "WebAutomaterScript.xml";
			
			try {
				// FileMode.Create overwrites any script saved by an earlier run.
				FileStream fs = new FileStream(instructionsXMLpath, FileMode.Create);
				fs.Write(waInstructions, 0, waInstructions.Length);
				fs.Close();
			}
			catch(Exception ex) {
				throw new UserFriendlyException("Error saving Automation Instructions.", ex);
			}

			Parameter[] p = WebAutomater.GetParameters(instructionsXMLpath);
			string parameterXMLpath = s.FilingInfo.OutputDirectory + "WebAutomater.xml";

			ArrayList userJurisParms = new ArrayList();
			// Stored values are read from the first child of the root; each of its children must
			// carry Variable and Value attributes, or the attribute lookup returns null and
			// reading Value throws.
			if(File.Exists(parameterXMLpath)) {
				XmlDocument xd = new XmlDocument();
				// DTDs are prohibited and no resolver is set, so loading cannot pull in external
				// content.
				xd.XmlResolver = null;
				FileStream fs = new FileStream(parameterXMLpath, FileMode.Open, FileAccess.Read, FileShare.Read);
				XmlTextReader xr = new XmlTextReader(fs);
				xr.DtdProcessing = DtdProcessing.Prohibit;
				xr.XmlResolver = null;
				xd.Load(xr);
							
				XmlNode n = xd.DocumentElement;
				xr.Close();
				fs.Close();
				// An empty root leaves userJurisParms empty, so every script parameter except
				// @Filename counts as missing below.
				if(n.ChildNodes.Count == 0) {
				}
				else {
					XmlNode n2 = n.ChildNodes[0];
					foreach(XmlNode vn in n2.ChildNodes) {
						Parameter tempParm = new Parameter((string)vn.Attributes["Variable"].Value, "", (string)vn.Attributes["Value"].Value);
						userJurisParms.Add((object)tempParm);
					}
				}
			}
								
			s.waAllParms = new ArrayList(p);
			s.waXmlParms = userJurisParms;
			s.waInstructionsXML = instructionsXMLpath;
			s.waParameterXML = parameterXMLpath;
								
			if(s.WebAutomaterParams == null) {
				s.WebAutomaterParams = new Hashtable();
			}
								
			// Starts true and turns false once any script parameter other than @Filename is not
			// found in the stored list; found ones are copied into WebAutomaterParams. Example:
			// the script asks for @Filename, @User and @Pin, and only @User is stored, so @Pin
			// flips the flag and the method returns true.
			bool Is94XFiler = true;

			foreach(Parameter allParameter in s.waAllParms) {
				if(s.waXmlParms.IndexOf((object)allParameter) == -1 && allParameter.Variable != "@Filename") {
					Is94XFiler = false;
				}
				else if(allParameter.Variable == "@Filename") {
					// @Filename always takes the filing's output file name, never a stored value.
					s.WebAutomaterParams[allParameter.Variable] = s.FilingInfo.OutputFileName;
				}
				else {
					s.WebAutomaterParams[allParameter.Variable] = ((Parameter)s.waXmlParms[s.waXmlParms.IndexOf((object)allParameter)]).TestValue;
				}
			}

			return !Is94XFiler;
		}
	}
}
