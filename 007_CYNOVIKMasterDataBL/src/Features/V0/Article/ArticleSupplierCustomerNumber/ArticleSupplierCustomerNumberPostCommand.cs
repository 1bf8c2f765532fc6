/*
 * Request to create an article supplier customer number for an article, supplier and customer,
 * with a code and an optional main-supplier flag.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleSupplierCustomerNumber
{
    public class ArticleSupplierCustomerNumberPostCommand : IRequest<string>
    {
        public string ArticleId { get; set; }
        public string SupplierId { get; set; }
        public string CustomerId { get; set; }
        public string Code { get; set; }
        public bool? MainSupplier { get; set; }
    }
}
