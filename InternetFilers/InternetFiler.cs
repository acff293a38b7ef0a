using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler.com.syvetix.www2;

namespace Syvetix.InternetFilers
{
	/// <summary>
	/// Files one return over the Internet for the Submission Wizard (SubmitFile, CheckStatus).
	/// Every filer asks the maker's GSService whether the return was already filed (LastSubmitted),
	/// for its deadline (FilingDeadline, DaysLate) and records the submission there (LogSubmission);
	/// each kind of filer uploads the file its own way (UploadFile) and reads its status (GetStatus).
	/// The progress label and bars, when given, follow the upload: the total bar takes one step per
	/// stage (SubmitFile sets its maximum to 4: three stages of UploadFile, then LogSubmission).
	/// </summary>
	public abstract class InternetFiler
	{
		private readonly DateTime repDate;
		private readonly Label label;
		private readonly ProgressBar current;
		private readonly ProgressBar total;
		private GSService service;
		private EFileInfo submission;
		private DateTime deadline;
		private bool haveDeadline;
		private string efileId;

		protected InternetFiler(DateTime repDate, Label label, ProgressBar current, ProgressBar total)
		{
			this.repDate = repDate;
			this.label = label;
			this.current = current;
			this.total = total;
		}

		/// <summary>The id of the submission UploadFile made (the maker's e-file id, or the agency's confirmation number).</summary>
		public string EFileID
		{
			get { return efileId; }
		}

		/// <summary>The deadline for this return, from the maker's service.</summary>
		public DateTime FilingDeadline
		{
			get
			{
				if (!haveDeadline)
				{
					deadline = Service.GetEfileDeadline(StandAloneFiler.SubmitterWizardState.WebKey, repDate, Jurisdiction, TaxType, SubType);
					haveDeadline = true;
				}
				return deadline;
			}
		}

		/// <summary>Days from FilingDeadline to today; 0 when the deadline has not passed.</summary>
		public int DaysLate()
		{
			int days = (DateTime.Today - FilingDeadline.Date).Days;
			return days > 0 ? days : 0;
		}

		/// <summary>
		/// When this return (company, tax type, subtype, period of info) was last submitted;
		/// DateTime.MaxValue when it never was. The filer keeps info: UploadFile files under its
		/// company and contact.
		/// </summary>
		public DateTime LastSubmitted(EFileInfo info)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			submission = info;
			haveDeadline = false;
			return Service.GetLastEFileSubmission(StandAloneFiler.SubmitterWizardState.WebKey, info);
		}

		/// <summary>Sends the file to the agency (test file when sendTest); sets EFileID.</summary>
		public abstract void UploadFile(string path, bool sendTest);

		/// <summary>The status of a submission; errors gets the agency's error text ("" when none).</summary>
		public virtual string GetStatus(string efileId, DateTime repDate, out string errors)
		{
			if (string.IsNullOrEmpty(efileId))
			{
				throw new ArgumentException("No " + IdName + " to look up.", "efileId");
			}
			string status = Service.GetSubStatus(StandAloneFiler.SubmitterWizardState.WebKey, efileId, out errors);
			errors = errors ?? string.Empty;
			return status;
		}

		/// <summary>What the submission's id is called (GetStatus).</summary>
		protected virtual string IdName
		{
			get { return "e-file id"; }
		}

		/// <summary>Records the submission (with copies of the return and its input) in the maker's database.</summary>
		public void LogSubmission(EFileInfo info, string companyName)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			if (info.EFileID == null)
			{
				info.EFileID = efileId;
			}
			Stage("Recording the submission with " + GeneralProperties.GlobalThemeInfo.CompanyName + "...");
			Service.StoreEFileSubmission3(StandAloneFiler.SubmitterWizardState.WebKey, info, companyName);
			submission = info;
			Progress(100);
		}

		// ---- For the filers ------------------------------------------------------------------

		protected DateTime RepDate
		{
			get { return repDate; }
		}

		protected GSService Service
		{
			get
			{
				if (service == null)
				{
					service = new GSService();
				}
				return service;
			}
		}

		/// <summary>What LastSubmitted was given, or null.</summary>
		protected EFileInfo Submission
		{
			get { return submission; }
		}

		/// <summary>The tax type this filer files when it has not been told (LastSubmitted).</summary>
		protected abstract string DefaultTaxType { get; }

		/// <summary>The subtype this filer files when it has not been told (LastSubmitted).</summary>
		protected virtual string DefaultSubType
		{
			get { return string.Empty; }
		}

		/// <summary>The jurisdiction the deadline is asked for.</summary>
		protected virtual string Jurisdiction
		{
			get { return "US"; }
		}

		protected string TaxType
		{
			get { return submission != null && !string.IsNullOrEmpty(submission.TaxType) ? submission.TaxType : DefaultTaxType; }
		}

		protected string SubType
		{
			get { return submission != null && submission.SubType != null ? submission.SubType : DefaultSubType; }
		}

		protected void SetEFileID(string id)
		{
			efileId = id;
		}

		/// <summary>
		/// Uploads the file through the maker's GSService (UploadSubmission, zlib-compressed like
		/// every other caller of it sends it), under the company and contact LastSubmitted was given.
		/// </summary>
		protected void UploadThroughService(string path, bool sendTest, string agency)
		{
			Stage("Reading " + Path.GetFileName(path) + "...");
			if (!File.Exists(path))
			{
				throw new FileNotFoundException("The file to submit does not exist.", path);
			}
			if (new FileInfo(path).Length == 0)
			{
				throw new Exception("The file to submit, " + path + ", is empty.");
			}
			byte[] file = Crypto.CompressFileToBytes(path);
			Progress(100);

			Stage("Sending the file to " + GeneralProperties.GlobalThemeInfo.CompanyName + " for the " + agency + "...");
			EFileInfo info = submission ?? new EFileInfo();
			string error;
			string id = Service.UploadSubmission(StandAloneFiler.SubmitterWizardState.WebKey, sendTest,
				info.CompanyID, info.CompanyName, repDate, TaxType, (SubType + " NEWAUTO").Trim(),
				info.ContactName, info.ContactEmail, info.ContactPhone, file,
				GeneralProperties.GlobalThemeInfo.CompanyName, GeneralProperties.GlobalThemeInfo.SupportName, out error);
			if (string.IsNullOrEmpty(id))
			{
				throw new Exception(string.IsNullOrEmpty(error) ? "The e-file service did not accept the file." : error);
			}
			SetEFileID(id);
			Progress(100);
			Stage("The file was received (e-file id " + id + ").");
			Progress(100);
			Logger.WriteToLog("Uploaded " + path + " for the " + agency + " as " + id + (sendTest ? " (test)" : ""));
		}

		/// <summary>A confirmation number on an agency's page ("Confirmation Number: X", "Confirmation #X", ...), or null.</summary>
		protected static string FindConfirmation(string pageText)
		{
			if (string.IsNullOrEmpty(pageText))
			{
				return null;
			}
			string text = Regex.Replace(pageText, "<[^>]*>", " ");
			Match m = Regex.Match(text, @"Confirmation\s*(?:Number|No\.?|#|ID|Code)?\s*(?:is)?\s*[:#]?\s*([A-Za-z0-9][A-Za-z0-9\-]*[0-9][A-Za-z0-9\-]*)", RegexOptions.IgnoreCase);
			return m.Success ? m.Groups[1].Value : null;
		}

		/// <summary>Starts the next stage: the label shows text, the total bar steps on, the current bar restarts.</summary>
		protected void Stage(string text)
		{
			OnControl(label, delegate { label.Text = text; label.Refresh(); });
			OnControl(total, delegate
			{
				if (total.Value < total.Maximum)
				{
					total.Value = Math.Max(total.Minimum, total.Value + 1);
				}
				total.Refresh();
			});
			Progress(0);
		}

		/// <summary>How far the current stage is, in percent.</summary>
		protected void Progress(int percent)
		{
			OnControl(current, delegate
			{
				int range = current.Maximum - current.Minimum;
				current.Value = current.Minimum + range * Math.Max(0, Math.Min(100, percent)) / 100;
				current.Refresh();
			});
		}

		private static void OnControl(Control control, MethodInvoker action)
		{
			if (control == null)
			{
				return;
			}
			if (control.IsHandleCreated && control.InvokeRequired)
			{
				control.Invoke(action);
			}
			else
			{
				action();
			}
		}
	}
}
