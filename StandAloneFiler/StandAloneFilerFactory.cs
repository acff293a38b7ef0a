/*
 * The stand-alone filer's wizard factory: the employee SSN verification (SSNVerify -> SSNGenResults
 * -> SSNDetResults) on a StandAloneFilerWizardState that holds the filings of the main window's list
 * and the registration. SSNDetResults (the detailed report) follows only when the user ordered it on
 * SSNGenResults; otherwise the wizard ends there. StandAloneFilerWizard is the window that runs it.
 *
 * WriteEmpsToExcel writes a list of employees (the verification's failures) the way the rest of the
 * program writes its Excel files, as tab-separated text named .xls, in the folder the filings are
 * written in, and opens it.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.Registration;
using Syvetix.WizardControl;
using Syvetix.WizardControl.WizardFactories;
using Syvetix.WizardPages;
using Syvetix.StandAloneFiler.com.syvetix.www2;

namespace Syvetix.StandAloneFiler
{
	public class StandAloneFilerFactory : DefaultWizardFactory
	{
		/// <summary>The key the wizard's pages send to the maker's web service.</summary>
		public static string FactoryWebKey = StandAloneFilerWizardState.WebKey;

		private StandAloneFilerWizardState ws;

		/// <param name="filings">The filings of the list; the employees verified are those of the first one's payroll data.</param>
		public StandAloneFilerFactory(FilingInfo[] filings, RegistrationInfo ri) : base(new StandAloneFilerWizardState())
		{
			ws = (StandAloneFilerWizardState)GetState();
			ws.FilingInfos.AddRange(filings);
			ws.Current = filings.Length > 0 ? filings[0] : null;
			ws.RegistrationInfo = ri ?? new RegistrationInfo();
		}

		public override WizardPage GetFirst()
		{
			return new SSNVerify();
		}

		/// <param name="id">The Name of the page being left.</param>
		public override WizardPage GetNext(string id)
		{
			switch (id)
			{
				case "SSNVerify":
					return new SSNGenResults();
				case "SSNGenResults":
					if (!ws.willPay)
					{
						return null;
					}
					SSNDetResults details = new SSNDetResults();
					details.DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
					return details;
				default:
					return null;
			}
		}

		/// <summary>
		/// Writes the employees (WSBriefTypicaEmployee) to "title.xls" in the filings' folder: the title, the
		/// description (if any), then a tab-separated table with a header row, and opens it. When no program
		/// opens it, the user is told where it is. Returns the file's path.
		/// </summary>
		public static string WriteEmpsToExcel(ArrayList emps, string title, string description)
		{
			string folder = GeneralProperties.GSCDataDirectory;
			string name = FileUtils.GetFileSafeName(title);
			string file = Path.Combine(folder, name + ".xls");
			// A report left open (and locked) by the spreadsheet program keeps its name; the next gets a number.
			for (int i = 2; i < 50 && IsLocked(file); i++)
			{
				file = Path.Combine(folder, name + " (" + i + ").xls");
			}

			using (StreamWriter sw = new StreamWriter(file, false))
			{
				sw.WriteLine(title);
				if (description != null && description.Length > 0)
				{
					sw.WriteLine(description);
				}
				sw.WriteLine();
				sw.WriteLine("Employee ID\tSSN\tLast Name\tFirst Name\tBirth Date\tGender\tDiscrepancy");
				foreach (WSBriefTypicaEmployee emp in emps)
				{
					sw.WriteLine(string.Join("\t", new string[] {
						emp.EmployeeID, FormatSSN(emp.SSN), emp.LastName, emp.FirstName,
						emp.BirthDate.Year > 1800 ? emp.BirthDate.ToString("MM/dd/yyyy") : "",
						emp.IsMale ? "M" : "F", Discrepancy(emp.errCode) }));
				}
			}
			Logger.WriteToLog("Wrote the report '" + title + "' of " + emps.Count + " employees to " + file);

			try
			{
				Process.Start(file);
			}
			catch (Exception ex)
			{
				Logger.WriteToLog(ex, "Could not open the report " + file);
				VisualUtils.ShowInfo("The report has been saved, but no program on your system could open it.  Please open it with your spreadsheet program: " + file, "Report Saved");
			}
			return file;
		}

		private static bool IsLocked(string file)
		{
			if (!File.Exists(file))
			{
				return false;
			}
			try
			{
				using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
				{
					return false;
				}
			}
			catch (IOException)
			{
				return true;
			}
		}

		/// <summary>123-45-6789 from the SSN's 9 digits; other text as it is.</summary>
		public static string FormatSSN(string ssn)
		{
			if (ssn == null)
			{
				return "";
			}
			string digits = ssn.Replace("-", "").Replace(" ", "");
			if (digits.Length != 9)
			{
				return ssn;
			}
			return digits.Substring(0, 3) + "-" + digits.Substring(3, 2) + "-" + digits.Substring(5);
		}

		/// <summary>What a verification result code means, for the reports.</summary>
		public static string Discrepancy(SSAVerificationResults code)
		{
			switch (code)
			{
				case SSAVerificationResults.NameIncorrect: return "The name does not match SSA's records for this SSN";
				case SSAVerificationResults.SSNInvalid: return "The SSN is not a valid SSN";
				case SSAVerificationResults.UnknownMismatch: return "SSA's records have no match for this name and SSN";
				case SSAVerificationResults.DOBAndGenderIncorrect: return "The birth date and gender do not match SSA's records";
				case SSAVerificationResults.DOBIncorrect: return "The birth date does not match SSA's records";
				case SSAVerificationResults.GenderIncorrect: return "The gender does not match SSA's records";
				default: return code.ToString();
			}
		}
	}
}
