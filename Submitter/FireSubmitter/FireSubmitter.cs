/*
 * Wizard routing for US 1099, 8027 and 1042S filings. IsSupported accepts those tax types. GetNext
 * maps the id of the page being left to a new next-page object, and GetState hands out the one
 * state instance that the pages share. The route depends on how many distinct formats the filing's
 * e-file options have and on whether the chosen format contains "AUTO".
 */
using System;
using System.Collections.Generic;

using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;
using Syvetix.Registration;

using Syvetix.Submitter.CommonPages;

namespace Syvetix.Submitter.FireSubmitter
{
	class FireSubmitterState : CommonSubmitterWizardState
	{
		public FireSubmitterState() : base() { }
	}

	class FireSubmitter : ISubmitter
	{
		FireSubmitterState state;

		public FireSubmitter()
		{
			state = new FireSubmitterState();
		}

		public bool IsSupported(EFileOption efo)
		{
			if (efo.JurisdictionAbbr == "US" && (efo.TaxType == "1099" || efo.TaxType == "8027" || efo.TaxType == "1042S"))
				return true;

			return false;
		}

		public WizardPage GetNext(string id)
		{
			switch (id)
			{
				case "ViewFilingInfo":
					// A filing reopened from history in a non-AUTO format goes straight to the
					// status page.
					if ((this.state.FilingInfo.FromHistory) && (this.state.FilingInfo.SelectedEFileOption.Format.ToUpper().IndexOf("AUTO") == -1))
						return new Syvetix.Submitter.CommonPages.Status();

					// Options are deduplicated by Format, keeping the first one seen; two or more
					// distinct formats send the user to the FilingOption page to choose.
					Dictionary<string, EFileOption> uniqueOptions = new Dictionary<string, EFileOption>();

					if (this.state.FilingInfo.EFileOptions != null)
					{
						foreach (EFileOption option in this.state.FilingInfo.EFileOptions)
						{
							if (option.Format != null && option.Format.Trim().Length > 0 && !uniqueOptions.ContainsKey(option.Format))
								uniqueOptions.Add(option.Format, option);
						}
					}

					if (uniqueOptions.Count > 1)
						return new FilingOption();

					if (uniqueOptions.Count < 1)
						break;

					// Exactly one format remains here, so the loop always returns on its first
					// pass.
					foreach (string format in uniqueOptions.Keys)
					{
						if (format.ToUpper().IndexOf("AUTO") != -1)
						{
							// Normalizing the format to "AUTO" makes the FilingOption branch route
							// to VerifyContactInfo.
							this.state.FilingInfo.SelectedEFileOption = uniqueOptions[format];
							this.state.FilingInfo.SelectedEFileOption.Format = "AUTO"; // We've been double burned by bad initializations...
							return GetNext("FilingOption");
						}
						
						return new Instructions(uniqueOptions[format], this.state.FilingInfo);
					}

					break;

				case "FilingOption":
					if (this.state.FilingInfo.SelectedEFileOption.Format.ToUpper().IndexOf("AUTO") != -1)
						return new VerifyContactInfo();
						
					return new Instructions(this.state.FilingInfo.SelectedEFileOption, this.state.FilingInfo);

				case "VerifyContactInfo":
					return new GenericSubmit();
			}

			// Any other id, or a filing with no options, yields null.
			return null;
		}

		public WizardState GetState()
		{
			return state;
		}
	}
}
