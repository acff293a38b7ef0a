using System.Text;

namespace Syvetix.GSUtils
{
  public class Conversions
  {
    /// <summary>
    /// An enum member's name as words: "ExecutiveOrSeniorManagers" gives "Executive Or Senior Managers".
    /// </summary>
    public static string EnumStringToString(string name)
    {
      StringBuilder words = new StringBuilder();
      for (int i = 0; i < name.Length; i++) {
        if (i > 0 && char.IsUpper(name[i]) && !char.IsUpper(name[i - 1])) {
          words.Append(' ');
        }
        words.Append(name[i]);
      }
      return words.ToString();
    }
  }
}
