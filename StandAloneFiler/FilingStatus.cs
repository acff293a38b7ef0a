namespace Syvetix.StandAloneFiler
{
	/// <summary>
	/// Where a filing stands. The older names of the same states (Incomplete, Error, Errored, Critical) are kept as aliases.
	/// </summary>
	public enum FilingStatus
	{
		Pending,
		Complete,
		IntermediateCompletion,
		CriticalError,
		Incomplete = Pending,
		Error = IntermediateCompletion,
		Errored = IntermediateCompletion,
		Critical = CriticalError
	}

	public enum EFileSubmissionType
	{
		None,
		Internet,
		Media
	}

	public delegate void SubmissionCompleteDelegate(bool success);

	/// <summary>
	/// Recomputes the totals of a merged file for a company with its registration key.
	/// </summary>
	public delegate void TotalDelegate(string filename, string company, string regkey);
}
