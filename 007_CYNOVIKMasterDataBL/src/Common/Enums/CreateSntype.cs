namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// How serial numbers of an article are created (Artikel.SNAutomatisch): 0 by hand, 1 automatically
/// per article, 2 automatically from the global counter.
/// </summary>
public enum CreateSntype
{
    AutomaticallyPerArticle = 1,
    AutomaticallyGlobal = 2
}
