/*
 * Answers a stock-position data query for the current user's company. It reads a read-only article
 * context, narrows rows by optional filters and projects each row to a DTO. The company filter is
 * always applied first, so results stay within one company.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features.V0.Article.ArticleStockpositionData;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Article.ArticleStockpositionData;

public class ArticleStockpositionDatasQueryHandler : IRequestHandler<ArticleStockpositionDataQuery, List<ArticleStockpositionDataDto>>
{
    private readonly ArticleContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ArticleStockpositionDatasQueryHandler(ArticleContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<ArticleStockpositionDataDto>> Handle(ArticleStockpositionDataQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();

        // Throws if the company id is null, empty or whitespace, so no query runs without a
        // company scope.
        Guard.Against.NullOrWhiteSpace(companyId);

        // The query is only composed here. Nothing runs against the database until ToListAsync.
        var query = _Context.ArtikelDepotStellplatzdaten
            .Where(q => q.FirmaID == companyId);

        // Filters
        if (!string.IsNullOrEmpty(request.Id))
            query = query.Where(q => q.ID == request.Id);

        // Filters combine with AND. A null or empty value skips its filter, so a request with all
        // three empty returns every row of the company.
        if (!string.IsNullOrEmpty(request.ArticleId))
            query = query.Where(q => q.ArtID == request.ArticleId);
        
        if (!string.IsNullOrEmpty(request.StockpositionId))
            query = query.Where(q => q.StplID == request.StockpositionId);

        // Builds the projection into the SQL and returns an empty list when nothing matches. The
        // max and min stock values are cast to decimal for the DTO.
        return await query
            .Select(q => new ArticleStockpositionDataDto
            {
                Id = q.ID,
                CompanyId = q.FirmaID,
                ArticleId = q.ArtID,
                DepositId = q.DepotID,
                StockpositionId = q.StplID,
                MaxQuantityStoringposition = (decimal)q.MaximalBestand,
                MinQuantityStoringposition = (decimal)q.MindestBestand
            })
            .ToListAsync(cancellationToken);
    }
}
