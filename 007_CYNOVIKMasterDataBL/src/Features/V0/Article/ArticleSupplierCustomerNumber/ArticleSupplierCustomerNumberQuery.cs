/*
 * MediatR request for supplier or customer article numbers. Each non-empty property narrows the
 * result, and with all of them empty every row of the current company is returned.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleSupplierCustomerNumber;

public class ArticleSupplierCustomerNumberQuery : IRequest<List<ArticleSupplierCustomerNumberDto>>
{
    #region Properties
    public string Id { get; set; }
    public string ArticleId { get; set; }
    public string SupplierId { get; set; }
    public string CustomerId { get; set; }
    public string Code { get; set; }
    #endregion
}
