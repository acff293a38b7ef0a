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

		protected override string DefaultTaxType
		{
			get { return "W2"; }
		}
	}
}
