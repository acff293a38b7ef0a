using Syvetix.WizardControl;

namespace Syvetix.StandAloneFiler
{
	/// <summary>
	/// Submits the filings whose e-file option it supports, through its own wizard pages.
	/// </summary>
	public interface ISubmitter
	{
		WizardState GetState();
		bool IsSupported(EFileOption efo);
		WizardPage GetNext(string id);
	}
}
