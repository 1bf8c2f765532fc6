/*
 * Returns the positive on-hand stock of serial numbers, one row per serial number, article and
 * depot, or one row per stock position where the depot manages stock positions. A requested stock
 * position is first turned into its depot, and a mediator query supplies the depot ids every later
 * query is limited to. Net quantities are summed in one grouped query, then depot and article
 * details are loaded in bulk. Each grouped row then costs separate queries for its serial number
 * and, when the availability flag is set, for the commissioned, reserved, ordered, incoming and
 * last-entry values.
 */
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Packinglist;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.Rx.BL.Features.Serialnumber
{
    public class SerialnumberQuantitiesQueryHandler(IMediator mediator, IPackUty packUty, IPackSeriennummern packSeriennummern,
        WarehouseContext warehouseContext, WarehouseContextReadOnly warehouseContextReadOnly, ArticleContextReadOnly articleContextReadOnly,
        ICurrentUserResolverService currentUserResolverService) : IRequestHandler<SerialnumberQuantitiesQuery, List<SerialnumberquantityDto>>
    {
        private readonly IMediator mediator = mediator;
        private readonly IPackSeriennummern packSeriennummern = packSeriennummern;
        private readonly WarehouseContext warehouseContext = warehouseContext;
        private readonly WarehouseContextReadOnly warehouseContextReadOnly = warehouseContextReadOnly;
        private readonly ArticleContextReadOnly articleContextReadOnly = articleContextReadOnly;
        private readonly ICurrentUserResolverService currentUserResolverService = currentUserResolverService;
        /// <summary>
        /// Grouped result of the summing query, held in memory so the per-row lookups below can run
        /// after it; Quantity is incoming minus outgoing.
        /// </summary>
        private class SerialnumberQuantitiesTemp
        {
            public string DepositId { get; set; }
            public string ArticleId { get; set; }
            public string SerialNumberId { get; set; }
            public double Quantity { get; set; }
        }
        public async Task<List<SerialnumberquantityDto>> Handle(SerialnumberQuantitiesQuery request, CancellationToken cancellationToken)
        {
            // Used only for the reserved-quantity call further down.
            var companyId = this.currentUserResolverService.GetCompanyID();

            // A stock position id overrides any DepositId the caller sent: the request's depot is
            // replaced by the position's depot. An unknown position id returns an empty list
            // instead of widening the search to all depots.
            if (!string.IsNullOrWhiteSpace(request.StockPositionId))
            {
                request.DepositId = await this.warehouseContextReadOnly.Stellplaetze
                    .Where(q => q.ID == request.StockPositionId)
                    .Select(q => q.DepotID)
                    .FirstOrDefaultAsync(cancellationToken: cancellationToken);

                if (string.IsNullOrWhiteSpace(request.DepositId))
                {
                    return [];
                }
            }

            // The returned collection bounds the summing query through Contains, so an empty
            // collection leaves nothing to match.
            var depositIdsFilter = await this.mediator.Send(new DepositIdsQuery
            {
                Id = request.DepositId,
                UseUserDepositFilter = request.UseUserDepositFilter
            },
            cancellationToken: cancellationToken);

            // The positive-balance test runs on each row before grouping, so a row with more out
            // than in is dropped instead of offsetting others. Example: rows (in 10, out 4) and
            // (in 1, out 3) keep only the first and sum to 6, not 4.
            var serialNumberQuantitiesQuery = this.warehouseContextReadOnly.SeriennummernSummen
                .Where(q => depositIdsFilter.Contains(q.DepotID) && q.EingangMenge - q.AusgangMenge > 0);

            if (!string.IsNullOrWhiteSpace(request.SerialNumberId))
            {
                serialNumberQuantitiesQuery = serialNumberQuantitiesQuery
                    .Where(q => q.Snid == request.SerialNumberId);
            }

            // The article is reached through the serial number's navigation, so this filter joins
            // the serial number table.
            if (!string.IsNullOrWhiteSpace(request.ArticleId))
            {
                serialNumberQuantitiesQuery = serialNumberQuantitiesQuery
                    .Where(q => q.Seriennummern.ArtID == request.ArticleId);
            }

            // FirmaID is part of the key but not of the result, so the same serial number, article
            // and depot under two companies gives two rows.
            var serialNumberQuantities = await serialNumberQuantitiesQuery
                .GroupBy(q => new { q.FirmaID, q.Snid, q.Seriennummern.ArtID, q.DepotID })
                .Select(q => new SerialnumberQuantitiesTemp
                {
                    SerialNumberId = q.Key.Snid,
                    ArticleId = q.Key.ArtID,
                    DepositId = q.Key.DepotID,
                    Quantity = q.Sum(s => s.EingangMenge - s.AusgangMenge),
                }).ToListAsync(cancellationToken: cancellationToken);

            // Returning here skips the depot and article loads, which would otherwise run with
            // empty id lists.
            if (!serialNumberQuantities.Any())
            {
                return [];
            }

            // Distinct ids keep the bulk load to one query with a short id list; the depots are
            // matched back by Id in the loop.
            var depositIds = serialNumberQuantities
                .Select(q => q.DepositId)
                .Distinct()
                .ToList();

            var depositQuery = this.warehouseContext.Depots
                .Where(q => depositIds.Contains(q.ID));

            var deposits = await DepositHelper.Gets(depositQuery, cancellationToken: cancellationToken);

            var articleIds = serialNumberQuantities
                .Select(q => q.ArticleId)
                .Distinct()
                .ToList();

            var articleQuery = this.articleContextReadOnly.Artikel
                .Where(q => articleIds.Contains(q.ID));

            var articles = await ArticleHelper.Gets(articleQuery, cancellationToken: cancellationToken);

            var result = new List<SerialnumberquantityDto>();

            // Rows with a blank depot are skipped; a depot or article not found in the bulk loads
            // leaves that property null.
            foreach (var serialNumberQuantity in serialNumberQuantities.Where(q => !string.IsNullOrWhiteSpace(q.DepositId)))
            {
                var itemDepot = new SerialnumberquantityDto
                {
                    Deposit = deposits.FirstOrDefault(q => q.Id == serialNumberQuantity.DepositId),
                    Article = articles.FirstOrDefault(q => q.Id == serialNumberQuantity.ArticleId)
                };

                // One mediator call per row; only the first returned serial number is kept, or
                // null when none comes back.
                var serialNumbers = await this.mediator.Send(new SerialnumberQuery
                {
                    Id = serialNumberQuantity.SerialNumberId
                },
                cancellationToken: cancellationToken);

                itemDepot.SerialNumber = serialNumbers.FirstOrDefault();

                itemDepot.Quantity = serialNumberQuantity.Quantity;

                // The null-coalescing operator binds tighter than the conditional, so a null flag
                // counts as false and every availability value below stays 0 or null without
                // querying.
                itemDepot.QuantityCommissioned = request.ReadQuantitiesForCalculationAvailability ?? false
                    ? await this.mediator.Send(new CollonumberOpenQuantityQuery
                    {
                        SerialNumberId = serialNumberQuantity.SerialNumberId,
                        DepositId = serialNumberQuantity.DepositId
                    },
                    cancellationToken: cancellationToken)
                    : 0;

                // The two middle arguments are passed as empty strings, and a null result becomes
                // 0.
                itemDepot.QuantityOrdered = request.ReadQuantitiesForCalculationAvailability ?? false
                    ? (double)(await this.packSeriennummern.GetsnaufreserviertemengeAsync(this.warehouseContext, companyId, serialNumberQuantity.SerialNumberId, "",
                        "", serialNumberQuantity.DepositId) ?? 0)
                    : 0;

                // Purchasing and free-input sums are per article and depot, not per serial number,
                // so every serial number of one article in a depot gets the same value. With no
                // reservation rows, FirstOrDefault gives 0.
                itemDepot.QuantityPurchasing = request.ReadQuantitiesForCalculationAvailability ?? false
                    ? await this.articleContextReadOnly.ArtikelReservierungen
                        .Where(q => q.ArtID == serialNumberQuantity.ArticleId && q.DepotID == serialNumberQuantity.DepositId)
                        .GroupBy(q => new { q.ArtID, q.DepotID })
                        .Select(q => q.Sum(x => x.BestMenge))
                        .FirstOrDefaultAsync(cancellationToken: cancellationToken)
                    : 0;

                itemDepot.QuantityFreeInputs = request.ReadQuantitiesForCalculationAvailability ?? false
                    ? await this.articleContextReadOnly.ArtikelReservierungen
                        .Where(q => q.ArtID == serialNumberQuantity.ArticleId && q.DepotID == serialNumberQuantity.DepositId)
                        .GroupBy(q => new { q.ArtID, q.DepotID })
                        .Select(q => q.Sum(x => x.BestMengeFrei))
                        .FirstOrDefaultAsync(cancellationToken: cancellationToken)
                    : 0;

                // Earliest order date among reservation details for the article and depot; null
                // when there are none.
                itemDepot.EarliestPlannedEntrance = request.ReadQuantitiesForCalculationAvailability ?? false
                    ? await this.articleContextReadOnly.ArtikelReservierungenDetail
                        .Where(q => q.ArtID == serialNumberQuantity.ArticleId && q.DepotID == serialNumberQuantity.DepositId)
                        .GroupBy(q => new { q.ArtID, q.DepotID })
                        .Select(q => q.Min(x => x.BestDatum))
                        .FirstOrDefaultAsync(cancellationToken: cancellationToken)
                    : null;

                // Latest stock date among movements of this article and depot that carry the fixed
                // Buchung, Richtung and Vorzeichen values; null when none match.
                itemDepot.LastWarehouseEntrance = request.ReadQuantitiesForCalculationAvailability ?? false
                    ? await this.warehouseContextReadOnly.LagerBewegungen
                        .Where(q => q.ArtID == serialNumberQuantity.ArticleId && q.DepotID == serialNumberQuantity.DepositId &&
                                    q.Buchung == 2 && q.Richtung == 1 && q.Vorzeichen == 1)
                        .GroupBy(q => new { q.ArtID, q.DepotID })
                        .Select(q => q.Max(x => x.Lager!.Datum))
                        .FirstOrDefaultAsync(cancellationToken: cancellationToken)
                    : null;

                // A row whose depot was not found in the bulk load is dropped from the result.
                if (itemDepot.Deposit != null)
                {
                    // Without stock-position management the depot-level row itself is the result.
                    if (!itemDepot.Deposit.IsStockpositionActive)
                    {
                        result.Add(itemDepot);
                    }
                    else
                    {
                        // With stock-position management the depot row is replaced by one row per
                        // position. If no position holds a positive quantity, the serial number is
                        // left out for that depot even though its depot total is positive.
                        var stockPositionQuantitiesQuery = this.warehouseContextReadOnly.StellplaetzeSummen
                            .Where(q => q.Snid == serialNumberQuantity.SerialNumberId
                                        && q.DepotID == itemDepot.Deposit.Id
                                        && q.Menge > 0);

                        // Limits the breakdown to the requested position, whose depot was resolved
                        // at the start.
                        if (!string.IsNullOrWhiteSpace(request.StockPositionId))
                        {
                            stockPositionQuantitiesQuery = stockPositionQuantitiesQuery
                                .Where(q => q.StplID == request.StockPositionId);
                        }

                        // Excludes positions flagged InLadelistenNichtVorschlag when the caller
                        // asks for picked quantity to be considered.
                        if (request.ConsiderPickedQuantity ?? false)
                        {
                            stockPositionQuantitiesQuery = stockPositionQuantitiesQuery
                                .Where(q => !q.Stellplaetze.InLadelistenNichtVorschlag);
                        }

                        // As in the depot query, FirmaID in the key can split one position into
                        // several rows.
                        var stockPositionQuantities = await stockPositionQuantitiesQuery
                           .GroupBy(q => new { q.FirmaID, q.Snid, q.StplID })
                           .Select(q => new
                           {
                               q.Key.FirmaID,
                               q.Key.Snid,
                               q.Key.StplID,
                               Quantity = q.Sum(s => s.Menge)
                           }).ToListAsync(cancellationToken: cancellationToken);

                        if (stockPositionQuantities.Any())
                        {
                            var stockPositionIds = stockPositionQuantities
                                .Select(q => q.StplID)
                                .Distinct()
                                .ToList();

                            // One bulk load for all positions of this depot row; each result row
                            // is matched back by Id.
                            var stockPositions = await StockpositionHelper.Gets(
                                this.warehouseContext.Stellplaetze.Where(q => stockPositionIds.Contains(q.ID)),
                                cancellationToken: cancellationToken);

                            foreach (var stockPositionQuantity in stockPositionQuantities)
                            {
                                // Quantity is the position's sum and the commissioned quantity is
                                // queried again limited to this position; the ordered, purchasing,
                                // free-input and date values are copied from the depot row.
                                var item = new SerialnumberquantityDto
                                {
                                    Deposit = itemDepot.Deposit,
                                    Article = itemDepot.Article,
                                    SerialNumber = itemDepot.SerialNumber,
                                    StockPosition = stockPositions.FirstOrDefault(q => q.Id == stockPositionQuantity.StplID)!,
                                    Quantity = stockPositionQuantity.Quantity,
                                    QuantityCommissioned = request.ReadQuantitiesForCalculationAvailability ?? false
                                        ? await this.mediator.Send(new CollonumberOpenQuantityQuery
                                        {
                                            SerialNumberId = serialNumberQuantity.SerialNumberId,
                                            DepositId = serialNumberQuantity.DepositId,
                                            StockPositionId = stockPositionQuantity.StplID
                                        },
                                        cancellationToken: cancellationToken)
                                        : 0,
                                    QuantityOrdered = itemDepot.QuantityOrdered,
                                    QuantityPurchasing = itemDepot.QuantityPurchasing,
                                    QuantityFreeInputs = itemDepot.QuantityFreeInputs,
                                    EarliestPlannedEntrance = itemDepot.EarliestPlannedEntrance,
                                    LastWarehouseEntrance = itemDepot.LastWarehouseEntrance
                                };
                                result.Add(item);
                            }
                        }
                    }
                }
            }

            // Holds depot-level rows and per-position rows together, in the order of the grouped
            // query.
            return result;
        }
    }
}
