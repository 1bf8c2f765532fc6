/*
 * Answers ArticleSupplierCustomerNumberQuery with one filtered query over ArtikelNummern on the
 * read-only context, always limited to the caller's company. The filters for the non-empty request
 * fields are combined with AND. The result is projected to DTOs inside the query, so only the five
 * mapped columns are read.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleSupplierCustomerNumber;

public class ArticleSupplierCustomerNumbersQueryHandler :
    IRequestHandler<ArticleSupplierCustomerNumberQuery, List<ArticleSupplierCustomerNumberDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ArticleSupplierCustomerNumbersQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<ArticleSupplierCustomerNumberDto>> Handle(
        ArticleSupplierCustomerNumberQuery request, CancellationToken cancellationToken)
    {
        string companyId = _CurrentUserResolverService.GetCompanyID();

        var baseQuery = _Context.ArtikelNummern
            .Where(q => q.FirmaID == companyId);

        // IsNullOrEmpty skips only null or empty values, so a whitespace-only value still filters
        // and must match as given.
        if (!string.IsNullOrEmpty(request.Id))
        {
            baseQuery = baseQuery.Where(q => q.ID == request.Id);
        }

        if (!string.IsNullOrEmpty(request.ArticleId))
        {
            baseQuery = baseQuery.Where(q => q.ArtID == request.ArticleId);
        }

        if (!string.IsNullOrEmpty(request.SupplierId))
        {
            baseQuery = baseQuery.Where(q => q.LiefID == request.SupplierId);
        }

        if (!string.IsNullOrEmpty(request.CustomerId))
        {
            baseQuery = baseQuery.Where(q => q.KunID == request.CustomerId);
        }

        if (!string.IsNullOrEmpty(request.Code))
        {
            // Both sides are trimmed and upper-cased, so a stored " ab12 " matches a requested
            // "AB12".
            baseQuery = baseQuery.Where(q => q.Nummer.Trim().ToUpper() == request.Code.Trim().ToUpper());
        }

        // If nothing matches, the result is an empty list. No ordering is applied.
        var result = await baseQuery
            .Select(q => new ArticleSupplierCustomerNumberDto
            {
                Id = q.ID,
                ArticleId = q.ArtID,
                CustomerId = q.KunID,
                SupplierId = q.LiefID,
                Code = q.Nummer
            })
            .ToListAsync(cancellationToken);

        return result;
    }
}
