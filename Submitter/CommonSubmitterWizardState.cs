/*
 * Reuses the stand-alone wizard state as is, adding no fields or behavior.
 */
using Syvetix.GSUtils;

namespace Syvetix.Submitter
{
	public class CommonSubmitterWizardState : Syvetix.StandAloneFiler.SubmitterWizardState
	{
        public CommonSubmitterWizardState()
        {
        }
    }
}
