/*
 * Answers a barcode query from the read-only context's ArtikelBarcode set, limited to the current
 * user's company and narrowed by each non-empty filter among identifier, article and barcode. The
 * filters combine with AND into a single query, which ToListAsync runs once before the rows are
 * projected to ArticleBarcodeDto.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.Article.ArticleBarcode;

public class ArticleBarcodesQueryHandler : IRequestHandler<ArticleBarcodeQuery, List<ArticleBarcodeDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ArticleBarcodesQueryHandler(
        MasterDataContextReadOnly context,
        ICurrentUserResolverService currentUserResolverService
    )
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<ArticleBarcodeDto>> Handle(ArticleBarcodeQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();

        var q = _Context.ArtikelBarcode
            .Where(q => q.FirmaID == companyId);

        // This uses IsNullOrEmpty, not IsNullOrWhiteSpace, so a filter made only of spaces is
        // still applied and compared literally.
        if (!string.IsNullOrEmpty(request.Id))
        {
            q = q.Where(q => q.ID == request.Id);
        }

        if (!string.IsNullOrEmpty(request.ArticleId))
        {
            q = q.Where(q => q.ArtID == request.ArticleId);
        }

        if (!string.IsNullOrEmpty(request.Barcode))
        {
            // Exact match with no trimming or case folding, unlike the agent code filter.
            q = q.Where(q => q.Barcode == request.Barcode);
        }

        return await q
            .Select(q => new ArticleBarcodeDto
            {
                Id = q.ID,
                ArticleId = q.ArtID,
                Barcode = q.Barcode,
                Position = q.Position
            })
            .ToListAsync(cancellationToken);
    }
}
