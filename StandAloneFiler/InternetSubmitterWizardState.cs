/*
 * Holds the state shared by the internet submitter pages: the automatic-upload and test-mode
 * flags, the service ID of an upload, and the new-hire and web-automation inputs, links and
 * instructions. Every field starts null or false.
 */
namespace Syvetix.StandAloneFiler
{
	using System.Web.Services.Protocols;
	using System.Collections;

	public class InternetSubmitterWizardState: Syvetix.Submitter.CommonSubmitterWizardState
	{
		public bool PerformAutomaticUpload = false;
		public bool SendTest = false;
		public string EFileID = null;
		public Hashtable NhInputValues = null;
		public Syvetix.StandAloneFiler.com.syvetix.www2.AutoSubURL[] NhURLs = null;
		public Syvetix.StandAloneFiler.com.syvetix.www2.NHInstructions  NhInstructions = null;
		
		public Hashtable WebAutomaterParams = null;
		public ArrayList waAllParms = null;
		public ArrayList waXmlParms = null;

		public string waParameterXML = null;
		public string waInstructionsXML = null;
	    public InternetSubmitterWizardState()
	        : base()
	    {
			
	    }
	}
}//end of namespace
