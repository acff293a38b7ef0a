using Syvetix.StandAloneFiler;
using Syvetix.Submitter.CommonPages;

namespace Syvetix.Submitter.CaSutaAuto
{
	/// <summary>
	/// Summary description for CASutaState.
	/// </summary>
	public class CASUTAAutoState: CommonSubmitterWizardState
	{
		public bool AutoSubmission = true;

		public CASUTAAutoState()
		{
		}
	}
}
