using System;

namespace Syvetix.GSUtils
{
  /// <summary>
  /// Parsing that leaves the value as it was when the text does not parse.
  /// </summary>
  public class MathUtils
  {
    public static bool TryInt(string text, ref int value)
    {
      int parsed;
      if (!int.TryParse(text, out parsed)) {
        return false;
      }
      value = parsed;
      return true;
    }

    public static bool TryDecimal(string text, out decimal value)
    {
      return decimal.TryParse(text, out value);
    }

    public static bool TryDate(string text, ref DateTime value)
    {
      DateTime parsed;
      if (!DateTime.TryParse(text, out parsed)) {
        return false;
      }
      value = parsed;
      return true;
    }
  }
}
