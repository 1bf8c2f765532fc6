/*
 * Maps a language code to UserLanguage after trimming. Only lower- or upper-case de, it and en are
 * recognised; mixed case such as "De", null or any other value falls back to English.
 */
using JalraRo.Core.Base.Common;

namespace CYNOVIK.MasterData.BL.Common.Helpers
{
    public static class UserLanguageHelper
    {
        public static UserLanguage ConvertLanguage(string radixLanguageString)
        {
            return radixLanguageString?.Trim() switch
            {
                "de" => UserLanguage.German,
                "DE" => UserLanguage.German,
                "it" => UserLanguage.Italian,
                "IT" => UserLanguage.Italian,
                "en" => UserLanguage.English,
                "EN" => UserLanguage.English,
                _ => UserLanguage.English,
            };
        }
    }
}
