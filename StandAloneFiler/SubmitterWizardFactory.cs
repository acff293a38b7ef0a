/*
 * Runs the submission wizard by picking, at the first page, a submitter able to file the selected
 * e-file option and then handing page navigation to it. The constructor creates one instance of
 * each ISubmitter type in the running assembly. On VIEWFILINGINFO, GetNext picks the first whose
 * IsSupported accepts the option, copies the filing and registration info into that submitter's
 * state and installs that state as the wizard's. Every later page ID except CHECKSTATUS goes
 * straight to the chosen submitter, and errors are logged and shown, ending the wizard with null.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;

using Syvetix.WizardPages;
using Syvetix.WizardControl;
using Syvetix.GSUtils;
using Syvetix.WizardControl.WizardFactories;
using Syvetix.Registration;

using Branding = Syvetix.GSUtils.GeneralProperties.Branding;

namespace Syvetix.StandAloneFiler
{
	/// <summary>
	/// SubmitterWizardFactory runs the submitter wizard and creates a class that implements
	/// the ISubmitter interface to perform the filing of the specified return
	/// </summary>
	public class SubmitterWizardFactory:DefaultWizardFactory
	{
		/// <summary>
		/// Holds the base state until a submitter is chosen, then that submitter's state.
		/// </summary>
		private SubmitterWizardState ws = null;
		private ArrayList submitters = null;
		private ISubmitter isub = null;
		private FilingOption fo = new FilingOption();

		public SubmitterWizardFactory(FilingInfo fi, RegistrationInfo ri):base(new SubmitterWizardState())
		{
			submitters = new ArrayList();
			string tempTypeName = string.Empty;
			
			try {
				
				// Each type whose full name contains "Submitter" and implements ISubmitter is
				// instantiated, so each needs a public parameterless constructor; GetTypes order
				// sets which one GetNext tries first.
				foreach(Type t in Assembly.GetExecutingAssembly().GetTypes()) {
					tempTypeName = t.FullName;
					if(t.FullName.IndexOf("Submitter") != -1 && t.GetInterface(typeof(ISubmitter).FullName, true) != null) {
						submitters.Add(Activator.CreateInstance(t));
					}
				}
			}
			catch(Exception e) {
				
				string logMessage = "Error while trying to capture all available submitters.  Failed Creating Instance " + tempTypeName + ".\r\n";
				
				// Data entries come from the inner exception when there is one, since Activator
				// wraps constructor failures in a TargetInvocationException.
				Exception dataSource = e.InnerException ?? e;
				foreach(object o in dataSource.Data.Keys) {
					logMessage += "\tError Data Key: " + o.ToString() + " Value: " + Convert.ToString(dataSource.Data[o]) + "\r\n";
				}
				
				Logger.WriteToLog(e, logMessage);
				
				// Any single failure aborts the whole factory instead of skipping that type.
				throw new UserFriendlyException("The " + GeneralProperties.GlobalThemeInfo.ProductName + " was unable to load any modules capable of submitting your electronic file.  Please contact " + GeneralProperties.GlobalThemeInfo.SupportName + " for assistance.");
			}

			ws = (SubmitterWizardState)GetState();
			ws.FilingInfo = fi;
			ws.RegistrationInfo = ri;
		}

		public override WizardPage GetFirst()
		{
			return new ViewFilingInfo();
		}

		/// <summary>
		/// Determines the next wizard page from the ID of the page that requested it.
		/// </summary>
		/// <param name="id">The pageID of the last wizard page that called it</param>
		/// <returns>The next wizard page</returns>
		public override WizardPage GetNext(string id)
		{
			try {
				
				if(id == null || id.Trim() == string.Empty) {
					MessageBox.Show("Unable to display the next page of the Submission Wizard because a valid PageID was not specified.  The wizard will now exit.", "Error Display Next Page", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return null;
				}

				WizardPage wp = null;
				
				switch(id.Trim().ToUpper()) {
					case "VIEWFILINGINFO":
						// The submitter is chosen only once; returning to the first page keeps it,
						// though the state copy below runs again.
						if(isub == null) {
							try {
								foreach(ISubmitter isubTest in submitters) {
									if(isubTest.IsSupported(ws.FilingInfo.SelectedEFileOption)) {
										Logger.WriteToLog("Using Special Submitter:" + isubTest.ToString());
										isub = isubTest;
										break;									
									}
								}
							}
							catch(Exception ex) {
								// A throwing IsSupported ends the search; if nothing matched
								// before it, isub stays null and the check below reports that.
								Logger.WriteToLog(ex, "Error checking submitters to see if they support my efileoption.");
							}
						}
						break;
					case "CHECKSTATUS":
						// Returning null here means there is no next page, so the wizard ends.
						return null;
					default:
						// All other IDs go to the chosen submitter; if none was chosen yet, the
						// null reference lands in the general catch below.
						return wp == null ? isub.GetNext(id) : wp;
				}
				
				if(isub == null) {
					throw new UserFriendlyException("The " + GeneralProperties.GlobalThemeInfo.ProductName + " was unable to find a module capable of submitting your electronic file.  Please contact " + GeneralProperties.GlobalThemeInfo.SupportName + " for assistance.");
				}

				// The submitter's state must be a SubmitterWizardState or the cast throws; its
				// filing and registration info are overwritten before it becomes the wizard state.
				SubmitterWizardState newState = (SubmitterWizardState)isub.GetState();
				newState.FilingInfo = ws.FilingInfo;
				newState.RegistrationInfo = ws.RegistrationInfo;

				SetState(newState);
	
				ws = newState;

				return wp == null ? isub.GetNext(id) : wp;
			}
			catch(UserFriendlyException ufe) {
				Logger.WriteToLog(ufe, "Error getting next page of Submitter.");
				MessageBox.Show(ufe.Message, "Error Getting Next Wizard Page", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return null;
			}
			catch(Exception e) {
				Logger.WriteToLog(e, "Error getting next page of Submitter.");
				MessageBox.Show("The Submission Wizard has encountered a problem.  Please, quit the wizard and try again.  If the problem persists contact " + GeneralProperties.GlobalThemeInfo.SupportName + " at " + GeneralProperties.GlobalThemeInfo.SupportContact, "Error Getting Next Wizard Page", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return null;
			}
		}
	}
}
