/*
 * Main runs the program: it takes up to two optional command-line arguments, sets up logging to
 * FormsLite.log in the startup folder, and runs a FormsWindow built from them. Any exception from
 * the run is logged and reported to the user before Main returns. MainForm itself is never shown.
 */
using System;
using System.Threading;
using System.IO.IsolatedStorage;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Hashtable = System.Collections.Hashtable;
using Timer = System.Windows.Forms.Timer;

namespace Syvetix.Cosmos
{
  public class MainForm : System.Windows.Forms.Form
  {
    [STAThreadAttribute]
    static void Main(string[] args)
    {
      // Each value stays null when its argument is absent, so running with no arguments passes two
      // nulls to FormsWindow.
      string KnownConfigID = null;
      string KnownCosmosDirectory = null;
      if (args.Length > 0) {
        KnownConfigID = args[0];
      }
      if (args.Length > 1) {
        KnownCosmosDirectory = args[1];
      }
      try {
        Logger.StartLoggingIfNot(Application.StartupPath + "\\FormsLite.log");
        Application.Run(new FormsWindow(KnownConfigID, KnownCosmosDirectory));
      } catch (Exception ex) {
        Logger.WriteToLog(ex, "Application.Run");
        VisualUtils.ShowError("A critical error has occurred in FormsLite.  It must now close.  We apologize for "
                                                                                                    + "any inconvenience this has caused.", "Unexpected Error");
      }
    }

    public MainForm()
    {
    }
  }
}
