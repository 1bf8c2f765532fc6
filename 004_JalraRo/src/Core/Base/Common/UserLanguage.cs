namespace JalraRo.Core.Base.Common
{
    /// <summary>
    /// Language of the user; German, Italian and English are the description languages 1, 2 and 3.
    /// </summary>
    public enum UserLanguage
    {
        Undefined = 0,
        German = 1,
        Italian = 2,
        English = 3
    }
}
