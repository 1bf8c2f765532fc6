using JalraRo.Core.Base.Common;

namespace JalraRo.BL
{
    /// <summary>
    /// Converts between the short language codes carried in tokens and headers ("de", "it", "en")
    /// and <see cref="UserLanguage"/>.
    /// </summary>
    public static class LanguageUtils
    {
        /// <summary>
        /// "de" and "it" in any case give German and Italian; null, blank or any other code gives
        /// English.
        /// </summary>
        public static UserLanguage ConvertLanguage(string language)
        {
            if (string.IsNullOrWhiteSpace(language))
                return UserLanguage.English;

            switch (language.Trim().ToLower())
            {
                case "de":
                    return UserLanguage.German;
                case "it":
                    return UserLanguage.Italian;
                default:
                    return UserLanguage.English;
            }
        }

        /// <summary>
        /// German gives "de", Italian "it", anything else "en".
        /// </summary>
        public static string ConvertLanguage(UserLanguage language)
        {
            switch (language)
            {
                case UserLanguage.German:
                    return "de";
                case UserLanguage.Italian:
                    return "it";
                default:
                    return "en";
            }
        }
    }
}
