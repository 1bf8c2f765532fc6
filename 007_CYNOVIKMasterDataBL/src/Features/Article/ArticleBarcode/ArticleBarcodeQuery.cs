/*
 * MediatR request for article barcodes, where each filter may be left null.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.Article.ArticleBarcode;

public class ArticleBarcodeQuery : IRequest<List<ArticleBarcodeDto>>
{
    public string? Id { get; set; }

    public string? ArticleId { get; set; }

    public string? Barcode { get; set; }
}
