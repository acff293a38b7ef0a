/*
 * Wizard state for the 94x submitter, adding only BNC to the common state.
 */
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;

namespace Syvetix.Submitter.S94x
{
	public class Submitter94xWizardState : CommonSubmitterWizardState
	{
		public string BNC;
		
		public Submitter94xWizardState()
		{
		}
	}
}
