/*
 * Chooses the next wizard page from the current page id, reading one CANewHireAutoState that
 * GetState also returns. ManOrAuto branches on AutoSubmission: the automatic path goes through
 * contact verification to Submit, while the manual path shows instructions. IsSupported always
 * returns false, so option matching never picks this submitter.
 */
using System;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;

namespace Syvetix.Submitter.CaNewhireAuto
{
    public class CANewHireAutoSubmitter : ISubmitter
    {
        CANewHireAutoState state = new CANewHireAutoState();
        public CANewHireAutoSubmitter()
        {
        }

        #region ISubmitter Members

        public bool IsSupported(EFileOption efo)
        {
            return false;
        }

        public WizardPage GetNext(string id)
        {
            switch (id)
            {
                case "ViewFilingInfo":
                    // A filing reopened from history that already has an e-file ID skips straight
                    // to Status.
                    if (state.FilingInfo.FromHistory && state.FilingInfo.EFileID != null)
                        return new Status();
                    else
                        return new Syvetix.Submitter.CommonPages.VerifyContactInfo();
                case "VerifyContactInfo":
                    return new Submit();
                case "ManOrAuto":
                    if (state.AutoSubmission)
                    {
                        return new Syvetix.Submitter.CommonPages.VerifyContactInfo();
                    }
                    else
                    {
                        // Starts from the selected option, then takes the last option whose
                        // description contains "manual" in any case. If no option matches, the
                        // selected option is kept.
                        EFileOption efo = state.FilingInfo.SelectedEFileOption;
                        foreach (EFileOption e in state.FilingInfo.EFileOptions)
                        {
                            if (e.Description.ToLower().IndexOf("manual") != -1)
                                efo = e;
                        }
                        return new Syvetix.Submitter.CommonPages.Instructions(efo, state.FilingInfo);
                    }
            }
            // Any unlisted id returns null.
            return null;
        }

        public WizardState GetState()
        {
            return state;
        }

        #endregion
    }
}
