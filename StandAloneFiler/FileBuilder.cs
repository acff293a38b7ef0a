/**
 * This class builds the Diskette or Magnetic Media information.
 */
namespace Syvetix.StandAloneFiler {
	using System;
	using System.IO;
	using System.Collections;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Xml;
	using Microsoft.Win32;
	
	using Syvetix.GSUtils;
	
	using Syvetix.StandAloneFiler.com.syvetix.www2;
	using Syvetix.EEO;
	
	using SyveTix;


	public class FileBuilder {
		
		private const string RegKey = "YOUR_REGISTRATION_KEY";
		private const string ServiceMagicWord = "YOUR_SERVICE_PASSWORD";
		
		GSService gs = null;
		FilingInfo fi = null;
		InternalDll intdll = null;
		
		//save the callback delegate used for progress feedback.
		FilingInfoDelegate senditback = null;
		
		string companyname;
		string regkey;
		/**
		 * Initialize the FileBulider with information contained in the FilingInfo class.
		 *
		 * @param FilingInfo FilingInfo class instance that describes to parameters for building
		 * the diskette information.
		 */
		public FileBuilder(FilingInfo fi) 
		{
			this.FilingInfo = fi;
			intdll = new InternalDll();
			gs = new GSService();
		}

		public void Build(FilingInfoDelegate callback)
		{
			Logger.WriteToLog("Building " + FilingInfo.SpecGroup.Name);
			if(callback != null) {
				senditback = callback;
			} else {
				senditback = new FilingInfoDelegate(BogusFeedback);
			}
			string tmpdirectory =  GeneralProperties.GSCCorePath + "\\GSData\\Temp";
			if(!Directory.Exists(tmpdirectory)) {
				Directory.CreateDirectory(tmpdirectory);
			}
			Directory.SetCurrentDirectory(tmpdirectory);

			//check validity of arguments
			if((!FilingInfo.FromHistory || !File.Exists(FilingInfo.EditFile)) && !File.Exists(FilingInfo.InputXML)) {
				Logger.WriteToLog("Can not find input XML to build with.  Should have been at " + FilingInfo.InputXML);
				throw new FileNotFoundException("Unable to create an electronic file.  No input file was specified.");
			}
			
			if(this.FilingInfo.TaxType == null || this.FilingInfo.TaxType.Trim() == string.Empty) {
				throw new Exception("Unable to create an electronic file.  No tax type was specified.");
			}

			//check the existance of the output working directory.
			if(!Directory.Exists(FilingInfo.OutputDirectory)) {
				try {
					Logger.WriteToLog("Creating output directory to hold your files: " + FilingInfo.OutputDirectory);
					Directory.CreateDirectory(FilingInfo.OutputDirectory);
				} catch(Exception ie) {
					Logger.WriteToLog("Could not create output directory to store your data files.", ie);
					throw new UserFriendlyException("Unable to create the directory structure necessary to store your data files.", ie);
				}
			}

			//let's add any creators we want.
			ArrayList cs = new ArrayList();
			cs.Add(new _94xCreator());
			cs.Add(new EEOCCreator());
			cs.Add(new EFP94xCreator());
			//let's ask each creator in turn if it wants the job.
			ICreator iac = null;
			foreach(ICreator c in cs) {
				if(c.ClaimResponsibility(FilingInfo)) {
					iac = c;
					break;
				}
			}
			//if no one has claimed, then let's go with our general created.
			if(iac == null) {
				iac = new intDLLCreator();
			}

			//clean up any files in there.
			foreach(string filename in Directory.GetFiles(this.FilingInfo.OutputDirectory)) {
				try {
					if(filename.EndsWith("xml")) continue;
					if(filename.EndsWith("gsf")) continue;
					File.Delete(filename);
				} catch {}
			}

			string outfile;
			//call the creator...
			iac.Build(FilingInfo, senditback, out outfile);
			this.FilingInfo.OutputFileName = outfile;
			
			//grab the messages from the MFR logfile into the serialized FIles Section
			try {
				FilingInfo.ReadLogFile(FilingInfo.OutputDirectory + "log.tmp");
			} catch(Exception ie) {
				Logger.WriteToLog(ie, "Error reading messages file.");
				throw new UserFriendlyException("An error occurred reading the messages found during the creation of your electronic file.");
			}

			//now, create number of errors for the job...
			FilingInfo.ErrorCount = 0;
			if(FilingInfo.Errors != null) {
				foreach(ArrayList al in FilingInfo.Errors.Messages.Values) {
					FilingInfo.ErrorCount += al.Count;
				}
			}

			//with all that done, we should be capable of pulling out the total employees from the totalsfile.
			this.FilingInfo.TotalEmployees = CalculateTotalForPillBox(this.FilingInfo.OutputDirectory + "tot.tmp");

			//create a dump of the FilingInfo class in that directory -- for historical purposes
			try {
				BinaryFormatter bf = new BinaryFormatter();
				using (FileStream fs = new FileStream(this.FilingInfo.OutputDirectory + "fi.dat", FileMode.Create)) {
					bf.Serialize(fs, FilingInfo);
				}
			} catch(Exception ie) {
				Logger.WriteToLog(string.Format("Unable to save history information for: {0}.", FilingInfo.OutputDirectory), ie);
			}

			//only compress the input xml file if that is needed....
			if(FilingInfo.SaveInputXML && File.Exists(FilingInfo.InputXML)) {
				try {
					if(FilingInfo.SaveInputXML) {
						Crypto.Compress(FilingInfo.InputXML, FilingInfo.OutputDirectory + "xml.tmp");
					}
				} catch (Exception ie) {
					Logger.WriteToLog(ie, "Error compressing out.xml file for history mode.");
				}
			}

			//lastly, let's do the voyeur information.
			VoyeurThisSubmission();
		}

		/**
		 * This method calculates the total passed in from the totals file parameter.
		 *
		 * @param totalsfile file that contains the totals for every employee within the 
		 * diskette file.
		 *
		 * @return an int of the total employees within the diskette.
		 */
		private int CalculateTotalForPillBox(string totalsFile) {
			if(!File.Exists(totalsFile)) return 0;

			int total = 0;
			XmlTextReader xr = new XmlTextReader(totalsFile);
			xr.XmlResolver = null;
			bool is94x = (FilingInfo.TaxType.ToUpper() == "94X");
			
			while(xr.Read()) {
				if(xr.NodeType != XmlNodeType.Element) continue;
				string att = xr.GetAttribute("Name");
				string val = xr.GetAttribute("Value");
				if(att == null || val == null || att.Trim() == string.Empty || val.Trim() == string.Empty) continue;
				string attname = getTotalName(att);

				//mag totals.
				int currtotal = 0;
				
				//check for total number of employee keywords in this line...
				//papers say subtotals can come after total lines....
				if(!is94x) {
					if(attname.Trim().ToUpper().IndexOf("TOTAL VENDORS") > -1 || attname.Trim().ToUpper().IndexOf("TOTAL EMPLOYEES") > -1) {
						try {
							currtotal = int.Parse(val.Trim());
						} catch {};
						if(att.Trim().StartsWith("(")) {
							total += currtotal;
						} else {
							total = currtotal;
							break;
						}
					}
				} else {
					if(attname.Trim().ToUpper().IndexOf("TOTAL EMPLOYERS") > -1) {
						try {
							currtotal = int.Parse(val.Trim());
						} catch {};
						total = currtotal;
						break;
					}
				}
			}
			xr.Close();

			return total;
		}

		private void VoyeurThisSubmission() {
			VoyeurInformation vi = null;
			string[] fvs = new string[2];
			
			try {
				vi = new VoyeurInformation();
				vi.Succeeded = (FilingInfo.ErrorCount == 0);
				vi.TotalEmployees = FilingInfo.TotalEmployees;
				vi.FromAdvancedMode = FilingInfo.AdvancedMode;
				vi.Is94x = (FilingInfo.TaxType != null && FilingInfo.TaxType.Trim().ToUpper() == "94X");
				vi.FromGSC = true;
				vi.Online = true;
				vi.ReportingDate = FilingInfo.RepDate;
				vi.SpecID = FilingInfo.SelectedEFileOption.SpecID;
				vi.ActualCompanyName = FilingInfo.ActualCompanyName;
				if(FilingInfo.RegistrationInfo != null) {
					vi.TheirID = FilingInfo.RegistrationInfo.TheirID;
					vi.CompanyName = FilingInfo.RegistrationInfo.CompanyName;
					if(FilingInfo.RegistrationInfo.AccountingPackage != null) {
						vi.AccountingPackageID = FilingInfo.RegistrationInfo.AccountingPackage.ID;
					}
				}
				//fill out version info
				vi.OperatingSystem = Environment.OSVersion.Version.ToString();
				MemoryStatus ms = new MemoryStatus();
				GlobalMemoryStatus(ref ms);
				vi.TotalRAM = ms.totalPhys/1024000;
				vi.FromMerged = (FilingInfo.EditFile != null && File.Exists(FilingInfo.EditFile));
				//find out what .NET version...
				fvs[0] = "";
				RegistryKey rk;
				// Read whats in the following registry pathway and enumerate our the values.
				rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\.NETFramework\Policy");
				if(rk != null) {
					string[] subkeys = rk.GetSubKeyNames();
					foreach (string subkey in subkeys) {
						if (subkey.Length > 0 && subkey[0] == 'v' ) {
							if (fvs[0].CompareTo(subkey) == -1) {
								fvs[0] = subkey;
							}
						}
					}
					rk.Close();
				}
				//now, the machined process info.
				FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
				fvs[1] = fvi.FileMajorPart.ToString() + "." + fvi.FileMinorPart.ToString() + "." + fvi.FileBuildPart.ToString();
			} catch(Exception ie) {
				Logger.WriteToLog(ie, "Error getting information for Federal Configuration.");
			}

			try {
				gs.FederalConfiguration3(ServiceMagicWord, vi, fvs);
			} catch(Exception ie) {
				Logger.WriteToLog(ie, "Unable to store Federal Configuration information.");
			}
		}

		/**
		 * Instead of having the user edit the physical file on disk, we will let the user edit the binary;
		 * then in turn, we recalculate and save back out the binary based on the user edits.
		 * 
		 * @param useEditFile indicates if the input should come from the existing merged file created in advanced mode.
		 *			if this flag is off, then it indicates to create the merged file.
		 *
		 * @return full path of edited file.
		 */
		private string produceFromAdvancedMode(bool useEditFile) {
			string mergedfile = useEditFile?FilingInfo.EditFile:FilingInfo.OutputDirectory + "merged.mgd";
			byte[] mergedbinary;
			if(!useEditFile) {
				//create merged document to edit
				try {
					using (FileStream fs = new FileStream(mergedfile, FileMode.Create)) {
						mergedbinary = ((IMagNet)intdll).ProduceMerged(RegKey, "Example Software, Inc.", FilingInfo.InputXML, FilingInfo.OutputDirectory, FilingInfo.SelectedEFileOption.SpecID, new ProgressDelegate(IntDllFeedback));
						fs.Write(mergedbinary, 0, mergedbinary.Length);
					}
				} catch (Exception oe) {
					Logger.WriteToLog(oe, "Error writing out merged file for advanced mode.");
					throw new Exception("An error occurred creating the necessary temporary files in order to allow you to edit your data.", oe);
				}
			}

			Editor e = null;
			try {
				e = new Editor(mergedfile, FilingInfo.RegistrationInfo.RegistrationKey, FilingInfo.RegistrationInfo.CompanyName, 
					new TotalDelegate(retotalDelegate), Color.LemonChiffon, Color.PowderBlue, Color.FromKnownColor(KnownColor.Control), 
					Color.Black);
				e.ShowDialog();
			} catch(System.Runtime.InteropServices.COMException ce) {
				if(ce.Message.ToUpper().IndexOf("NOT REGISTERED") != -1) {
					try {
						string strPath = GeneralProperties.GSCCorePath;
						if (strPath != null && !strPath.Trim().EndsWith("\\")) {
							strPath = strPath.Trim() + "\\";
						}
						ProcessStartInfo psi = new ProcessStartInfo("regsvr32", "/s msflxgrd.ocx");
						psi.WorkingDirectory = (File.Exists(strPath + "msflxgrd.ocx"))?strPath:
							((File.Exists(Environment.SystemDirectory + "\\msflxgrd.ocx"))?Environment.SystemDirectory:null);
						if(psi.WorkingDirectory == null) {
							throw new Exception("Unable to register the file msflxgrd.ocx.  The file could not be found.");
						}
						using (Process p = Process.Start(psi)) {
							if(p != null) p.WaitForExit();
						}
					} catch(Exception ie) {
						Logger.WriteToLog("Could not manually register OCX.", ie);
						throw ce;
					}
					try {
						e = new Editor(mergedfile, FilingInfo.RegistrationInfo.RegistrationKey, FilingInfo.RegistrationInfo.CompanyName, 
							new TotalDelegate(retotalDelegate), Color.LemonChiffon, Color.PowderBlue, Color.FromKnownColor(KnownColor.Control), 
							Color.Black);
						e.ShowDialog();
					} catch(Exception oe) {
						Logger.WriteToLog(oe, "Error using the Advanced Mode Editor after registering OCX.");
						throw new Exception("An error occurred while using the Advanced Mode Editor.", oe);
					}
				} else {
					Logger.WriteToLog(ce, "Error using the Advanced Mode Editor.");
					throw new Exception("An error occurred while using the Advanced Mode Editor.", ce);
				}
			} catch(Exception oe) {
				Logger.WriteToLog(oe, "Error using the Advanced Mode Editor.");
				throw new Exception("An error occurred while using the Advanced Mode Editor.", oe);
			}

			//take end results and restate out a binary file... same way they were coming in; so the later edits will work properly.
			try {
				try {
					Utils.Decrypt64(mergedfile, RegKey, mergedfile + ".retotal");
				} catch(Exception oe) {
					Logger.WriteToLog(oe, "Trouble decrypting advanced mode file.");
					throw;
				}
				retotalDelegate(mergedfile + ".retotal", "Example Software, Inc.", RegKey);
				byte[] ciphertext = Crypto.Encrypt64(mergedfile + ".retotal", RegKey);
				return ((IMagNet)intdll).Extract(ciphertext, FilingInfo.RegistrationInfo.CompanyName, RegKey, FilingInfo.OutputDirectory, "log.tmp", new ProgressDelegate(IntDllFeedback));
			} catch(Exception oe) {
				Logger.WriteToLog(oe, "Error re-totaling data from Advanced Mode.");
				throw new Exception("An error occurred re-totaling edits made using the Advanced Mode Editor.", oe);
			}
		}
		
		/**
		 * This callback method takes the location of the edited files and saves the refactored merged
		 * file back out accoutning for users edits.
		 *
		 * @param filename file that contains the data merged from the xml file.
		 */
		private void retotalDelegate(string filename, string company, string regkey) {
			byte[] mergedData = null;
			try {
				using (FileStream fs = new FileStream(filename, FileMode.Open)) {
					mergedData = new byte[fs.Length];
					fs.Read(mergedData, 0, (int)fs.Length);
				}
			} catch(Exception oe) {
				Logger.WriteToLog(oe, "Error reading merged file from Advanced Mode.");
				throw new Exception("An error occurred reading the temporary files necessary to allow you to edit your data.", oe);
			}
			
			try {
				mergedData = ((IMagNet)intdll).ReTotal(mergedData, FilingInfo.RegistrationInfo.CompanyName, RegKey, FilingInfo.OutputDirectory);
			} catch(Exception ie) {
				Logger.WriteToLog("Advanced mode had a error retotalling; going to try with other company info.", ie);
				try {
					mergedData = ((IMagNet)intdll).ReTotal(mergedData, company, regkey, FilingInfo.OutputDirectory);
				} catch(Exception oe) {
					Logger.WriteToLog(oe, "Error re-totaling data from Advanced Mode.");
					throw new Exception("An error occurred re-totaling edits made using the Advanced Mode Editor.", ie);
				}
			}
			
			try {
				using (FileStream fs = new FileStream(filename, FileMode.Create)) {
					fs.Write(mergedData, 0, mergedData.Length);
				}
			} catch(Exception oe) {
				Logger.WriteToLog(oe, "Error saving updated merged file from the Advanced Mode Editor.");
				throw new Exception("An error occurred saving the current user edits to disk.", oe);
			}
		}
		
		/**
		 * This method goes through the transmittal form html file that should be in the directory and reads the file contents
		 * line by line, collecting the name, description and links of each transmittal form.
		 * @param fi FilingInfo to fill transmittal forms into
		 */
		public static void FillTransmittalInfos(FilingInfo fi) {
			string transmittalFile = Path.GetDirectoryName(fi.OutputFileName) + "\\transmittal.html";
			fi.TransmittalFormInfos = new ArrayList();
			if(File.Exists(transmittalFile)) {
				using (StreamReader sr = new StreamReader(transmittalFile)) {
					string line = null;
					TransmittalFormInfo tfi = null;
					while ((line = sr.ReadLine()) != null) {
						line = line.Trim();
						if(line.Trim().StartsWith("<i><u>")) {
							if(tfi != null) {
								fi.TransmittalFormInfos.Add(tfi);
								tfi = null;
							}
							tfi = new TransmittalFormInfo();
							tfi.Name = line.Replace("<i>", "").Replace("<u>", "").Replace("</i>", "").Replace("</u>", "").Replace("<br>", "");
						}
						
						if(tfi != null && tfi.Description == null && line.Trim().StartsWith("<br>")) {
							tfi.Description = line.Replace("<br>", "");
						}
						
						if(tfi != null && line.ToLower().IndexOf("<a href") != -1) {
							string firstquote = string.Empty;
							string secondquote = string.Empty;
							int begquote = line.IndexOf("\"");
							int secondbegquote = (begquote < 0 || begquote == line.Length)?0:
								line.IndexOf("\"", begquote+1) - 1 - begquote;
							int beghref = line.IndexOf(">");
							int secondbeghref = (beghref < 0 || beghref == line.Length) ? 0 :
								line.IndexOf("<", beghref + 1) - 1 - beghref;
							if(beghref == -1) {
								firstquote = line.Substring(begquote + 1, secondbegquote);
								secondquote = firstquote;
							} else {
								firstquote = line.Substring(begquote + 1, secondbegquote).Trim();
								secondquote = line.Substring(beghref + 1, secondbeghref).Trim();
							}
							
							if(tfi.Link == string.Empty) {
								tfi.Link = firstquote;
								tfi.LinkName = secondquote;
							} else {
								tfi.Link = tfi.Link + "~" + firstquote;
								tfi.LinkName = tfi.LinkName + "~" + secondquote;
							}
						}
						
						if(line.IndexOf("<h3>Transmittal Information") != -1) break;
					}
					if(tfi != null) {
						fi.TransmittalFormInfos.Add(tfi);
					}
				}
			}
		}
		
		public static void FillMediaLabel(FilingInfo fi) {
			fi.MediaLabelPath = Path.GetDirectoryName(fi.OutputFileName) + "\\label.tmp";
			Logger.WriteToLog("OutputFileName:" + fi.OutputFileName);
		}

		private void IntDllFeedback(string phase, long ticks, long total) {
			if(senditback == null) return;
			switch(phase) {
				case "Initializing":
					senditback((int)(ticks * 4 / total), 100);
					break;
				case "Downloading":
					senditback((int)(4 + ticks * 6 / total), 100);
					break;
				case "Merging Data":
					senditback((int)(10 + ticks * 30 / total), 100);
					break;
				case "Performing Calculations on Data":
					senditback((int)(40 + ticks * 25 / total), 100);
					break;
				case "Extracting Data":
					senditback((int)(65 + ticks * 30 / total), 100);
					break;
				case "Cleaning Up":
					senditback((int)(95 + ticks * 5 / total), 100);
					break;
			}
		}

		private void BogusFeedback(int ticks, int total) {}
		
		private string getTotalName(string text) {
			if(text == null || text.Trim() == string.Empty) return null;
			System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(text.Trim(), @"^\(.*?\)\s*?(?<var>.*?)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			if(m.Success) {
				return m.Groups["var"].Value.Trim();
			} else return text.Trim();
		}
		
		/**
		 * Pops up "Global Memory Status" C++ API within kernel32.dll... 
		 * in order to capture the total ram available on the system.
		 */
		[DllImport("kernel32.dll")]
		private static extern void GlobalMemoryStatus(ref MemoryStatus status);

		public delegate void FilingInfoDelegate(int ticks, int total);
		
		
		#region Accessors
		
		public string CompanyName {
			get{return this.companyname;}
			set{this.companyname = value;}
		}
		
		public string RegistrationKey {
			get{return this.regkey;}
			set{this.regkey = value;}
		}
		
		public FilingInfo FilingInfo {
			get{return fi;}
			set{fi = value;}
		}
		
		#endregion
	}
}
