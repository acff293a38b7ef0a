using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Syvetix.GSUtils
{
  public class WebUtils
  {
    /// <summary>
    /// Opens the page in the user's web browser. When no browser opens it, the user is told its address.
    /// </summary>
    public static void ShowWebPopup(string url, string title)
    {
      try {
        Process.Start(url);
      } catch (Exception ex) {
        Logger.WriteToLog(ex, "Could not open the page " + url);
        MessageBox.Show("The page could not be opened in a web browser.  You can find it at " + url, title,
          MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }
  }
}
