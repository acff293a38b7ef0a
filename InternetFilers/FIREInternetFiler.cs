using System;
using System.Windows.Forms;

namespace Syvetix.InternetFilers
{
	/// <summary>
	/// Files 1099, 8027 and 1042-S returns with the IRS FIRE system through the maker's service,
	/// which transmits them under its own transmitter control code (SubmitFile puts that code in the
	/// file before UploadFile). Status comes from the same service.
	/// </summary>
	public class FIREInternetFiler : InternetFiler
	{
		/// <summary>
		/// What is filed. CheckStatus names the 1099 returns eF and the 8027 returns Non_eF;
		/// SubmitFile names the forms.
		/// </summary>
		public enum Type
		{
			eF,
			Non_eF,
			Form1099,
			Form8027,
			Form1042,
			Unknown
		}

		private readonly Type type;

		public FIREInternetFiler(DateTime repDate, Type type)
			: this(repDate, null, null, null, type)
		{
		}

		public FIREInternetFiler(DateTime repDate, Label label, ProgressBar current, ProgressBar total, Type type)
			: base(repDate, label, current, total)
		{
			this.type = type;
		}

		public override void UploadFile(string path, bool sendTest)
		{
			if (type == Type.Unknown)
			{
				throw new InvalidOperationException("Unknown IRS FIRE filing type.");
			}
			UploadThroughService(path, sendTest, "IRS FIRE system");
		}

		protected override string DefaultTaxType
		{
			get
			{
				switch (type)
				{
					case Type.eF:
					case Type.Form1099:
						return "1099";
					case Type.Non_eF:
					case Type.Form8027:
						return "8027";
					case Type.Form1042:
						return "1042";
					default:
						return string.Empty;
				}
			}
		}

		protected override string DefaultSubType
		{
			get { return type == Type.Form1042 ? "S" : string.Empty; }
		}
	}
}
