using System;
using System.Windows.Forms;

namespace Syvetix.InternetFilers
{
	/// <summary>
	/// Files W-2 returns with the SSA (Business Services Online) through the maker's service.
	/// Status comes from the same service.
	/// </summary>
	public class BSOInternetFiler : InternetFiler
	{
		public BSOInternetFiler(DateTime repDate)
			: this(repDate, null, null, null)
		{
		}

		public BSOInternetFiler(DateTime repDate, Label label, ProgressBar current, ProgressBar total)
			: base(repDate, label, current, total)
		{
		}

		public override void UploadFile(string path, bool sendTest)
		{
			UploadThroughService(path, sendTest, "Social Security Administration");
		}

		public override string GetStatus(string efileId, DateTime repDate, out string errors)
		{
			if (string.IsNullOrEmpty(efileId))
			{
				throw new ArgumentException("No e-file id to look up.", "efileId");
			}
			string status = Service.GetSubStatus(StandAloneFiler.SubmitterWizardState.WebKey, efileId, out errors);
			errors = errors ?? string.Empty;
			return status;
		}

		protected override string DefaultTaxType
		{
			get { return "W2"; }
		}
	}
}
