namespace Syvetix.StandAloneFiler
{
	/// <summary>
	/// Where a filing stands. The older names of the same states (Error, Errored, Critical) are kept as aliases.
	/// </summary>
	public enum FilingStatus
	{
		Pending,
		Incomplete,
		Complete,
		IntermediateCompletion,
		CriticalError,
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
