using System;
using System.IO;
using System.Windows.Forms;

namespace Syvetix{
	public class Common{
		/// <summary>
		/// Returns the quarter (0-3) which corresponds to the date given in parameter.
		/// </summary>
		/// <param name="date">The date the method should use to find out in wich quarter it is.</param>
		/// <returns>The Quarter of the year, 0 being Jan, Feb, Mar, 1 is Apr, May, Jun, etc...</returns>
		public static int QuarterFromDate(DateTime date){
			return (date.Month - 1) / 3;
		}

		/// <summary>
		/// Test if the files exist.
		/// </summary>
		/// <param name="fnames">An array of strings containing all the filenames.</param>
		/// <returns>True if ALL the files exist, false otherwise.</returns>
		public static bool FilesExist(string[] fnames){
			foreach(string s in fnames){
				if(!File.Exists(s)){
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Renames file(s) from filename to filename.old.  If filename.old already exists, its deleted first.
		/// </summary>
		/// <param name="fnames">The names of the files to not leave cluttering around.</param>
		/// <returns>True if ALL the files don't exist anymore, false otherwise.</returns>
		public static bool QuietDelete(string[] fnames){
			bool result = true;
			foreach(string s in fnames){
				try{
					if(File.Exists(s+".old")){
						File.Delete(s+".old");
					}
					File.Move(s,s+".old");
				}catch(Exception e){
					e.ToString();
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// returns the result of StreamObject.ReadLine() and updates the ProgressBar prog to biwise number of lines.
		/// </summary>
		/// <param name="sr">The stream reader you are reading from.</param>
		/// <param name="prog">The progress bar you want to update.</param>
		/// <returns>The result of the line you've just read.</returns>
		public static string ReadUpdate(StreamReader sr, ProgressBar prog){
			string tmpb = sr.ReadLine();
			prog.Value = (int)sr.BaseStream.Position;
			if(prog.Value % 100 == 0) Application.DoEvents();
			return tmpb;
		}

		/// <summary>
		/// Verify if the file exists and create a StreamReader to do its reading
		/// </summary>
		/// <param name="filename">The file you want to open a StreamReader on.</param>
		/// <param name="prog">A prog bar to update with the length of th file, so you'll be able to track your progress.</param>
		/// <returns>A StreamReader containing the values you gave as parameters.</returns>
		public static StreamReader PrepareFile(string filename, ProgressBar prog){
			if(!File.Exists(filename)){
				throw new Exception("Error while importing data from your accounting package (Can not locate file:"+filename+")");
			}

			StreamReader sr = null;
			try {
				sr = new StreamReader(filename);
			}catch(Exception e){
				throw new Exception("Error when opening Darwin data file ("+e.Message+")");
			}
			prog.Maximum = (int)sr.BaseStream.Length;
			return sr;
		}
	}
}
