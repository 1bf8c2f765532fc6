/*
 * Applies a partial update to one article's unit-of-measure row for the current user's company, as
 * a MediatR request handler. The row is found by article, unit and company ID. Only a supplied net
 * weight is written, then the change is saved and the row's ID returned.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Article.ArticleMeasurementUnit;

public class ArticleMeasurementUnitCommandHandler
    : IRequestHandler<ArticleMeasurementUnitPatchCommand, string>
{
    private readonly MasterDataContext _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ArticleMeasurementUnitCommandHandler(
        MasterDataContext context,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<string> Handle(ArticleMeasurementUnitPatchCommand request,
        CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID(null);
        var language = _CurrentUserResolverService.GetUserLanguage();

        Guard.Against.NullOrWhiteSpace(request.ArticleId);
        Guard.Against.NullOrWhiteSpace(request.UnitId);

        // FirstOrDefaultAsync takes the first match, so a duplicate key combination raises no
        // error, while no match yields null.
        var artikelMasseinheit = await _Context.ArtikelMasseinheiten
            .Where(q => q.ArtID == request.ArticleId && q.MassID == request.UnitId && q.FirmaID == companyId)
            .FirstOrDefaultAsync(cancellationToken);

        if (artikelMasseinheit == null)
            throw new InvalidOperationException("Unit of measurement not found in article");

        try
        {
            // A null NetWeight leaves the stored weight untouched, yet the save still runs and the
            // ID is returned.
            if (request.NetWeight != null)
                artikelMasseinheit.GewichtNetto = request.NetWeight.Value;

            await _Context.SaveChangesAsync(cancellationToken);
            return artikelMasseinheit.ID;
        }
        catch (Exception e)
        {
            // Any failure here is rethrown as InvalidOperationException carrying only the original
            // message.
            throw new InvalidOperationException(e.Message);
        }
    }
}
