using System;
using System.IO;
using System.Windows.Forms;

namespace Syvetix.Cosmos
{
  /// <summary>
  /// The program's main window. configID names a saved configuration, cosmosDirectory the folder the
  /// program works in (its data and temporary files); both are optional.
  /// </summary>
  public class FormsWindow : System.Windows.Forms.Form
  {
    private string configID;
    private string cosmosDirectory;

    public FormsWindow(string configID, string cosmosDirectory)
    {
      this.configID = configID;
      this.cosmosDirectory = cosmosDirectory;
      if (cosmosDirectory != null) {
        Directory.SetCurrentDirectory(cosmosDirectory);
      }
      this.Text = "FormsLite";
      this.ClientSize = new System.Drawing.Size(640, 420);
      this.StartPosition = FormStartPosition.CenterScreen;
    }
  }
}
