/*
 * Creates, partially updates, fully replaces and deletes the measurement-unit rows of articles,
 * always limited to the current user's company. Each handler reads the company ID from
 * currentUserResolverService, checks its input, and loads the target row filtered by both ID and
 * FirmaID. It then changes or removes that row and saves through MasterDataContext. Failures
 * inside the try blocks are rethrown as InvalidOperationException, while guard and not-found
 * failures raised before the try pass through unchanged. The sales and purchasing flags are always
 * derived together from the request's Type.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.ArticleMeasurementUnit;

/// <summary>
/// One class handles all four commands, and MediatR picks the Handle overload by command type;
/// create and update return the row ID, delete returns a bool.
/// </summary>
public class ArticleMeasurementUnitCommandHandler : IRequestHandler<ArticleMeasurementUnitPostCommand, string>,    
                                                    IRequestHandler<ArticleMeasurementUnitPatchCommand, string>,
                                                    IRequestHandler<ArticleMeasurementUnitPutCommand,string>,
                                                    IRequestHandler<ArticleMeasurementUnitDeleteCommand,bool>
{

    /// <summary>
    /// All four handlers read and write through this context, and each one commits its work with a
    /// single SaveChangesAsync call.
    /// </summary>
    private readonly MasterDataContext context;
    private readonly ICurrentUserResolverService currentUserResolverService;
    public ArticleMeasurementUnitCommandHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
    {
        this.context = context;
        this.currentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// The guards throw before any database access, and the article must belong to the caller's
    /// company or Guard.Against.Null throws.
    /// </summary>
    public async Task<string> Handle(ArticleMeasurementUnitPostCommand request,
        CancellationToken cancellationToken)
    {
        var companyId = currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(request.ArticleId);
        Guard.Against.Null(request.MeasurementUnit);
        var articleDb = await context.Artikel.Where(q => q.ID == request.ArticleId && q.FirmaID == companyId)
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(articleDb);
        try
        {
            // Missing numbers default to 0 and Umrechnung defaults to 1. For Type SalesPurchasing
            // both Verkauf and Einkauf are true, for Sales only Verkauf is true, and for a null
            // Type both are false.
            var item = new ArtikelMasseinheitenDb()
            {
                FirmaID = articleDb.FirmaID, ArtID = articleDb.ID,
                MassID = await CommonHelper.GetId(request.MeasurementUnit, context, companyId,
                    CommonHelper.GetMasseinheitId,cancellationToken),
                GewichtNetto = request.NetWeight ?? 0,
                Verkauf = request.Type is Common.Enums.MeasurementUnittype.Sales or Common.Enums.MeasurementUnittype.SalesPurchasing,
                Einkauf = request.Type is Common.Enums.MeasurementUnittype.Purchasing or Common.Enums.MeasurementUnittype.SalesPurchasing,
                Umrechnung = request.Conversation ?? 1, Volumen = request.Capacity ?? 0, Laenge = request.Length ?? 0,Breite = request.Width ?? 0
                ,Hoehe = request.Height ?? 0
            };
            context.ArtikelMasseinheiten.Add(item);
            await context.SaveChangesAsync(cancellationToken);
            // The ID is read after the save, so the caller gets the key of the stored row.
            return item.ID;
        }
        catch (Exception e)
        {
            // The original exception type and stack are replaced, and only the message and the
            // inner exception's text survive.
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }
    }

    /// <summary>
    /// Only the request fields that are present overwrite stored values; a missing row throws
    /// InvalidOperationException outside the try block, so it is not wrapped.
    /// </summary>
    public async Task<string> Handle(ArticleMeasurementUnitPatchCommand request, CancellationToken cancellationToken)
    {
        var companyId = currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(request.Id);
        var artMassenheiten = await context.ArtikelMasseinheiten.Where(q => q.ID == request.Id && q.FirmaID == companyId)
            .FirstOrDefaultAsync(cancellationToken);
        // articleDb is the tracked measurement-unit row itself, not an article.
        var articleDb = artMassenheiten;
        if (articleDb == null)
        {
            throw new InvalidOperationException("Unit of measurement not found in article");
        }
        try
        {
            // The unit is re-resolved only when CommonHelper.IsIdCodeNotNull accepts it, so an
            // empty unit reference leaves MassID unchanged.
            if (CommonHelper.IsIdCodeNotNull(request.MeasurementUnit))
            {
                articleDb.MassID = await CommonHelper.GetId(request.MeasurementUnit, context, companyId,
                    CommonHelper.GetMasseinheitId, cancellationToken);
            }
            if (request.NetWeight != null)
            {
                articleDb.GewichtNetto = (double)request.NetWeight;
            }
            if (request.Capacity != null)
            {
                articleDb.Volumen =(decimal)request.Capacity;
            }
            if (request.Length != null)
            {
                articleDb.Laenge = (double)request.Length;
            }
            if (request.Width != null)
            {
                articleDb.Breite = (double)request.Width;
            }
            if (request.Height != null)
            {
                articleDb.Hoehe = (double)request.Height;
            }

            // A present Type rewrites both flags together. For example, Purchasing on a row that
            // was Sales gives Verkauf false and Einkauf true.
            if (request.Type is not null)
            {
                articleDb.Verkauf =  request.Type is Common.Enums.MeasurementUnittype.Sales or Common.Enums.MeasurementUnittype.SalesPurchasing;
                articleDb.Einkauf = request.Type is Common.Enums.MeasurementUnittype.Purchasing or Common.Enums.MeasurementUnittype.SalesPurchasing;
            }
            if (request.Conversation is not null)
            {
                articleDb.Umrechnung = (decimal)request.Conversation;
            }
            // The row is tracked by the context, so the changed properties are saved without an
            // explicit Update call.
            await context.SaveChangesAsync(cancellationToken);
            return articleDb.ID;
        }
        catch (Exception e)
        {
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }
    }

    /// <summary>
    /// Unlike the patch handler, every field is overwritten. Absent values reset numbers to 0,
    /// Umrechnung to 1, and both flags to false. MeasurementUnit is not guarded here and goes
    /// straight to CommonHelper.GetId.
    /// </summary>
    public async Task<string> Handle(ArticleMeasurementUnitPutCommand request, CancellationToken cancellationToken)
    {
        var companyId = currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(request.Id);
        var artMassenheiten = await context.ArtikelMasseinheiten.Where(q => q.ID == request.Id && q.FirmaID == companyId)
            .FirstOrDefaultAsync(cancellationToken);
        var articleDb = artMassenheiten;
        if (articleDb == null)
        {
            throw new InvalidOperationException("Unit of measurement not found in article");
        }
        try
        {
            articleDb.MassID = await CommonHelper.GetId(request.MeasurementUnit, context, companyId,
                CommonHelper.GetMasseinheitId, cancellationToken);
            articleDb.GewichtNetto = request.NetWeight ?? 0;
            articleDb.Volumen = request.Capacity ?? 0;
            articleDb.Laenge = request.Length != null ? (double)request.Length : 0 ;
            articleDb.Breite = request.Width != null ? (double)request.Width : 0;
            articleDb.Hoehe = request.Height != null ? (double)request.Height : 0;
            // With a null Type both comparisons are false, so the row ends up neither sales nor
            // purchasing.
            articleDb.Verkauf = request.Type == Common.Enums.MeasurementUnittype.Sales || request.Type == Common.Enums.MeasurementUnittype.SalesPurchasing;
            articleDb.Einkauf = request.Type == Common.Enums.MeasurementUnittype.Purchasing || request.Type == Common.Enums.MeasurementUnittype.SalesPurchasing;
            articleDb.Umrechnung = request.Conversation ?? 1;
            await context.SaveChangesAsync(cancellationToken);
            return articleDb.ID;
        }
        catch (Exception e)
        {
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }
    }

    /// <summary>
    /// Deletion succeeds with true; a row that is missing or belongs to another company makes
    /// Guard.Against.Null throw, so this code never returns false.
    /// </summary>
    public async Task<bool> Handle(ArticleMeasurementUnitDeleteCommand request, CancellationToken cancellationToken)
    {
        var companyId = currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(request.Id);
        var item = await context.ArtikelMasseinheiten.Where(q => q.ID == request.Id && q.FirmaID == companyId)
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(item);
        try
        {
            context.ArtikelMasseinheiten.Remove(item);
            await context.SaveChangesAsync(cancellationToken);
            return true;
        }
        catch (Exception e)
        {
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }
    }
}
