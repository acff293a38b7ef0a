/*
 * Chooses the pages of a filing wizard for tax types whose code starts with "94". GetNext maps the
 * id of the page just finished to the next page, using the FilingInfo of the one state object that
 * GetState hands out.
 */
using System;

using Syvetix.WizardControl;
using Syvetix.StandAloneFiler;

namespace Syvetix.Submitter.S94x
{
	public class Submitter94x : ISubmitter
	{
		private Submitter94xWizardState state = new Submitter94xWizardState();

		public Submitter94x()
		{
			
		}

		#region ISubmitter Members

		public bool IsSupported(EFileOption efo)
		{
			// A null TaxType is rejected here rather than throwing.
			if (efo.TaxType!=null && efo.TaxType.StartsWith("94"))
				return true;
			
			return false;
		}

		public WizardPage GetNext(string id)
		{
			switch (id)
			{
				case "ViewFilingInfo":
					if (state.FilingInfo.FromHistory && state.FilingInfo.EFileID!=null)
						return new Status();

					return new NCC();


				case "NCC":
					return new CommonPages.VerifyContactInfo();


				case "VerifyContactInfo":

					// If an output file already exists the generic submit page is used; otherwise
					// Submit, which presumably produces it.
					if (System.IO.File.Exists(state.FilingInfo.OutputFile))
						return new CommonPages.GenericSubmit();
					else
						return new Submit();
			}

			// Ids not listed, including the last pages, yield null.
			return null;
		}

		public WizardState GetState()
		{
			return state;
		}
		#endregion

		
	}
}
