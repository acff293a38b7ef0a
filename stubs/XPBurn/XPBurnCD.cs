// Stand-in for outside code: the XPBurn CD burner (over Windows' IMAPI), which can't exist under Mono. The
// folder that the CDRecorderFolder setting names (relative to the program's folder unless rooted) stands for
// the recordable disc: the only recorder listed, and where RecordDisc writes the files it was given.
using System;
using System.Collections;
using System.Configuration;
using System.IO;

namespace XPBurn
{
    public delegate void NotifyCDProgress(int nCompletedSteps, int nTotalSteps);

    public delegate void NotifyCompletionStatus(uint status);

    public class XPBurnCD
    {
        private Hashtable files = new Hashtable();

        public event NotifyCDProgress BlockProgress;
        public event NotifyCompletionStatus BurnComplete;

        public string BurnerDrive { get; set; }

        /// <summary>
        /// The files to write: name on the disc → file to read.
        /// </summary>
        public Hashtable FilesToBrun
        {
            get { return files; }
        }

        public IEnumerable RecorderDrives
        {
            get
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    ConfigurationManager.AppSettings["CDRecorderFolder"] ?? "media/cd");
                Directory.CreateDirectory(folder);
                return new string[] { Path.GetFullPath(folder).TrimEnd('/') + "/" };
            }
        }

        public void AddFile(string filename, string destination)
        {
            files[destination] = Path.GetFullPath(filename);
        }

        /// <summary>
        /// Writes the files to the disc folder (simulate: writes nothing), then reports completion (status 0).
        /// </summary>
        public void RecordDisc(bool simulate, bool ejectAfterBurn)
        {
            int step = 0;
            foreach (DictionaryEntry file in files)
            {
                if (!simulate)
                {
                    File.Copy((string)file.Value, Path.Combine(BurnerDrive, (string)file.Key), true);
                }
                if (BlockProgress != null)
                {
                    BlockProgress(++step, files.Count);
                }
            }
            if (BurnComplete != null)
            {
                BurnComplete(0);
            }
        }
    }
}
