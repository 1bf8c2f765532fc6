/*
 * Converts base-36 text to a number and chooses a display text by user language. Both are static
 * and share no state.
 */
using JalraRo.Core.Base.Common;

namespace CYNOVIK.System.BL.Common.Helpers;

public static class CommonHelper
{
  private const string CharList = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

  /// <summary>
  /// Reverses the upper-cased text so each character's position equals its power of 36. For
  /// example, "1z" becomes 'Z','1', giving 35·1 + 1·36 = 71.
  /// </summary>
  public static ulong DecodeFromBase36(string value)
  {
    IEnumerable<char> valueAsChars = value.ToUpper().Reverse();

    ulong result = 0;

    int pos = 0;
    foreach (char c in valueAsChars)
    {
      result += (ulong)CharList.IndexOf(c) * (ulong)Math.Pow(36, pos);
      ++pos;
    }

    return result;
  }
  public static string GetLanguageDescription(UserLanguage? userLanguage, string bezeichnung1, string bezeichnung2, string bezeichnung3)
  {
    string result = null;
    if (userLanguage is UserLanguage.English && !string.IsNullOrWhiteSpace(bezeichnung3))
      result = bezeichnung3;
    if (userLanguage is UserLanguage.Italian && !string.IsNullOrWhiteSpace(bezeichnung2))
      result = bezeichnung2;
    if (userLanguage is UserLanguage.German && !string.IsNullOrWhiteSpace(bezeichnung1))
      result = bezeichnung1;


    // If no language matched or its text was blank, the first non-blank of the three texts wins.
    // When all are blank, the third one is returned as it is, trimmed, possibly null.
    if (string.IsNullOrWhiteSpace(result))
      result = !string.IsNullOrWhiteSpace(bezeichnung1)
             ? bezeichnung1
             : !string.IsNullOrWhiteSpace(bezeichnung2)
               ? bezeichnung2
               : bezeichnung3;
    return result?.Trim();

  }
}
