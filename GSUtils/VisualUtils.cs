/*
 * Shows the user a modal message box with only an OK button, marked with either the error or the
 * information icon.
 */
using System.Windows.Forms;

namespace Syvetix.GSUtils
{
  public class VisualUtils
  {
    public static void ShowError(string message, string caption)
    {
      MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public static void ShowInfo(string message, string caption)
    {
      MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
  }
}
