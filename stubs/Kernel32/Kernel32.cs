// Stand-in for outside code: kernel32's drive look-ups, for saving an e-file to removable media under Mono,
// where there are no drive letters. The folder that the RemovableDriveFolder setting names (relative to the
// program's folder unless rooted) stands for the removable drive: it is listed with the system's drives and
// is the one reported removable.
using System;
using System.Configuration;
using System.IO;

namespace Syvetix.Diskette
{
	public static class Kernel32
	{
		private const long DRIVE_REMOVABLE = 2;
		private const long DRIVE_FIXED = 3;

		public static string RemovableDrive
		{
			get
			{
				string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
					ConfigurationManager.AppSettings["RemovableDriveFolder"] ?? "media/removable");
				Directory.CreateDirectory(folder);
				return Path.GetFullPath(folder).TrimEnd('/') + "/";
			}
		}

		public static string[] GetLogicalDrives()
		{
			string[] drives = Directory.GetLogicalDrives();
			Array.Resize(ref drives, drives.Length + 1);
			drives[drives.Length - 1] = RemovableDrive;
			return drives;
		}

		public static long GetDriveType(string drive)
		{
			return drive == RemovableDrive ? DRIVE_REMOVABLE : DRIVE_FIXED;
		}
	}
}
