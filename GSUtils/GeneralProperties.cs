using System.Windows.Forms;

namespace Syvetix.GSUtils
{
  /// <summary>
  /// Where the program and its data live, and the theme (names) it shows.
  /// </summary>
  public class GeneralProperties
  {
    /// <summary>
    /// The names and images of the product as the user sees it. A null image keeps the built-in one.
    /// </summary>
    public class ThemeInfo
    {
      public string CompanyName = "Syvetix Software";
      public string ProductName = "FormsLite";
      public string SupportName = "Syvetix Software technical support";
      public string SupportContact = "Syvetix Software technical support";
      public string ThumbnailLocation;
      public string BackgroundImage;
    }

    public class Branding
    {
    }

    /// <summary>
    /// The program's own folder.
    /// </summary>
    public static string GSCCorePath = Application.StartupPath;

    /// <summary>
    /// The folder the filings are written in.
    /// </summary>
    public static string GSCDataDirectory = Application.StartupPath;

    /// <summary>
    /// The user is one of the maker's own (offers test submissions).
    /// </summary>
    public static bool AtParks;

    public static ThemeInfo GlobalThemeInfo = new ThemeInfo();
  }
}
