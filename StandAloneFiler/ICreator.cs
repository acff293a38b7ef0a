namespace Syvetix.StandAloneFiler
{
	/// <summary>
	/// Builds the electronic file of the filings it claims; FileBuilder asks each in turn.
	/// </summary>
	public interface ICreator
	{
		bool ClaimResponsibility(FilingInfo fi);
		void Build(FilingInfo fi, FileBuilder.FilingInfoDelegate callback, out string outputFile);
	}
}
