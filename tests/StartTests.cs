/*
 * Start-up tests that invoke the program's non-public static Main by reflection on an STA thread,
 * poll the open forms until one matches, close it through its own thread, and then check the log
 * file. Closing the found form must let Main return, so the thread can be joined within ten
 * seconds before the log is read.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Syvetix.Cosmos;
using Xunit;

namespace FormsLite.Tests
{
  public class StartTests
  {
    // Runs the program's Main on its own UI thread, waits for a form that fits, and closes it.
    private static Form RunMainUntil(string[] args, Func<Form, bool> fits, out Thread ui)
    {
      MethodInfo main = typeof(MainForm).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
      // Main runs on its own thread so that this thread stays free to poll Application.OpenForms,
      // and the single-threaded apartment has to be set before Start.
      ui = new Thread(() => main.Invoke(null, new object[] { args }));
      ui.SetApartmentState(ApartmentState.STA);
      ui.Start();
      // Polls every 100 ms for up to 30 seconds and returns null if no form fits, which
      // Assert.NotNull then reports.
      DateTime until = DateTime.Now.AddSeconds(30);
      while (DateTime.Now < until) {
        Form found = Application.OpenForms.Cast<Form>().FirstOrDefault(fits);
        if (found != null) {
          return found;
        }
        Thread.Sleep(100);
      }
      return null;
    }

    private static string LogPath
    {
      get { return Path.Combine(Application.StartupPath, "FormsLite.log"); }
    }

    [Fact]
    public void StartOpensTheMainWindowAndWritesTheLog()
    {
      Thread ui;
      Form window = RunMainUntil(new string[0], f => f is FormsWindow, out ui);
      Assert.NotNull(window);
      // The form belongs to the UI thread, so its Text is read and Close is called through Invoke.
      Assert.Equal("FormsLite", (string)window.Invoke(new Func<string>(() => window.Text)));
      window.Invoke(new Action(window.Close));
      Assert.True(ui.Join(10000));
      Assert.Contains("Logging started", File.ReadAllText(LogPath));
    }

    [Fact]
    public void AnExceptionInTheWindowsStartShowsTheErrorDialog()
    {
      Thread ui;
      Form dialog = RunMainUntil(new[] { "config", "/no/such/folder" }, f => f.Text == "Unexpected Error", out ui);
      Assert.NotNull(dialog);
      dialog.Invoke(new Action(dialog.Close));
      Assert.True(ui.Join(10000));
      Assert.Contains("DirectoryNotFoundException", File.ReadAllText(LogPath));
    }
  }
}
