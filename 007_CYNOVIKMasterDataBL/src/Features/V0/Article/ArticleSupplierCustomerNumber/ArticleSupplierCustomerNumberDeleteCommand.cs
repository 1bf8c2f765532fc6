/*
 * Request to delete one article supplier customer number, by its ID.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleSupplierCustomerNumber
{
    public class ArticleSupplierCustomerNumberDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
