/*
 * The result row of the barcode query handler, with one row for each matching barcode.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleBarcode;

public class ArticleBarcodeDto
{
    public string Id { get; set; }
    
    public string ArticleId { get; set; }
    
    public string Barcode { get; set; }
    
    public int Position { get; set; }
}
