using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler.com.syvetix.www2;

namespace Syvetix.InternetFilers
{
	/// <summary>
	/// Uploads a new hire file to a state's website in a browser window: it opens the state's pages
	/// in order (the AutoSubURLs from GSService.GetEFileURLinfo), fills in each page's inputs with the
	/// values LoginInformation collected (keyed by AutoSubURLinput), puts the file in the file input,
	/// presses the page's button, and reads the state's confirmation number from the last page into
	/// EFileID. The state site has no test mode: a test run fills in every page but does not press
	/// the last page's button, and its EFileID is "TEST".
	/// </summary>
	public class NewHireInternetFiler : InternetFiler
	{
		private readonly Hashtable inputs;
		private readonly AutoSubURL[] urls;
		private readonly NHInstructions instructions;

		public NewHireInternetFiler(DateTime repDate, Label label, ProgressBar current, ProgressBar total,
			Hashtable inputs, AutoSubURL[] urls, NHInstructions instructions)
			: base(repDate, label, current, total)
		{
			this.inputs = inputs ?? new Hashtable();
			this.urls = urls;
			this.instructions = instructions;
		}

		public override void UploadFile(string path, bool sendTest)
		{
			if (urls == null || urls.Length == 0)
			{
				throw new InvalidOperationException("The pages of the state's new hire website are not known.");
			}
			InternetExplorer ie = new InternetExplorer();
			try
			{
				for (int i = 0; i < urls.Length; i++)
				{
					AutoSubURL page = urls[i];
					bool last = i == urls.Length - 1;
					if (page == null || string.IsNullOrEmpty(page.URL))
					{
						throw new InvalidOperationException("Page " + (i + 1) + " of the state's new hire website has no address.");
					}

					Stage("Opening " + page.URL + "...");
					ie.Navigate(page.URL);
					Progress(30);

					string button = null;
					string lastField = null;
					ArrayList filled = new ArrayList();
					foreach (AutoSubURLinput input in page.inputs ?? new AutoSubURLinput[0])
					{
						switch ((input.inputType ?? string.Empty).ToUpperInvariant())
						{
							case "BTN":
								button = input.inputName;
								break;
							case "__VIEWSTATE":
							case "SESSION":
								// The page's own hidden value goes with its form.
								break;
							case "FILE":
								FillIn(ie, page, input, delegate { ie.SetFile(input.inputName, FileFor(input, path)); });
								lastField = input.inputName;
								break;
							default:
								FillIn(ie, page, input, delegate { ie.SetField(input.inputName, ValueFor(input)); });
								lastField = input.inputName;
								filled.Add(input.inputName);
								break;
						}
					}
					Progress(60);

					if (last && sendTest)
					{
						Logger.WriteToLog("New hire test run: every page of " + page.URL + " was filled in; the file was not sent.");
						SetEFileID("TEST");
						Progress(100);
						return;
					}
					if (button != null)
					{
						ie.Click(button);
					}
					else if (lastField != null)
					{
						ie.Submit();
					}
					if (!last && filled.Count > 0 && Refused(ie, filled))
					{
						throw new Exception("The state's website did not accept the information on " + page.URL + ": "
							+ Excerpt(ie.Text) + Hint());
					}
					Progress(100);
				}

				string confirmation = FindConfirmation(ie.Text);
				if (confirmation == null)
				{
					throw new Exception("The state's website did not confirm the upload. It answered: " + Excerpt(ie.Text));
				}
				SetEFileID(confirmation);
				Stage("The state received the file (confirmation number " + confirmation + ").");
				Progress(100);
				Logger.WriteToLog("New hire file uploaded to " + urls[urls.Length - 1].URL + ", confirmation " + confirmation);
			}
			finally
			{
				ie.Quit();
			}
		}

		/// <summary>LogSubmission keeps the state's confirmation number as the e-file id.</summary>
		protected override string IdName
		{
			get { return "confirmation number"; }
		}

		protected override string DefaultTaxType
		{
			get { return "NEWHIRE"; }
		}

		protected override string Jurisdiction
		{
			get { return string.Empty; }
		}

		private void FillIn(InternetExplorer ie, AutoSubURL page, AutoSubURLinput input, MethodInvoker fill)
		{
			try
			{
				fill();
			}
			catch (Exception ex)
			{
				throw new Exception("Could not fill in " + input.NiceName + " on " + (ie.LocationURL ?? page.URL) + ": " + ex.Message + Hint(), ex);
			}
		}

		/// <summary>A site that refuses a page (a wrong password, say) shows the same form again.</summary>
		private static bool Refused(InternetExplorer ie, ArrayList filled)
		{
			foreach (string name in filled)
			{
				if (ie.FindField(name) == null)
				{
					return false;
				}
			}
			return true;
		}

		private string Hint()
		{
			return instructions != null && !string.IsNullOrEmpty(instructions.Instr1)
				? "  If you have not registered with the state's website yet, register at " + instructions.Instr1 + "; otherwise check your login information."
				: "  Check your login information.";
		}

		private static string Excerpt(string text)
		{
			string answer = (text ?? string.Empty).Replace("\r\n", " ");
			return answer.Length > 300 ? answer.Substring(0, 300) + "..." : answer;
		}

		/// <summary>The value collected for an input; also found by name and type when the keys are copies.</summary>
		private string ValueFor(AutoSubURLinput input)
		{
			object value = inputs[input];
			if (value == null)
			{
				foreach (DictionaryEntry entry in inputs)
				{
					AutoSubURLinput key = entry.Key as AutoSubURLinput;
					if (key != null && key.inputName == input.inputName && key.inputType == input.inputType)
					{
						value = entry.Value;
						break;
					}
				}
			}
			if (value == null)
			{
				throw new Exception("No value was given for " + input.NiceName + ".");
			}
			return value.ToString();
		}

		/// <summary>The copy of the file LoginInformation made under the name the state expects, else path.</summary>
		private string FileFor(AutoSubURLinput input, string path)
		{
			object copy = inputs[input];
			if (copy is string && File.Exists((string)copy))
			{
				return Path.GetFullPath((string)copy);
			}
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				throw new FileNotFoundException("The new hire file does not exist.", path);
			}
			if (new FileInfo(path).Length == 0)
			{
				throw new Exception("The new hire file " + path + " is empty.");
			}
			return Path.GetFullPath(path);
		}
	}
}
