namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Kind of an alternative article link; the stored codes are passed through as numbers.
/// </summary>
public enum ArticleAlternateType
{
}
