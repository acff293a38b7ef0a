/*
 * Holds the filing and registration objects that wizard pages share, and the key sent with each
 * web service call.
 */
using Syvetix.GSUtils;
using Syvetix.Registration;

namespace Syvetix.StandAloneFiler
{
	public class SubmitterWizardState : Syvetix.WizardControl.WizardState
	{
        public SubmitterWizardState()
        {
        }

		public const string WebKey = "<WEB_SERVICE_KEY>";

		public FilingInfo FilingInfo = null;
        public RegistrationInfo RegistrationInfo = null;
    }
}
