using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using SyveTix;

namespace Syvetix.GSUtils
{
  /// <summary>
  /// Compression and encryption of files, on the engine's own routines (SyveTix.Utils).
  /// </summary>
  public class Crypto
  {
    public static void Compress(string rawfile, string outfile)
    {
      Utils.Compress(rawfile, outfile);
    }

    public static byte[] CompressFileToBytes(string path)
    {
      return Utils.CompressToBytes(File.ReadAllBytes(path));
    }

    public static byte[] Encrypt64(string fname, string key)
    {
      return Utils.Encrypt64(fname, key);
    }

    /// <summary>
    /// Writes a zip archive at dest holding the file src, encrypted with the password when one is given.
    /// </summary>
    public static void ZipFile(string src, string dest, string password)
    {
      using (ZipOutputStream zip = new ZipOutputStream(File.Create(dest))) {
        zip.Password = password;
        zip.PutNextEntry(new ZipEntry(Path.GetFileName(src)));
        byte[] bytes = File.ReadAllBytes(src);
        zip.Write(bytes, 0, bytes.Length);
        zip.CloseEntry();
      }
    }
  }
}
