/*
 * Static helpers that map employee types, rates and spans between codes and labels, decode and
 * check registration keys, export grids and cache settings. Update eligibility strips dashes,
 * decodes the key through KeyDecrypt and ProPTOPlainKeyValid, and, once the encoded expiry has
 * passed, asks the web service for a newer key. A differing newer key is written back to the
 * registry. Grid export writes a tab-separated file into the folder of the given path after
 * checking that the requested name stays inside it. Settings are read once per name from the
 * ptosettings table and kept in a static Hashtable for the life of the process.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Collections;
using System.Web.UI.WebControls;
using ProPTOUtils.com.syvetix.www;

namespace Syvetix.ProPTO
{
	public class Utils
	{
		/// <summary>
		/// Per-name cache filled lazily by GetPTOSetting; nothing shown ever clears it, so a cached
		/// value stays until the process restarts.
		/// </summary>
		private static Hashtable PTOSettings;
		private static readonly object PTOSettingsLock = new object();
		public static string GetEmpTypeName(int i)
		{
			// Codes 1 to 6 map to labels; any other value, including 0 or a negative, gives
			// "Unknown".
			switch(i)
			{
				case 1: //EmpTypes.FT_REGULAR:
					return "Full Time Regular";
				case 2: //EmpTypes.FT_TEMP:
					return "Full Time Temp";
				case 3: //EmpTypes.PT_REGULAR:
					return "Part Time Regular";
				case 4: //EmpTypes.PT_TEMP:
					return "Part Time Temp";
				case 5: // EmpTypes.INTERN:
					return "Intern";
				case 6: //EmpTypes.OTHER:
					return "Other";
				default:
					return "Unknown";
			}
		}

		public static string GetDBCasedType(string type)
		{
			// Only c1, c2 and c3 are stored lower case (for example "C2" becomes "c2"); every
			// other type is upper-cased, so "hpy" becomes "HPY".
			if(String.Compare(type,"c1",true) == 0
				|| String.Compare(type,"c2",true) == 0
				|| String.Compare(type,"c3",true) == 0)
				return(type.ToLower());
			else
				return(type.ToUpper());
		}

		public static bool ProPTOEligibleForUpdates(string reg, out string uperror)
		{
			uperror=null;
			if(reg==null || reg==String.Empty)
			{
				uperror = "Pro PTO components have not been correctly installed. Please re-install.";
				return(false);
			}

			reg = reg.Replace("-","");

			bool eligible=true;

			// After dashes are removed a key must be exactly 15 symbols: one rotation symbol, one
			// salt, twelve data symbols and one check symbol.
			if(reg.Length!=15)
				eligible=false;
			else
			{
				try
				{
					DateTime expires;
					string compid;
					int maxemps;

					//does the product key include a valid updates expiration date?
					if(!ProPTOEncryptKeyValid(reg,out compid,out expires,out maxemps))
						eligible=false;
					else
					{
						if(expires<DateTime.Now)//expired?
						{
							//see if there is an updated regkey...
							string newkey=ProPTOGetUpdatedRegKey(reg,compid);
							// The new key is decoded only when it is non-blank and differs from
							// the current key, ignoring case and dashes. Otherwise expires still
							// holds the old, past date, and the check below reports the key as
							// expired.
							if(newkey!=null && newkey.Trim()!=String.Empty
								&& reg.Replace("-","").ToUpper()!=newkey.Replace("-","").ToUpper())
							{
								// A successful decode overwrites compid, expires and maxemps with
								// the new key's values.
								if(!ProPTOEncryptKeyValid(newkey,out compid,out expires,out maxemps))
									throw(new Exception("Invalid Key"));
							}
							if(expires<DateTime.Now)
							{
								uperror = "Updates are available, but your registration key has expired.";
								return(false);
							}
						}
					}
				}
				catch(Exception x)
				{
					// Any failure while decoding or contacting the service is treated as an
					// invalid key and does not propagate.
					x.ToString();
					eligible=false;
				}
			}

			if(!eligible)
			{
				uperror = "Updates are available, but your registration key is invalid.";
				return(false);
			}

			return(true);
		}

		private static string ProPTOGetUpdatedRegKey(string oldkey, string compid)
		{
			// regkey starts as oldkey, so if the service call throws, the caller gets the old key
			// back and treats it as no update.
			DateTime expires=DateTime.MinValue;
			string regkey=oldkey;
			int maxemps;
			try
			{
				com.syvetix.www.WebServices s = new com.syvetix.www.WebServices();
				regkey=s.GetUpdatedRegKey("ProPTOEncryptKey",int.Parse(compid));
				// A key returned by the service that fails to decode gives null, and the registry
				// is left untouched.
				if(!ProPTOEncryptKeyValid(regkey,out compid,out expires,out maxemps))
					return(null);
				if(regkey!=oldkey)//if there's an update, update registration key in registry.
				{
					try
					{
						Microsoft.Win32.RegistryKey myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Syvetix\\Professional PTO", true);
						// The registry write only persists the new key; failures here are
						// swallowed and the new key is still returned.
						myKey.SetValue("RegKey", regkey);
						myKey.Close();
					}
					catch(Exception x)
					{
						x.ToString();
					}
				}
			}
			catch(Exception x)
			{
				x.ToString();
			}
			return(regkey);
		}

		/// <summary>
		/// The 32 symbols give each key character a value from 0 to 31, which matches the
		/// rnd.Next(32) mask and the mod 32 check digit.
		/// </summary>
		public static char[] alphabet={'A','B','C','D','E','F','G','H','J','K','L','M','N','P','Q','R','S','T','U','V','W','X','Y','Z','2','3','4','5','6','7','8','9'};
		private static string KeyDecrypt(string enc)
		{
			enc = enc.Replace("-","");
			string plain = "";
			char ch1=enc[0];
			// The first symbol's value is the rotation count. Taken modulo the remaining length,
			// it moves that many trailing symbols back to the front.
			int pad = LetterToNum(ch1);
			enc=enc.Substring(1);
			pad = (pad % enc.Length);
			enc = enc.Substring(enc.Length-pad) + enc ;
			enc = enc.Substring(0,enc.Length - pad);
			// After the rotation, the first symbol seeds Random, so decoding reproduces the same
			// mask sequence only for that seed.
			int salt = LetterToNum(enc[0]);

			Random rnd = new Random(salt);

			int plainsum = 0;
			int encsum = 0;
			int lastval = salt;
			for(int i=0;i<enc.Length-2;i++)
			{
				char ch = enc[i+1];
				int val = LetterToNum(ch);
				encsum += val;
				int r = rnd.Next(32);
				int u = val ^ r;
				// Each digit is the masked value minus the previous decoded digit (or the salt at
				// first) and the loop index. With 12 data symbols this yields the 12-digit plain
				// key.
				int d = u-lastval-i;
				plain = plain + d.ToString();
				plainsum += d;
				lastval = d;
			}
			// The last symbol must equal the sum of the data symbols' values mod 32; for example,
			// values summing to 70 need a check symbol worth 6.
			int chk = LetterToNum(enc[enc.Length-1]);
			if((encsum % 32) != chk)
				throw(new Exception("Check Digit Mismatch"));
			return(plain);
		}
		private static int LetterToNum(char letter)
		{
			for(int i=0;i<alphabet.Length;i++)
			{
				if(alphabet[i]==letter) 
					return(i);
			}
			return(-1);
		}
		private static char NumToLetter(int num)
		{
			return(alphabet[num]);
		}
		public static bool ProPTOEncryptKeyValid(string regkey, out string compid, out DateTime expires, out int maxemps)
		{
			compid=null;
			expires=DateTime.MinValue;
			maxemps=0;
			try
			{
				if(regkey==null || regkey.Trim()==String.Empty) return(false);
				string decrypted = KeyDecrypt(regkey);
				if(decrypted==null)	return(false);
		
				return(ProPTOPlainKeyValid(decrypted, out compid,out expires, out maxemps));
			}
			catch(Exception x)
			{
				x.ToString();
				return(false);
			}
		}
		private static bool ProPTOPlainKeyValid(string plain, out string compid, out DateTime expires, out int maxemps)
		{
			compid=null;
			expires=DateTime.MinValue;
			maxemps=0;
			try
			{
				// Plain layout: digits 0-4 are the company id, 5-8 a day count added to the fixed
				// base date, and 9-11 the employee limit in hundreds, so "005" allows 500.
				compid=plain.Substring(0,5);
				int comp=int.Parse(compid);
				int days = int.Parse(plain.Substring(5,4));
				expires = new DateTime(2000,1,1).AddDays(days);
				maxemps=int.Parse(plain.Substring(9,3))*100;
			}
			catch(Exception x)
			{
				x.ToString();
				compid=null;
				expires=DateTime.MinValue;
				maxemps=0;
				return(false);
			}
			return(true);
		}

		public static string WriteGridToExcel(string requestedname, string dir, DataGrid grid, string title)
		{
			string filename=requestedname;
			string extension = ".xls";
			EnsureInsideFolder(Path.GetDirectoryName(dir), filename+extension);
			//filename may already be taken by the user.  make sure we have a unique name.
			int t=0;
			// If the file exists it is deleted and reused. If the delete throws, the counter is
			// appended and the loop retries, so names grow cumulatively: "report", "report1",
			// "report12".
			while(++t>0)
			{
				try
				{
					if(!File.Exists(Path.GetDirectoryName(dir)+"\\"+filename+extension))
						break;
					File.Delete(Path.GetDirectoryName(dir)+"\\"+filename+extension);
					break;
				}
				catch{}
				filename+=t.ToString();
			}
			filename+=extension;

			// dir is treated as a file path; only its directory is used, and the output is
			// tab-separated text despite the .xls extension.
			StreamWriter sw = new StreamWriter(Path.GetDirectoryName(dir) +"\\"+filename);
		
			sw.WriteLine(title);
			sw.WriteLine("Date: "+DateTime.Now.ToShortDateString());
			sw.WriteLine();
			sw.WriteLine();

			foreach(DataGridColumn col in grid.Columns)
			{
				if(!col.Visible) continue;
				sw.Write(col.HeaderText.ToUpper());
				sw.Write("\t");
			}
			sw.WriteLine();
			foreach(DataGridItem item in grid.Items)
			{
				for(int i=0;i<item.Cells.Count;i++)
				{
					TableCell tc = item.Cells[i];
					// Body cells are skipped by column index, so cell i must line up with
					// grid.Columns[i] to keep rows aligned with the visible headers.
					if(!grid.Columns[i].Visible) continue;

					sw.Write(tc.Text + "\t");
				}
				sw.WriteLine();
			}
			sw.Close();
			return(filename);
		}

		private static void EnsureInsideFolder(string folder, string name)
		{
			string root = Path.GetFullPath(folder + "\\");
			string full = Path.GetFullPath(folder + "\\" + name);
			// The resolved path must start with the folder and be longer than it, which rejects
			// names such as "..\x" or an empty name.
			if(!full.StartsWith(root, StringComparison.OrdinalIgnoreCase) || full.Length <= root.Length)
				throw(new ArgumentException("Invalid file name: " + name));
		}

		public static string GetRateIdFromText(string text)
		{
			switch (text)
			{
				case "Days/Week":
					return "DPW";
				case "Days/Year":
					return "DPY";
				case "Hours/Day":
					return "HPD";
				case "Hours/Week":
					return "HPW";
				case "Weeks/Year":
					return "WPY";
				case "Hours/Year":
					return "HPY";
				case "Hours/Life":
					return "HPL";
				default:
					// The match is exact and case-sensitive; unknown labels throw instead of
					// returning a code.
					throw (new Exception("Invalid time rate encountered: "+text));
			}
		}

		public static string GetSpanFromText(string text)
		{
			if(text==null) return(null);
			// The match ignores case. Unrecognised spans pass through upper-cased, so "Weekly"
			// becomes "WEEKLY".
			switch(text.ToLower())
			{
				case "month ends":
				case "month end":
					return("MONEND");
				case "monthiversary":
				case "monthiversaries":
					return("MONXPS");
				default:
					return(text.ToUpper());
			}
		}
		public static string GetTextFromSpan(string id)
		{
			if(id==null) return(null);
			switch(id.ToUpper())
			{
				case "MONEND":
					return("Month End");
				case "MONXPS":
					return("Monthiversary");
				default:
					// Reverses GetSpanFromText for stored codes by title-casing the rest, so
					// "WEEKLY" becomes "Weekly".
					return(id.Substring(0,1).ToUpper()+id.Substring(1).ToLower());
			}
		}

		public static int GetMonthsFromFractionalYear(decimal fracYear)
		{
			// Divides by about one twelfth. For example, 0.5 gives 6.0000024, which rounds to 6
			// with a remainder within 0.001, so the result is 6; 0.55 gives 6.6, so the result is
			// -1.
			decimal monthcnt=fracYear/(decimal) 0.0833333;
			int mc = (int) Math.Floor(Math.Round(monthcnt));
			decimal rem = monthcnt - mc;
			//cnt may have accumulated some error...  do rounding:
			if(rem >= (decimal) -0.001 && rem <= (decimal) 0.001) 
				return(mc);
			return(-1);
		}

		public static string GetPTOSetting(string name, SqlConnection conn)
		{
			lock(PTOSettingsLock)
			{
			if(PTOSettings==null) PTOSettings = new Hashtable();

			if(!PTOSettings.ContainsKey(name))
			{
				if(conn==null) return(null);

				try
				{
					SqlCommand cmd1 = new SqlCommand("select val from ptosettings where name = @name", conn);
					cmd1.Parameters.AddWithValue("@name", name);
					object obj = cmd1.ExecuteScalar();
					// A missing row or a NULL value becomes null and is cached, so the database is
					// not queried again for that name.
					string val = obj as string;
					PTOSettings.Add(name,val);
				}
				catch
				{
					// Query failures return null without caching, so the next call retries.
					return(null);
				}
			}
			return((string) PTOSettings[name]);
			}
		}

	}
}
