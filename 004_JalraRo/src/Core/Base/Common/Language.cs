using System.Globalization;
using JalraRo.BL;
using JalraRo.Core.Base.Common;

namespace JalraRo.Core.BL.Localize
{
    /// <summary>
    /// Current language for localized texts.
    /// </summary>
    public static class Language
    {
        /// <summary>
        /// Sets the UI culture of the current flow ("de", "it" or "en").
        /// </summary>
        public static void SetLanguage(UserLanguage language)
        {
            CultureInfo.CurrentUICulture = new CultureInfo(LanguageUtils.ConvertLanguage(language));
        }
    }
}
