using System;
using System.Windows.Forms;

namespace Syvetix.InternetFilers
{
	/// <summary>
	/// Files 940 and 941 returns with the IRS through the maker's service; their status is the
	/// service's 94x status.
	/// </summary>
	public class InternetFiler94x : InternetFiler
	{
		public InternetFiler94x(DateTime repDate)
			: this(repDate, null, null, null)
		{
		}

		public InternetFiler94x(DateTime repDate, Label label, ProgressBar current, ProgressBar total)
			: base(repDate, label, current, total)
		{
		}

		public override void UploadFile(string path, bool sendTest)
		{
			UploadThroughService(path, sendTest, "Internal Revenue Service");
		}

		public override string GetStatus(string efileId, DateTime repDate, out string errors)
		{
			if (string.IsNullOrEmpty(efileId))
			{
				throw new ArgumentException("No e-file id to look up.", "efileId");
			}
			string status = Service.Get94xSubStatus(StandAloneFiler.SubmitterWizardState.WebKey, efileId, out errors);
			errors = errors ?? string.Empty;
			return status;
		}

		protected override string DefaultTaxType
		{
			get { return "94X"; }
		}

		/// <summary>Quarterly (941) unless LastSubmitted said otherwise.</summary>
		protected override string DefaultSubType
		{
			get { return "941"; }
		}
	}
}
