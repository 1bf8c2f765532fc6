/*
 * Builds one query over ArtikelAlternativen limited to the current company, then adds a filter for
 * each of Id, ArticleId and Code_Alternate that the request fills. The rows are projected into
 * ArticleAlternateDto. Filters combine with AND, so a request with none of them returns every
 * alternative of the company.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleAlternate;

/// <summary>
/// Reads the alternative articles of the caller's company through the read-only context, ordered
/// by article and sequence.
/// </summary>
public class ArticleAlternateQueryHandler : IRequestHandler<ArticleAlternateQuery, List<ArticleAlternateDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ArticleAlternateQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<ArticleAlternateDto>> Handle(ArticleAlternateQuery request, CancellationToken cancellationToken)
    {
        string companyId = _CurrentUserResolverService.GetCompanyID();

        var baseQuery = _Context.ArtikelAlternativen
            .Where(q => q.FirmaID == companyId);

        // Null or empty means no filter; a value made only of spaces is not treated as empty here.
        if (!string.IsNullOrEmpty(request.Id))
        {
            baseQuery = baseQuery.Where(q => q.ID == request.Id);
        }

        if (!string.IsNullOrEmpty(request.ArticleId))
        {
            baseQuery = baseQuery.Where(q => q.ArtID == request.ArticleId);
        }

        // The code of the alternative article is compared ignoring case and outer spaces.
        if (!string.IsNullOrEmpty(request.Code_Alternate))
        {
            // Example: a request value " ab12 " matches a stored code "AB12 ", since both sides
            // are trimmed and upper-cased.
            baseQuery = baseQuery.Where(q => q.Artikel_ArtAltArtID.Kode.Trim().ToUpper() == request.Code_Alternate.Trim().ToUpper());
        }

        // Sorting happens in the database before projection, so each article's alternatives come
        // out together in sequence order.
        var result = await baseQuery
            .OrderBy(q => q.ArtID)
            .ThenBy(q => q.Folge)
            .Select(q => new ArticleAlternateDto
            {
                Id = q.ID,
                ArticleId = q.ArtID,
                ArticleId_Alternate = q.ArtAltArtID,
                Code_Alternate = q.Artikel_ArtAltArtID != null ? q.Artikel_ArtAltArtID.Kode.Trim() : "",
                IsSparePart = q.ErsatzArtikel,
                Sequence = q.Folge
            })
            .ToListAsync(cancellationToken);

        return result;
    }
}
