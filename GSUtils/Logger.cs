using System;
using System.IO;

namespace Syvetix.GSUtils
{
  /// <summary>
  /// The program's log file: every part writes its messages and errors here once Main has started it.
  /// </summary>
  public class Logger
  {
    private static StreamWriter log;

    public static void StartLoggingIfNot(string path)
    {
      if (log != null) {
        return;
      }
      log = new StreamWriter(path, true);
      log.AutoFlush = true;
      WriteToLog("Logging started.");
    }

    public static void WriteToLog(string message)
    {
      if (log == null) {
        return;
      }
      lock (log) {
        log.WriteLine(DateTime.Now.ToString("s") + "  " + message);
      }
    }

    public static void WriteToLog(Exception ex, string message)
    {
      WriteToLog(message + Environment.NewLine + ex);
    }

    public static void WriteToLog(string message, Exception ex)
    {
      WriteToLog(ex, message);
    }
  }
}
