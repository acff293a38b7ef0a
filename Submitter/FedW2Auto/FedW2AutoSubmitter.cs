using System;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.GSUtils;
using Syvetix.Submitter.CommonPages;
using Syvetix.StandAloneFiler;

namespace Syvetix.Submitter.FedW2Auto
{
	/// <summary>
	/// Summary description for FedW2AutoSubmitter.
	/// </summary>
	public class FedW2AutoSubmitter:ISubmitter
	{
		private FedW2AutoState state=new FedW2AutoState();

		public FedW2AutoSubmitter()
		{
		}

		/// <summary>
		/// Is the SpecId supported by this submitter?
		/// </summary>
		/// <param name="efo">EFileOption selected by the user</param>
		/// <returns>True/False</returns>
		public bool IsSupported(EFileOption efo)
		{
			if((efo.SpecID==1|| efo.SpecID==356))
				return true;
			return false;
		}

		/// <summary>
		/// Gets the next page the Wizard should go to
		/// </summary>
		/// <param name="id">The string id of the wizard state that was passed back</param>
		/// <returns></returns>
		public WizardPage GetNext(string id)
		{
			switch(id)
			{
				case "ViewFilingInfo":
					if(state.FilingInfo.FromHistory==false || state.FilingInfo.EFileID==null) 
						return new ManOrAuto();
					return new Status();
				case "VerifyContactInfo":
					return new Submit();
				case "ManOrAuto":
					if(state.AutoSubmission==true)
						return new VerifyContactInfo();
					else
					{
						EFileOption selected = state.FilingInfo.SelectedEFileOption;
						foreach(EFileOption efo in state.FilingInfo.EFileOptions)
							if(efo.Description.ToLower().IndexOf("manual")!=-1)
								selected=efo;
						return new Syvetix.Submitter.CommonPages.Instructions(selected,state.FilingInfo);
					}
			}
			return null;
		}

		/// <summary>
		/// Gets a pointer to the state
		/// </summary>
		/// <returns></returns>
		public WizardState GetState()
		{
			return this.state;
		}
	}
}
