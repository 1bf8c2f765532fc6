/*
 * MediatR request messages for adding, changing and removing an article barcode; the add and
 * change requests expect a string response, while removal expects a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Article.ArticleBarcode;

public class ArticleBarcodePostCommand : IRequest<string>
{
    public string ArticleId { get; set; }

    public string Barcode { get; set; }

    /// <summary>
    /// Nullable, so a request may leave the position unset.
    /// </summary>
    public int? Position { get; set; }

    public ArticleBarcodePostCommand() { }
}

public class ArticleBarcodePatchCommand : IRequest<string>
{
    /// <summary>
    /// Patch and delete target an existing barcode by this id, unlike the post command, which uses
    /// the article id.
    /// </summary>
    public string Id { get; set; }

    public string Barcode { get; set; }

    public int? Position { get; set; }

    public ArticleBarcodePatchCommand() { }
}

public class ArticleBarcodeDeleteCommand : IRequest<bool>
{
    public string Id { get; set; }

    public ArticleBarcodeDeleteCommand() { }
}
