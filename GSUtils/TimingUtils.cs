using System;

namespace Syvetix.GSUtils
{
  /// <summary>
  /// Times a long task for its "time remaining" text: StartTiming when the task begins, then GetETAText with
  /// how far it has got. One task at a time.
  /// </summary>
  public class TimingUtils
  {
    private static DateTime started = DateTime.Now;

    public static void StartTiming()
    {
      started = DateTime.Now;
    }

    /// <summary>
    /// The time the rest of the task should take at the pace so far (value done of max since StartTiming).
    /// </summary>
    public static string GetETAText(int value, int max)
    {
      return GetETAText(value, max, (DateTime.Now - started).TotalSeconds);
    }

    /// <summary>
    /// "Approximately m:ss remaining." for the rest of max when value of it took elapsedSeconds;
    /// "Estimating time remaining..." before any progress, "" once done.
    /// </summary>
    public static string GetETAText(int value, int max, double elapsedSeconds)
    {
      if (value >= max) {
        return "";
      }
      if (value <= 0 || elapsedSeconds <= 0) {
        return "Estimating time remaining...";
      }
      int seconds = (int)Math.Ceiling(elapsedSeconds * (max - value) / value);
      return "Approximately " + seconds / 60 + ":" + (seconds % 60).ToString("00") + " remaining.";
    }
  }
}
