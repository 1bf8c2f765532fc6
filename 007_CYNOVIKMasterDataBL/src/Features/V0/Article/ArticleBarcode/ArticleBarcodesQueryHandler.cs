/*
 * Lists barcode rows from a read-only master data context, restricted to the current user's
 * company and narrowed by whichever request fields are set, then projects them into DTOs. The
 * company condition is applied first, so the request fields can only narrow that company's rows
 * further.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleBarcode;

public class ArticleBarcodesQueryHandler : IRequestHandler<ArticleBarcodeQuery, List<ArticleBarcodeDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ArticleBarcodesQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<ArticleBarcodeDto>> Handle(ArticleBarcodeQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();

        // Each later Where is combined with this company-scoped query using AND, and nothing
        // reaches the database until ToListAsync.
        var q = _Context.ArtikelBarcode.Where(q => q.FirmaID == companyId);
        
        // For example, an empty Id, ArticleId "A1" and an empty Barcode keep only the company's
        // rows where ArtID is "A1". If all three are empty, every barcode of the company is
        // returned.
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
            q = q.Where(q => q.Barcode == request.Barcode);
        }

        // The projection runs inside the query, so only these four columns are read.
        return await q.Select(q => new ArticleBarcodeDto()
        {
            Id = q.ID, 
            ArticleId = q.ArtID,
            Barcode = q.Barcode,
            Position = q.Position
        }).ToListAsync(cancellationToken);
    }
}
