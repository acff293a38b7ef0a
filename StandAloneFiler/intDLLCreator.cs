/*
 * Builds electronic filings for every tax type except 94x through the InternalDll component,
 * either straight from the input XML or through the desktop advanced-mode Editor. In advanced mode
 * a merged file is produced, or an earlier edit file reused. It is then edited, decrypted if it
 * does not start with '<', re-totaled and extracted into the output file. retotalDelegate is
 * handed to the Editor and also called once after it closes. IntDllFeedback maps InternalDll phase
 * progress onto 0–100 for the caller's callback, and Build must come first because it sets the
 * filing and callback fields those methods use.
 */
using System;
using System.Linq;
using Syvetix.GSUtils;
using Syvetix.Forms;
using Syvetix.FileBuilder;
using System.IO;
using System.Windows.Forms;

using System.Drawing;
using System.Diagnostics;
using System.Runtime.InteropServices;
using SyveTix;

namespace Syvetix.StandAloneFiler
{
    public class intDLLCreator : ICreator
    {
        private FilingInfo fiToBuild;
        private FileBuilder.FilingInfoDelegate senditback;
        /// <summary>
        /// Static, so every instance shares one InternalDll, and each new intDLLCreator replaces
        /// it.
        /// </summary>
        private static InternalDll intdll = null;


        //just claim anything not 94x.
        public bool ClaimResponsibility(FilingInfo fiToBuild)
        {
            // Compared after trimming and upper-casing, so ' 94x ' is still refused.
            return fiToBuild.TaxType.Trim().ToUpper() != "94X";
        }
        public intDLLCreator()
        {
            intdll = new SyveTix.InternalDll();
        }


        public void Build(FilingInfo fi, FileBuilder.FilingInfoDelegate callback, out string OutputName)
        {
            // A null callback is replaced by a no-op so IntDllFeedback can always invoke
            // senditback.
            if (callback != null)
                senditback = callback;
            else
                senditback = new FileBuilder.FilingInfoDelegate(BogusFeedback);


            fiToBuild = fi;
            // An earlier edit file is reused only for filings reopened from history, and only when
            // it still exists on disk.
            bool _useEditFile = fiToBuild.FromHistory && File.Exists(fiToBuild.EditFile);
            OutputName = default(string);

            if (fiToBuild.AdvancedMode)
            {
                try
                {
                    Logger.WriteToLog("Attempting to produce file from advanced mode to " + fiToBuild.OutputDirectory);
                    // produceFromAdvancedMode returns a bare file name, so the output directory is
                    // prepended here.
                    OutputName = fiToBuild.OutputDirectory + produceFromAdvancedMode(_useEditFile);
                }
                catch (Exception eee)
                {
                    Logger.WriteToLog(eee, "Error running Advanced Mode.");
                    throw new UserFriendlyException("An error occurred building your electronic file from Advanced Mode.", eee);
                }
            }
            else
            {
                try
                {
                    Logger.WriteToLog("Attempting to have intdll build normal file to " + fiToBuild.OutputDirectory);
                    // The normal path always uses the first EFileOptions entry, while advanced
                    // mode uses SelectedEFileOption. ProduceMM's result is prefixed with the
                    // output directory before being stored in OutputFile.
                    fiToBuild.OutputFile = fiToBuild.OutputDirectory + intdll.ProduceMM("PRODUCE_MM_KEY_PLACEHOLDER", "FormsLite", fiToBuild.InputXML, fiToBuild.EFileOptions[0].SpecID, fiToBuild.OutputDirectory, "log.tmp", null);

                    OutputName = fiToBuild.OutputFileName;
                }
                catch (Exception eee)
                {
                    Logger.WriteToLog(eee, "Error building magnetic media file for specid #" + fiToBuild.EFileOptions[0].SpecID + ".");
                    throw new UserFriendlyException("An error occurred building your electronic file.", eee);
                }
            }
        }

        /// <summary>
        /// Maps each phase into a fixed band of 0–100: Initializing 0–4, Downloading 4–10, Merging
        /// Data 10–40, calculations 40–65, Extracting Data 65–95, Cleaning Up 95–100. Merging Data
        /// at 50 of 100 ticks reports 10 + 1500/100 = 25. Unknown phases report nothing, and a
        /// total of 0 throws on the division.
        /// </summary>
        private void IntDllFeedback(string phase, long ticks, long total)
        {
            switch (phase)
            {
                case "Initializing":
                    senditback.Invoke((int)((ticks * 4) / total), 100);
                    break;
                case "Downloading":
                    senditback.Invoke((int)(4 + (ticks * 6) / total), 100);
                    break;
                case "Merging Data":
                    senditback.Invoke((int)(10 + (ticks * 30) / total), 100);
                    break;
                case "Performing Calculations on Data":
                    senditback.Invoke((int)(40 + (ticks * 25) / total), 100);
                    break;
                case "Extracting Data":
                    senditback.Invoke((int)(65 + (ticks * 30) / total), 100);
                    break;
                case "Cleaning Up":
                    senditback.Invoke((int)(95 + (ticks * 5) / total), 100);
                    break;
            }

        }


        /// <summary>
        /// Used when Build gets no callback; progress is discarded.
        /// </summary>
        private void BogusFeedback(int ticks, int total) { }

        private string produceFromAdvancedMode(bool useEditFile)
        {

            // The merged file goes to merged.mgd in the output directory, unless an existing edit
            // file is reused, in which case that file is edited in place.
            string mergedPath = useEditFile ? fiToBuild.EditFile : fiToBuild.OutputDirectory + "merged.mgd";

            if (!useEditFile)
            {
                try
                {
                    // FileMode.Create overwrites any earlier merged.mgd.
                    using (FileStream fs = new FileStream(mergedPath, FileMode.Create))
                    {
                        byte[] bytes = intdll.ProduceMerged("REGISTRATION_KEY_PLACEHOLDER", "Sample Vendor Corp.", fiToBuild.InputXML, fiToBuild.OutputDirectory, fiToBuild.SelectedEFileOption.SpecID, new ProgressDelegate(IntDllFeedback));
                        fs.Write(bytes, 0, bytes.Length);

                    }
                }
                catch (Exception eee)
                {
                    Logger.WriteToLog(eee, "Error writing out merged file for advanced mode.");
                    throw new Exception("An error occurred creating the necessary temporary files in order to allow you to edit your data.", eee);
                }
            }

            Editor ed = null;
            try
            {
                // retotalDelegate is handed to the Editor as its TotalDelegate.
                ed = new Editor(mergedPath, fiToBuild.RegistrationInfo.RegistrationKey, fiToBuild.RegistrationInfo.CompanyName, new TotalDelegate(retotalDelegate), Color.LemonChiffon, Color.PowderBlue, Color.FromKnownColor(KnownColor.Control), Color.Black);
                ed.ShowDialog();
            }
            catch (COMException ce)
            {
                // Only a 'not registered' COM failure gets a recovery attempt: msflxgrd.ocx is
                // registered silently with regsvr32, from the core folder or else the system
                // folder, and the Editor is opened once more. Exceptions thrown inside this
                // handler do not pass through the general catch below.
                if (ce.Message.ToUpper().IndexOf("NOT REGISTERED") != -1)
                {
                    try
                    {
                        string exePath = GeneralProperties.GSCCorePath;

                        // A trailing backslash is added so the file name can be appended; a null
                        // path leaves just the bare file name to check.
                        if (exePath != null && (!exePath.Trim().EndsWith("\\")))
                        {
                            exePath = exePath.Trim() + "\\";
                        }

                        System.Diagnostics.ProcessStartInfo p = new ProcessStartInfo("regsvr32", "/s msflxgrd.ocx");
                        string workingDirectory = (File.Exists(exePath + "msflxgrd.ocx") ? exePath : File.Exists(Environment.SystemDirectory + "\\msflxgrd.ocx") ? Environment.SystemDirectory : null);

                        if (workingDirectory == null)
                        {
                            throw new Exception("Unable to register the file msflxgrd.ocx.  The file could not be found.");
                        }
                        p.WorkingDirectory = workingDirectory;
                        using (Process proc = Process.Start(p))
                        {
                            // Waits for regsvr32 to finish before the Editor is retried.
                            if (proc != null)
                                proc.WaitForExit();
                        }
                    }
                    catch (Exception ee)
                    {
                        Logger.WriteToLog("Could not manually register OCX.", ee);
                        // Any registration failure rethrows the original COM exception rather than
                        // the registration error.
                        throw ce;
                    }

                    try
                    {
                        ed = new Editor(mergedPath, fiToBuild.RegistrationInfo.RegistrationKey, fiToBuild.RegistrationInfo.CompanyName, new TotalDelegate(retotalDelegate), Color.LemonChiffon, Color.PowderBlue, Color.FromKnownColor(KnownColor.Control), Color.Black);
                        ed.ShowDialog();
                    }
                    catch (Exception eee)
                    {
                        Logger.WriteToLog(eee, "Error using the Advanced Mode Editor after registering OCX.");
                        throw new Exception("An error occurred while using the Advanced Mode Editor.", eee);
                    }
                }
                else
                {
                    Logger.WriteToLog(ce, "Error using the Advanced Mode Editor.");
                    throw new Exception("An error occurred while using the Advanced Mode Editor.", ce);
                }
            }
            catch (Exception eee)
            {
                Logger.WriteToLog(eee, "Error using the Advanced Mode Editor.");
                throw new Exception("An error occurred while using the Advanced Mode Editor.", eee);
            }

            try
            {
                byte[] buf = new byte[2];
                using (FileStream fs = new FileStream(mergedPath, FileMode.Open))
                {
                    fs.Read(buf, 0, 2);
                }

                // A first byte of 0x3c ('<') means plain XML; anything else is treated as
                // encrypted and decrypted back into the original path by way of a temporary .enc
                // file.
                if (buf[0] != 0x3c)
                {
                    File.Move(mergedPath, mergedPath + ".enc");
                    try
                    {
                        Utils.Decrypt64(mergedPath + ".enc", "REGISTRATION_KEY_PLACEHOLDER", mergedPath);
                        File.Delete(mergedPath + ".enc");

                    }
                    catch (Exception ee)
                    {
                        // If decryption fails, any partial output is deleted and the .enc file
                        // renamed back, so the undecrypted bytes go on to re-totaling unchanged.
                        Logger.WriteToLog(ee, "Trouble decrypting advanced mode file.");
                        if (File.Exists(mergedPath))
                            File.Delete(mergedPath);
                        File.Move(mergedPath + ".enc", mergedPath);
                    }
                }

                // Re-totaled once more after the Editor closes, so the extract works from current
                // totals.
                retotalDelegate(mergedPath, "Sample Vendor Corp.", "REGISTRATION_KEY_PLACEHOLDER");

                byte[] rts = File.ReadAllBytes(mergedPath);

                // Extract returns the output file name, which Build prefixes with the output
                // directory.
                return intdll.Extract(rts, fiToBuild.RegistrationInfo.CompanyName, "REGISTRATION_KEY_PLACEHOLDER", fiToBuild.OutputDirectory, "log.tmp", new ProgressDelegate(IntDllFeedback));

            }
            catch (Exception eee)
            {
                Logger.WriteToLog(eee, "Error re-totaling data from Advanced Mode.");
                throw new Exception("An error occurred re-totaling edits made using the Advanced Mode Editor.", eee);
            }




        }
        /// <summary>
        /// Reads the whole file, re-totals it through InternalDll and writes the result back over
        /// the same file. The first attempt uses the registered company name; on failure it retries
        /// with the company and key passed in, and if that also fails the thrown exception wraps
        /// the first error.
        /// </summary>
        private void retotalDelegate(string filename, string company, string regkey)
        {
            byte[] bytes = null;
            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open))
                {
                    bytes = new byte[fs.Length];
                    fs.Read(bytes, 0, (int)fs.Length);
                }
            }
            catch (Exception eee)
            {
                Logger.WriteToLog(eee, "Error reading merged file from Advanced Mode.");
                throw new Exception("An error occurred reading the temporary files necessary to allow you to edit your data.", eee);
            }

            try
            {
                bytes = intdll.ReTotal(bytes, fiToBuild.RegistrationInfo.CompanyName, "REGISTRATION_KEY_PLACEHOLDER", fiToBuild.OutputDirectory);
            }
            catch (Exception eee)
            {
                Logger.WriteToLog("Advanced mode had a error retotalling; going to try with other company info.", eee);
                try
                {
                    bytes = intdll.ReTotal(bytes, company, regkey, fiToBuild.OutputDirectory);
                }
                catch (Exception e2)
                {
                    Logger.WriteToLog(e2, "Error re-totaling data from Advanced Mode.");
                    throw new Exception("An error occurred re-totaling edits made using the Advanced Mode Editor.", eee);
                }

            }


            try
            {
                // FileMode.Create truncates, so the file holds only the re-totaled bytes.
                using (FileStream fs = new FileStream(filename, FileMode.Create))
                {
                    fs.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception eee)
            {
                Logger.WriteToLog(eee, "Error saving updated merged file from the Advanced Mode Editor.");
                throw new Exception("An error occurred saving the current user edits to disk.", eee);
            }

        }
    }
}
