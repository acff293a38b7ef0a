/*
 * State shared by the CANewHireAutoSubmitter pages; AutoSubmission starts true, so the automatic
 * path is taken by default.
 */
namespace Syvetix.Submitter.CaNewhireAuto
{
    public class CANewHireAutoState : CommonSubmitterWizardState
    {
        public bool AutoSubmission = true;
    }
}
