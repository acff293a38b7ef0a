/*
 * Wizard state for the EEO submitter, adding nothing to SubmitterWizardState.
 */
using Syvetix.StandAloneFiler;

namespace Syvetix.EEO
{
    public class EEOSubmitterState : SubmitterWizardState
    {
    }
}
