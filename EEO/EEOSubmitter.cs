/*
 * Wizard submitter for filings whose tax type is "EEO". It holds one EEOSubmitterState for its
 * lifetime. From any page except EEOSubmitPage it moves to a new EEOSubmitPage, and after that
 * page GetNext returns null.
 */
using System;

using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;

namespace Syvetix.EEO
{
    [Serializable]
    public class EEOSubmitter : ISubmitter
    {
        private EEOSubmitterState ess;
        public EEOSubmitter()
        {
            this.ess = new EEOSubmitterState();
        }

        #region ISubmitter Members

        public bool IsSupported(EFileOption efo)
        {
            // The comparison is ordinal and case-sensitive, so "eeo" or a null TaxType is not
            // supported.
            return efo.TaxType == "EEO";
        }

        public WizardPage GetNext(string id)
        {
            if (id == "EEOSubmitPage")
            {
                return null;
            }
            else
                return new EEOSubmitPage();
        }

        public WizardState GetState()
        {
            return this.ess;
        }

        #endregion
    }
}
