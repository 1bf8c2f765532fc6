namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

/// <summary>
/// Table names used in the entity configurations.
/// </summary>
public static class DbConstants
{
    public static class TableName
    {
        public const string ARTIKELGRAFIKEN = "ARTIKELGRAFIKEN";
        public const string ARTIKELDEPOTDATEN = "ARTIKELDEPOTDATEN";
    }
}
