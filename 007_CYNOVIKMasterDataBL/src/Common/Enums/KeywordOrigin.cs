namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Where a keyword search looks: articles, or (for anything else, such as spare parts) addresses.
/// Artikel is the German name of Article.
/// </summary>
public enum KeywordOrigin
{
    Article = 1,
    Artikel = Article,
    Sparepart = 2
}
