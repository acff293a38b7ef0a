using System.IO;

namespace Syvetix.GSUtils
{
  public class FileUtils
  {
    /// <summary>
    /// The text with every character that a file or folder name can't hold (on any system) replaced by '_'.
    /// </summary>
    public static string GetFileSafeName(string name)
    {
      if (name == null) {
        return null;
      }
      foreach (char c in Path.GetInvalidFileNameChars()) {
        name = name.Replace(c, '_');
      }
      foreach (char c in new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) {
        name = name.Replace(c, '_');
      }
      return name;
    }
  }
}
