/*
 * Shape of one supplier or customer article number returned by the query handler, with Code taken
 * from the stored number.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleSupplierCustomerNumber;

public class ArticleSupplierCustomerNumberDto
{
    public string Id { get; set; }
    public string ArticleId { get; set; }
    public string SupplierId { get; set; }
    public string CustomerId { get; set; }
    public string Code { get; set; }
}
