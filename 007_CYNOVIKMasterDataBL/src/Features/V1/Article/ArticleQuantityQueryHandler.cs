/*
 * Works out how much of one active article is held per depot, or per stock position for depots
 * whose SummeJeStellplatz flag is set. Handle loads the article's ID and FirmaID, then chooses the
 * depots: the depot of a given stock position, a given depot, or else every active depot with the
 * article's FirmaID. It asks packArticle.Getartlagsummen1Async for each depot's quantity and drops
 * zeros. It then swaps each flagged depot's row for one row per nonzero stock position, so both
 * lookups use the same ArticleQuantityType.
 */
using Microsoft.EntityFrameworkCore;
using MediatR;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Enums;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;

namespace CYNOVIK.MasterData.BL.Features.V1.Article;

public class ArticleQuantityQueryHandler : IRequestHandler<ArticleQuantityQuery, List<ArticleQuantityDto>?>
{
    private ArticleContext context;
    private WarehouseContext warehouseContext;
    private IPackArtikel packArticle;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ArticleQuantityQueryHandler(ArticleContext context, WarehouseContext warehouseContext, IPackArtikel packArticle,
        ICurrentUserResolverService currentUserResolverService)
    {
        this.context = context;
        this.warehouseContext = warehouseContext;
        this.packArticle = packArticle;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<ArticleQuantityDto>?> Handle(ArticleQuantityQuery request, CancellationToken cancellationToken)
    {
        // Throws here, before any database access, when no article ID is given.
        Guard.Against.NullOrWhiteSpace(request.ArticleId);

        var article = await context.Artikel
            .WhereOnlyActive()
            .Where(q => q.ID == request.ArticleId)
            .Select(q => new { ID = q.ID, FirmaID = q.FirmaID })
            .FirstOrDefaultAsync(cancellationToken);

        // Throws when no active article has this ID, so the later article.ID and article.FirmaID
        // reads are never null.
        Guard.Against.Null(article);

        // Sets the default on the request object itself, so both quantity lookups below use the
        // same type.
        if (!request.ArticleQuantityType.HasValue)
        {
            request.ArticleQuantityType = ArticleQuantityType.Availability;
        }		

        // A stock position overrides any DepositId the caller gave; if the position is not found,
        // DepositId becomes null and the code falls back to all depots of the article's FirmaID.
        if (!string.IsNullOrWhiteSpace(request.StockPositionId))
        {
            request.DepositId = await warehouseContext.Stellplaetze
                .Where(q => q.ID == request.StockPositionId)
                .Select(q => q.DepotID)
                .FirstOrDefaultAsync(cancellationToken);
        }

        var depositIds = new List<string>();

        if (!string.IsNullOrWhiteSpace(request.DepositId))
        {
            depositIds.Add(request.DepositId);
        }
        else
        {
            depositIds = await warehouseContext.Depots
                .WhereOnlyActive()
                .Where(q => q.FirmaID == article.FirmaID)
                .Select(q => q.ID)
                .ToListAsync(cancellationToken);
        }
        var items = new List<ArticleQuantityDto>();

        foreach (var depositId in depositIds)
        {
            // The depot-level lookup passes an empty stock position argument, while the lookup
            // further down passes poss.ID.
            items.Add(new ArticleQuantityDto
            {
                ArticleId = article.ID,
                DepositId = depositId,
                Quantity = await packArticle.Getartlagsummen1Async(context, article.ID, "", depositId, article.FirmaID, "", "", "", 0, 0, 0, (decimal)request.ArticleQuantityType!)
            });
        }

        // Only reached empty when no depot was chosen, for example when the FirmaID has no active
        // depots.
        if (!items.Any())
        {
            return null;
        }

        items = items
            .Where(q => q.Quantity != 0)
            .ToList();

        if (!items.Any())
        {
            return null;
        }

        depositIds = items.Select(q => q.DepositId).ToList();
        // The depot flags are read again, without the active filter, only for depots that had a
        // nonzero total.
        var foundDepots = await warehouseContext.Depots
            .Where(q => depositIds.Contains(q.ID))
            .Select(q => new { ID = q.ID, SummeJeStellplatz = q.SummeJeStellplatz })
            .ToListAsync(cancellationToken);
        var summdepots = foundDepots;

        var depositIdsWithStockPositions = foundDepots
            .Where(q => q.SummeJeStellplatz)
            .Select(q => q.ID).ToList();

        var stpQuery = warehouseContext.Stellplaetze
            .Where(q => depositIdsWithStockPositions.Contains(q.DepotID));

        // With a requested stock position, only that position is expanded, and it alone replaces
        // its depot's total.
        if (!string.IsNullOrWhiteSpace(request.StockPositionId))
        {
            stpQuery = stpQuery.Where(q => q.ID == request.StockPositionId);
        }

        var StpObjects = await stpQuery
                .Select(q => new { DepotID = q.DepotID, ID = q.ID })
                .ToListAsync(cancellationToken);

        var stpIds = new List<ArticleQuantityDto>();

        foreach (var item in items)
        {
            // An item whose depot is missing from foundDepots adds no row to the result.
            var depot = summdepots.FirstOrDefault(q => q.ID == item.DepositId);

            if (depot is not null)
            {
                if (!depot.SummeJeStellplatz)
                {
                    stpIds.Add(item);                            
                }
                else
                {
                    // For example, flagged depot D2 with positions P1 at 3 and P2 at 0 yields a
                    // single row for P1 with quantity 3.
                    var StpFromDepot = StpObjects.Where(q => q.DepotID == depot.ID).ToList();

                    foreach (var poss in StpFromDepot)
                    {
                        var qty = await packArticle.Getartlagsummen1Async(context, article.ID, "", poss.DepotID, article.FirmaID, "", "", poss.ID, 0, 0, 0, (decimal)request.ArticleQuantityType!);

                        // A flagged depot whose positions all return zero adds no rows, even
                        // though its depot total was nonzero.
                        if (qty != 0)
                        {
                            stpIds.Add(new ArticleQuantityDto
                            {
                                ArticleId = item.ArticleId,
                                DepositId = depot.ID,
                                StockPositionId = poss.ID,
                                Quantity = qty
                            });
                        }
                    }
                }
            }
        }

        // Unlike the earlier null returns, this list can be empty when every flagged depot's
        // positions return zero.
        items = stpIds;

        return items;
    }
}
