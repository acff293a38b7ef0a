/*
 * Maps the id of the page being left to the next wizard page, sharing one CASUTAAutoState across
 * pages through GetState.
 */
using System;
using Syvetix.WizardControl;
using Syvetix.StandAloneFiler;
using Syvetix.Submitter.CommonPages;
using Syvetix.GSUtils;  

namespace Syvetix.Submitter.CaSutaAuto
{
	/// <summary>
	/// Summary description for CASutaSubmitter.
	/// </summary>
	public class CASUTAAutoSubmitter : ISubmitter
	{
		private CASUTAAutoState state = new CASUTAAutoState();
		public CASUTAAutoSubmitter()
		{
		}

		public bool IsSupported(EFileOption efo)
		{
			return false;
		}

		public WizardPage GetNext(string id)
		{
			switch(id)
			{
				case "ViewFilingInfo":
					// A filing reopened from history that already has an e-file id goes straight
					// to the status page.
					if (this.state.FilingInfo.FromHistory && this.state.FilingInfo.EFileID != null) return new Status();
					return new VerifyContactInfo();

				case "VerifyContactInfo":
					return new Submit();

				case "ManOrAuto":
					if(this.state.AutoSubmission)
						return new VerifyContactInfo();

					EFileOption efo = this.state.FilingInfo.SelectedEFileOption;
					// When several descriptions contain "manual" in any case, the last wins; with
					// none, the selected option is kept.
					foreach (EFileOption tempEFO in this.state.FilingInfo.EFileOptions)
					{
						if (tempEFO.Description.ToLower().IndexOf("manual") != -1)
							efo = tempEFO;
					}
					return new Instructions(efo, this.state.FilingInfo);
			}
			// Any other id yields null.
			return null;
		}

		public WizardState GetState()
		{
			return this.state;
		}
	}
}
