/*
 * Serializable set of on/off flags, one per report type, all false by default; names that would
 * start with a digit carry a leading underscore.
 */
using System;

namespace Syvetix.StandAloneFiler
{
	/// <summary>
	/// Summary description for SelectedReports.
	/// </summary>
	[Serializable()]
	public class SelectedReports
	{
		public bool FederalW2 = false;
		public bool StateW2 = false;
		public bool LocalW2 = false;
		public bool _940 = false;
		public bool _1099 = false;
		public bool SUTA = false;
		public bool _941 = false;
		public bool NewHire = false;
		public bool _401K = false;
		public bool SSNV = false;
		public bool MultipleWorksite = false;

		public SelectedReports()
		{
		}
	}
}
