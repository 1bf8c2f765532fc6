namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Article type (Artikel.Artikeltyp): an ordinary article or a deposit article.
/// </summary>
public enum Articletype
{
    Article = 0,
    Deposit = 1
}
