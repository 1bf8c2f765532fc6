namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

/// <summary>
/// Oracle column type names used in the entity configurations.
/// </summary>
public static class DbSettings
{
    public static class COLUMNTYPE
    {
        public const string Char = "Char";
        public const string Varchar2 = "Varchar2";
    }
}
