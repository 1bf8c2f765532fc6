/*
 * A filter for listing article barcodes, gated by the LISTE permission. The handler turns each
 * non-empty field into an exact-match condition and ignores null or empty fields.
 */
using CYNOVIK.MasterData.BL.Yetki;
using CYNOVIK.MasterData.BL.Yetki.Attributes;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleBarcode;

[CheckAuthorizationsAttribute(Permission = IMStaticPermissions.EntityPermissions.ArticleBarcode.LISTE)]
public class ArticleBarcodeQuery : IRequest<List<ArticleBarcodeDto>>
{
    public string Id { get; set; }
    
    public string ArticleId { get; set; }
    
    public string Barcode { get; set; }
}
