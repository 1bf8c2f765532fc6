/*
 * Request to change the code and main-supplier flag of one article supplier customer number, by
 * its ID.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleSupplierCustomerNumber
{
    public class ArticleSupplierCustomerNumberPatchCommand : IRequest<string>
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public bool? MainSupplier { get; set; }
    }
}
