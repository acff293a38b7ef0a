using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Syvetix.GSUtils;

namespace Syvetix.InternetFilers
{
	/// <summary>
	/// Files a SUTA return on a state's website by running the state's WebAutomater script (from
	/// GSService.GetSutaAutoSpec, saved by InternetSubmitter) in a browser window, with the values
	/// the user gave for its parameters ("@Name" → value) and "@Filename" set to the file. When the
	/// state's last page shows a confirmation number it becomes EFileID. In a test run the script's
	/// own test values (SetParameter testValue) replace the user's.
	/// </summary>
	public class SUTAInternetFiler : InternetFiler
	{
		private readonly Hashtable parameters;
		private readonly string scriptPath;

		public SUTAInternetFiler(DateTime repDate, Label label, ProgressBar current, ProgressBar total,
			Hashtable parameters, string scriptXmlPath)
			: base(repDate, label, current, total)
		{
			this.parameters = parameters ?? new Hashtable();
			this.scriptPath = scriptXmlPath;
		}

		public override void UploadFile(string path, bool sendTest)
		{
			string script = ScriptFile();
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				throw new FileNotFoundException("The SUTA file does not exist.", path);
			}

			Stage("Reading the state's website instructions...");
			Hashtable vars = new Hashtable();
			foreach (DictionaryEntry entry in parameters)
			{
				vars[entry.Key] = entry.Value;
			}
			if (sendTest)
			{
				foreach (WebAutomater.Parameter p in WebAutomater.GetParameters(script))
				{
					if (!string.IsNullOrEmpty(p.TestValue))
					{
						vars[p.Variable] = p.TestValue;
					}
				}
			}
			vars["@Filename"] = Path.GetFullPath(path);
			Progress(100);

			Stage("Filing on the state's website; please do not use the computer until it is done...");
			InternetExplorer ie = new InternetExplorer();
			WebAutomater automater = WebAutomater.Attach(ie.Browser);
			string page;
			try
			{
				automater.RunXml(script, vars);
				page = automater.GetDocumentHTML();
			}
			finally
			{
				automater.Close();
			}
			Progress(100);

			string confirmation = FindConfirmation(page);
			SetEFileID(confirmation);
			Stage(confirmation == null
				? "The state's website script finished."
				: "The state received the file (confirmation number " + confirmation + ").");
			Progress(100);
			Logger.WriteToLog("SUTA script " + script + " ran for " + path + (confirmation == null ? "; no confirmation number shown." : "; confirmation " + confirmation));
		}

		/// <summary>LogSubmission keeps the state's confirmation number as the e-file id.</summary>
		protected override string IdName
		{
			get { return "confirmation number"; }
		}

		protected override string DefaultTaxType
		{
			get { return "SUTA"; }
		}

		protected override string Jurisdiction
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// The script. SubmitFile joins it to the output folder with a backslash; where that is not a
		/// folder separator the name is read with the system's one.
		/// </summary>
		private string ScriptFile()
		{
			if (string.IsNullOrEmpty(scriptPath))
			{
				throw new InvalidOperationException("No website script was given.");
			}
			if (File.Exists(scriptPath))
			{
				return scriptPath;
			}
			string local = scriptPath.Replace('\\', Path.DirectorySeparatorChar);
			string doubled = new string(Path.DirectorySeparatorChar, 2);
			while (local.Contains(doubled))
			{
				local = local.Replace(doubled, Path.DirectorySeparatorChar.ToString());
			}
			if (File.Exists(local))
			{
				return local;
			}
			throw new FileNotFoundException("The state's website script does not exist.", scriptPath);
		}
	}
}
