/*
 * Extends the common submitter wizard state with an AutoSubmission flag that defaults to true.
 */
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.GSUtils;
using Syvetix.Submitter.CommonPages;
using Syvetix.StandAloneFiler;

namespace Syvetix.Submitter.FedW2Auto
{
	public class FedW2AutoState:CommonSubmitterWizardState
	{
		public bool AutoSubmission=true;
        
		public FedW2AutoState()
		{
		}
	}
}
