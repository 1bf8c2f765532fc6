namespace CYNOVIK.MasterData.BL.Features.Article.ArticleBarcode;

public class ArticleBarcodeDto
{
    /// <summary>
    /// Always one of the current user's company rows, since the handler filters by company before
    /// mapping.
    /// </summary>
    public string? Id { get; set; }

    /// <summary>
    /// ID des Artikels
    /// </summary>
    public string? ArticleId { get; set; }

    /// <summary>
    /// Barcode
    /// </summary>
    public string? Barcode { get; set; }

    /// <summary>
    /// Position
    /// </summary>
    public int Position { get; set; }
}
