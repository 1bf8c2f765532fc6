/*
 * Handles the serial-number quantity query and returns stock per serial number, either per deposit
 * or per stock position. It first turns an optional stock position into its deposit, asks the
 * mediator for the allowed deposit ids, and sums each serial number's net stock from the warehouse
 * tables. From those results it loads deposit, article and serial number details. When
 * ReadQuantitiesForCalculationAvailability is true, it also loads reservation, sales and
 * last-entrance figures. It builds a template row for each deposit and article pair, then copies
 * those values into one result row per serial number, or into one row per stock position where the
 * deposit manages stock positions. The incoming request is changed along the way: its DepositId is
 * overwritten whenever a StockPositionId is given.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Serilog;

using MediatR;

using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using CYNOVIK.MasterData.BL.Common;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using Microsoft.EntityFrameworkCore;

#endregion

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    /// <summary>
    /// Answers a SerialnumberQuantitiesQuery through MediatR, so callers reach it by sending the
    /// query rather than constructing it.
    /// </summary>
    public class SerialnumberQuantitiesQueryHandler : IRequestHandler<SerialnumberQuantitiesQuery, List<SerialnumberQuantityValuesDto>>
    {
        /// <summary>
        /// Used only to send DepositIdsQuery, which turns the requested deposit and the user-filter
        /// flag into the list of deposit ids to search.
        /// </summary>
        IMediator mediator;

        #region DbContexts

        /// <summary>
        /// Supplies the reserved quantity of a serial number in a deposit; it is awaited once per
        /// result row, and only when ReadQuantitiesForCalculationAvailability is true.
        /// </summary>
        private CYNOVIK.MasterData.BL.Infrastructure.Packages.IPackSeriennummern packSeriennummern;
        /// <summary>
        /// Tracked context used for the deposit and stock position detail lookups, and passed
        /// through to packSeriennummern; the aggregations run on the read-only contexts.
        /// </summary>
        private WarehouseContext warehouseContext;
        /// <summary>
        /// Passed to ArticleHelper.Gets together with the language id for the article details.
        /// </summary>
        private ViewContext viewContext;
        private WarehouseContextReadOnly warehouseContextReadOnly;
        private SalesContextReadOnly salesContextReadOnly;
        private ArticleContextReadOnly articleContextReadOnly;
        private ICurrentUserResolverService currentUserResolverService;
        #endregion

        public SerialnumberQuantitiesQueryHandler(IMediator mediator, CYNOVIK.MasterData.BL.Infrastructure.Packages.IPackSeriennummern packSeriennummern, WarehouseContext warehouseContext, ViewContext viewContext, WarehouseContextReadOnly warehouseContextReadOnly, SalesContextReadOnly salesContextReadOnly, ArticleContextReadOnly articleContextReadOnly, ICurrentUserResolverService currentUserResolverService)
        {
            this.mediator = mediator;
            this.packSeriennummern = packSeriennummern;
            this.warehouseContext = warehouseContext;
            this.viewContext = viewContext;
            this.warehouseContextReadOnly = warehouseContextReadOnly;
            this.salesContextReadOnly = salesContextReadOnly;
            this.articleContextReadOnly = articleContextReadOnly;
            this.currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Seriennummern Mengen
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<List<SerialnumberQuantityValuesDto>> Handle(SerialnumberQuantitiesQuery request, CancellationToken cancellationToken)
        {
            // The company id is used only for the reserved-quantity call; the warehouse sums are
            // grouped by FirmaID but not filtered by it here.
            var companyId = currentUserResolverService.GetCompanyID();
            var userLanguage = currentUserResolverService.GetUserLanguage();

            // Turns the user's language into the id that ArticleHelper.Gets uses for
            // language-dependent article data.
            var radixSprId = Common.Helpers.CommonHelper.GetRadixSprId(userLanguage);

            // DepositID über StockPositionId ermitteln falls es eingegeben wurde
            if (!string.IsNullOrWhiteSpace(request.StockPositionId))
            {
                // Die im Stellplatz hinterlegte Lager Id melden
                var depotIdOfStockPosition = await warehouseContextReadOnly.Stellplaetze.Where(q => q.ID == request.StockPositionId)
                  .Select(q => q.DepotID).FirstOrDefaultAsync(cancellationToken);
                // The deposit of the stock position replaces any DepositId the caller sent. If the
                // position is unknown or has no depot, FirstOrDefaultAsync yields null and the
                // method returns an empty list.
                request.DepositId = depotIdOfStockPosition;
                if (string.IsNullOrWhiteSpace(request.DepositId))
                    return new List<SerialnumberQuantityValuesDto>();
            }

            // Lagerids holen
            var depositIdsFilter = await mediator.Send(
                new DepositIdsQuery
                {
                    Id = request.DepositId,
                    UseUserDepositFilter = request.UseUserDepositFilter
                }
                , cancellationToken
            );

            // Erste gefundene Ergebnisse vom WHS holen
            var queryWarehouseDb = warehouseContextReadOnly.SeriennummernSummen
                .Where(q => depositIdsFilter.Contains(q.DepotID) &&
                            q.EingangMenge - q.AusgangMenge > 0 &&
                            !q.Seriennummern.Inaktiv &&
                            (q.Seriennummern.Gesperrt == null || q.Seriennummern.Gesperrt >= DateTime.Today.Date))
                ;
            // Blank or whitespace filters are ignored, so an empty SerialNumberId or ArticleId
            // means all serial numbers or all articles in the allowed deposits.
            if (!string.IsNullOrWhiteSpace(request.SerialNumberId))
            {
                queryWarehouseDb = queryWarehouseDb.Where(q => q.Snid == request.SerialNumberId);
            }
            if (!string.IsNullOrWhiteSpace(request.ArticleId))
            {
                queryWarehouseDb = queryWarehouseDb.Where(q => q.Seriennummern.ArtID == request.ArticleId);
            }

            // The positive-balance test applies to each row before grouping, so the sum adds only
            // rows with net stock. Example: rows of in 5/out 2, in 3/out 0 and in 1/out 4 give 3 +
            // 3 = 6, and the third row is excluded.
            var groupedDb = queryWarehouseDb
              .GroupBy(q => new { q.FirmaID, q.Snid, q.Seriennummern.ArtID, q.DepotID })
              .Select(q => new SerialnumberQuantitiesTemp
              {
                  SerialNumberId = q.Key.Snid,
                  ArticleId = q.Key.ArtID,
                  DepositId = q.Key.DepotID,
                  Quantity = q.Sum(s => s.EingangMenge - s.AusgangMenge)
              });

            // Despite its name, this is the materialised list of grouped sums rather than a task;
            // every later step is driven by it.
            var resQuantitiesWarehouseSumTask = await groupedDb.ToListAsync(cancellationToken);
            // Nothing in stock means no detail queries run at all.
            if (!resQuantitiesWarehouseSumTask.Any())
            {
                return new List<SerialnumberQuantityValuesDto>();
            }

            #region Vorbereitung für Detail

            // Lagerids holen für die Lager die relevant sind von den Ergebnissen der WHS Query
            var depositIds = resQuantitiesWarehouseSumTask.Select(q => q.DepositId).Distinct()
                .ToList();

            // Loads deposit DTOs only for deposits that hold found stock; IsStockpositionActive on
            // these later decides whether results are split per stock position.
            var itemsDeposits = await DepositHelper.Gets(
                warehouseContext.Depots.Where(q => depositIds.Contains(q.ID))
                , cancellationToken);

            // Alle ArticleIds der gefundenen Artikel aus den erste Ergebnissen des WHS holen
            var articleIds = resQuantitiesWarehouseSumTask.Select(q => q.ArticleId).Distinct().ToList();
            var serialnumberIds = resQuantitiesWarehouseSumTask.Select(q => q.SerialNumberId).Distinct().ToList();

            // Serial number DTOs are looked up by id when the result rows are built; a missing
            // entry leaves SerialNumber null.
            var itemsSerialnumbers = await SerialnumberHelper.Gets(
                articleContextReadOnly.Seriennummern.Where(q => serialnumberIds.Contains(q.ID)), cancellationToken);

            // Article DTOs for every article found; a missing entry leaves Article null in the
            // template rows.
            var itemsArticles = await ArticleHelper.Gets(
              articleContextReadOnly.Artikel.Where(q => articleIds.Contains(q.ID)), 
              viewContext, 
              radixSprId, 
              cancellationToken);

            // Lagerids holen, wenn die Beschaffungsvorschlagsmengen berechnet werden
            var depositIdsToRead = new List<string> { "EMTPYID" };  // einen Wert setzen der nie gegen die Datenbank greift
            // A null flag counts as false. In that case the three reservation queries below filter
            // on the placeholder id instead of the found deposits, so their per-article values are
            // meant to stay null.
            if (request.ReadQuantitiesForCalculationAvailability ?? false)
            {
                depositIdsToRead = depositIds;
            }

            // PackingListDocumentTypes holen, wenn die Beschaffungsvorschlagsmengen berechnet werden
            var packingListDocumentTypes = new List<int> { -1 };  // einen Wert setzen der nie gegen die Datenbank greift
            // The same flag selects the sales document types counted as commissioned stock;
            // otherwise -1 is used as a type filter.
            if (request.ReadQuantitiesForCalculationAvailability ?? false)
            {
                // These codes are compared with FakturierSchablonen.DokumentArt in the sales query
                // further down.
                packingListDocumentTypes = new List<int>{
                    13, // DeliveryNote
                    15, // RetoureNote
                    16  // DemandNote
                };
            }

            // ArticleReservationen
            // Bestellte Mengen holen
            var itemsQuantityAvailableAwaiting = await articleContextReadOnly.ArtikelReservierungen.Where(q =>
                        articleIds.Contains(q.ArtID) &&
                        depositIdsToRead.Contains(q.DepotID))
                    .GroupBy(q => new { q.ArtID, q.DepotID })
                    .Select(q => new
                    {
                        ArtID = q.Key.ArtID,
                        DepotID = q.Key.DepotID,
                        Menge = q.Sum(x => x.BestMenge)
                    })
                    .ToListAsync(cancellationToken);

            // Verfügbare Mengen holen
            var itemsQuantityAvailable = await articleContextReadOnly.ArtikelReservierungen.Where(q =>
                        articleIds.Contains(q.ArtID) &&
                        depositIdsToRead.Contains(q.DepotID))
                    .GroupBy(q => new { q.ArtID, q.DepotID })
                    .Select(q => new
                    {
                        ArtID = q.Key.ArtID,
                        DepotID = q.Key.DepotID,
                        Menge = q.Sum(x => x.BestMengeFrei)
                    })
                    .ToListAsync(cancellationToken);

            // ArticleReservationenDetail            
            var earliestPlannedEntrance = await articleContextReadOnly.ArtikelReservierungenDetail.Where(q =>
                        articleIds.Contains(q.ArtID) &&
                        depositIdsToRead.Contains(q.DepotID))
                    .GroupBy(q => new { q.ArtID, q.DepotID })
                    .Select(q => new
                    {
                        ArtID = q.Key.ArtID,
                        DepotID = q.Key.DepotID,
                        Datum = q.Min(x => x.BestDatum)
                    })
                    .ToListAsync(cancellationToken);
            #endregion

            #region Detailberechnung
            // Template rows form the cross product of found deposits and found articles, even for
            // pairs without serial stock. For example, 2 deposits × 3 articles give 6 rows. They
            // serve only as a lookup and are never returned.
            var itemsDepot = new List<SerialnumberQuantityValuesDto>();

            #region Berechnung

            // Schleife für jedes einzeln Lager
            foreach (var depositId in depositIds)
            {
                // Schleife für jede einzelnen Artikel
                foreach (var articleId in articleIds)
                {

                    // Each reservation value is the sum or minimum for that article and deposit
                    // pair, or null when the grouped query returned no entry for the pair.
                    var itemDepot = new SerialnumberQuantityValuesDto
                    {
                        Deposit = itemsDeposits.FirstOrDefault(q => q.Id == depositId),
                        Article = itemsArticles.FirstOrDefault(q => q.Id == articleId),
                        QuantityPurchasing = itemsQuantityAvailableAwaiting.FirstOrDefault(q => q.ArtID == articleId && q.DepotID == depositId)?.Menge,
                        QuantityFreeInputs = itemsQuantityAvailable.FirstOrDefault(q => q.ArtID == articleId && q.DepotID == depositId)?.Menge,
                        EarliestPlannedEntrance = earliestPlannedEntrance.FirstOrDefault(q => q.ArtID == articleId && q.DepotID == depositId)?.Datum
                    };

                    itemsDepot.Add(itemDepot);
                }
            }

            #endregion

            #region Details holen
            // Only this list is returned; it is filled from serialNumberQuantitiesToCheck below.
            var itemsSerialnumber = new List<SerialnumberQuantityValuesDto>();

            // Suchergebnisse zusammentragen und verarbeiten
            var serialNumberQuantitiesToCheck = resQuantitiesWarehouseSumTask.Where(q => !String.IsNullOrWhiteSpace(q.DepositId)).ToList();
            var serialNumberIdsToCheck = serialNumberQuantitiesToCheck.Select(q => q.SerialNumberId).Distinct().ToList();
            // The last-entrance query keeps only movements with this Buchung value: 2 when the
            // flag is set, -1 otherwise.
            var buchung = (request.ReadQuantitiesForCalculationAvailability ?? false) ? 2 : -1;
            // Rows with a blank DepositId are dropped first; if none remain, the empty list is
            // returned.
            if (serialNumberIdsToCheck.Any())
            {
                // Limits the stock position, sales and movement queries to deposits that actually
                // appear in the remaining rows.
                var depositIdsToCheck = serialNumberQuantitiesToCheck.Select(q => q.DepositId).Distinct().ToList();

                // StockPosition searchquery
                var queryWarehouseStockPositionsDb = warehouseContextReadOnly.StellplaetzeSummen.Where(q => serialNumberIdsToCheck.Contains(q.Snid) && depositIdsToCheck.Contains(q.DepotID) && q.Menge > 0);

                // Per-position rows then come only from the requested stock position;
                // deposit-level rows still carry the full deposit sum.
                if (!string.IsNullOrWhiteSpace(request.StockPositionId))
                {
                    queryWarehouseStockPositionsDb = queryWarehouseStockPositionsDb.Where(q => q.StplID == request.StockPositionId);
                }

                // With ConsiderPickedQuantity set, quantities on stock positions marked
                // InLadelistenNichtVorschlag are left out of the per-position split.
                if ((request.ConsiderPickedQuantity ?? false))
                {
                    queryWarehouseStockPositionsDb = queryWarehouseStockPositionsDb.Where(q => q.Stellplaetze.InLadelistenNichtVorschlag == false);
                }

                // Sums positive stock position quantities per company, deposit, serial number and
                // position; these sums become the Quantity of the per-position rows.
                var resQuantities = await queryWarehouseStockPositionsDb
                .GroupBy(q => new { q.FirmaID, q.DepotID, q.Snid, q.StplID })
                .Select(q => new
                {
                    FirmaID = q.Key.FirmaID,
                    Snid = q.Key.Snid,
                    DepotID = q.Key.DepotID,
                    StplID = q.Key.StplID,
                    Quantity = q.Sum(s => s.Menge)
                }).ToListAsync(cancellationToken);

                // Positions found here are loaded as DTOs; the sales quantities grouped by
                // deposit, position and serial number, and the latest incoming warehouse movement
                // date per serial number and deposit, are read next.
                var stockPositionIds = resQuantities.Select(q => q.StplID).Distinct().ToList();

                // Alle ID holen zu denn StockPosition Daten die gefunden wurden.
                var stockpositions = await StockpositionHelper.Gets(
                    warehouseContext.Stellplaetze.Where(q => stockPositionIds.Contains(q.ID))
                    , cancellationToken);

                // Lager Bestand bei VK holen:
                var resKolloNummern = await salesContextReadOnly.KolloNummern
                    .Where(q =>
                        packingListDocumentTypes.Contains(q.VKLieferscheine.FakturierSchablonen.DokumentArt) && // Lieferschein, Rücklieferung, Ausziehauftrag
                        q.VKLieferscheine.Dokumente.DokumenteZustaende.Status != 3 &&                                                                                       // debitorischer Abgang nicht berücksichtigen
                        serialNumberIdsToCheck.Contains(q.Snid) &&
                        depositIdsToCheck.Contains(q.DepotID) &&
                        q.VKLieferscheineBewegungen.StplID != q.VKLieferscheine.FakturierSchablonen.LagerSchablonen_LadelisteLagerSchabID.StplID)  // Ausnahme Stellplatz welcher noch nicht vorliegt.
                    .GroupBy(q => new { q.DepotID, q.StplID, q.Snid })
                    .Select(q => new
                    {
                        DepotID = q.Key.DepotID,
                        StplID = q.Key.StplID,
                        Snid = q.Key.Snid,
                        Quantity = q.Sum(s => s.Menge)
                    })
                    .ToListAsync(cancellationToken);

                // Letzten Lagereingang je Seriennummer und Lager holen
                var resKolloNummernWhs = await warehouseContextReadOnly.SeriennummernBewegungen
                    .Where(q =>
                        serialNumberIdsToCheck.Contains(q.Snid) &&
                        depositIdsToCheck.Contains(q.DepotID) &&
                        q.Buchung == buchung &&
                        q.Richtung == 1 &&
                        q.Vorzeichen == 1)
                    .GroupBy(q => new { q.Snid, q.DepotID})
                    .Select(q => new
                    {
                        Snid = q.Key.Snid,
                        DepotID = q.Key.DepotID,
                        Datum = q.Max(x => x.LagerBewegungen.Lager.Datum)
                    })
                    .ToListAsync(cancellationToken);

                #region Zusammenführung

                // Schleife für jedes Ergebnis mit Seriennummer und menge und StockPosition
                foreach (var serialNumberQuantity in serialNumberQuantitiesToCheck)
                {
                    // Hier werden einfache Lagerdaten nachgelesen, welche bereits gesammelt vorliegen
                    var item = itemsDepot.FirstOrDefault(q => q.Deposit.Id == serialNumberQuantity.DepositId && q.Article.Id == serialNumberQuantity.ArticleId);
                    // Rows are built only when a template for the deposit and article exists.
                    if (item != null)
                    {
                        // Deposit-level row. QuantityCommissioned takes the sales group whose
                        // StplID is empty, QuantityOrdered falls back to 0 when the reserved
                        // quantity is null or the flag is off, and LastWarehouseEntrance is the
                        // latest incoming date for this serial number and deposit.
                        var itemDepot = new SerialnumberQuantityValuesDto()
                        {
                            Deposit = item.Deposit,
                            Article = item.Article,
                            QuantityPurchasing = item.QuantityPurchasing,
                            QuantityFreeInputs = item.QuantityFreeInputs,
                            EarliestPlannedEntrance = item.EarliestPlannedEntrance,
                            SerialNumber = itemsSerialnumbers.FirstOrDefault(q => q.Id == serialNumberQuantity.SerialNumberId),
                            Quantity = serialNumberQuantity.Quantity,
                            QuantityCommissioned = resKolloNummern.FirstOrDefault(q => q.Snid == serialNumberQuantity.SerialNumberId && q.DepotID == serialNumberQuantity.DepositId && string.IsNullOrEmpty(q.StplID))?.Quantity,
                            QuantityOrdered = (request.ReadQuantitiesForCalculationAvailability ?? false)
                                ? (double)((await packSeriennummern.GetsnaufreserviertemengeAsync(warehouseContext, companyId, serialNumberQuantity.SerialNumberId, "", "", serialNumberQuantity.DepositId)).GetValueOrDefault(0m))
                                : 0d,
                            LastWarehouseEntrance = resKolloNummernWhs.FirstOrDefault(q => q.Snid == serialNumberQuantity.SerialNumberId && q.DepotID == serialNumberQuantity.DepositId)?.Datum
                        };

                        // Rows whose deposit DTO was not loaded are left out of the result.
                        if (itemDepot.Deposit != null)
                        {
                            // Deposits without stock position management return one row per serial
                            // number with the whole deposit quantity.
                            if (!itemDepot.Deposit.IsStockpositionActive)
                            {
                                // Quantity here is the warehouse net sum from the first query, not
                                // a stock position sum.
                                itemsSerialnumber.Add(itemDepot);
                            }
                            else
                            {
                                // StockPosition und Quantity er gefundenen Ergebnisse holen
                                var itemStockPositionsWithQuantities = resQuantities
                                    .Where(q =>
                                        q.DepotID == itemDepot.Deposit.Id &&
                                        q.Snid == serialNumberQuantity.SerialNumberId &&
                                        q.Quantity > 0
                                    ).ToList();

                                // If no positive position sum exists, for example because the
                                // StockPositionId filter removed it, this serial number gets no
                                // row for the deposit at all.
                                foreach (var stockPositionQuantity in itemStockPositionsWithQuantities)
                                {
                                    // Quantity and QuantityCommissioned are matched to this stock
                                    // position; the ordered, purchasing, free and date values
                                    // repeat the deposit-level row.
                                    var itemStockPosition = new SerialnumberQuantityValuesDto()
                                    {
                                        Deposit = itemDepot.Deposit,
                                        Article = itemDepot.Article,
                                        SerialNumber = itemDepot.SerialNumber,
                                        StockPosition = stockpositions.FirstOrDefault(q => q.Id == stockPositionQuantity.StplID),
                                        Quantity = stockPositionQuantity.Quantity,
                                        QuantityCommissioned = resKolloNummern.FirstOrDefault(q =>
                                        q.Snid == serialNumberQuantity.SerialNumberId &&
                                        q.DepotID == serialNumberQuantity.DepositId &&
                                        q.StplID == stockPositionQuantity.StplID)?.Quantity,
                                        QuantityOrdered = itemDepot.QuantityOrdered,
                                        QuantityPurchasing = itemDepot.QuantityPurchasing,
                                        QuantityFreeInputs = itemDepot.QuantityFreeInputs,
                                        EarliestPlannedEntrance = itemDepot.EarliestPlannedEntrance,
                                        LastWarehouseEntrance = itemDepot.LastWarehouseEntrance
                                    };
                                    itemsSerialnumber.Add(itemStockPosition);
                                }
                            }
                        }
                    }
                }

                #endregion
            }

            #endregion

            #endregion
            // Empty when no serial stock was found, when the stock position had no depot, or when
            // every row was filtered out.
            return itemsSerialnumber;
        }

        /// <summary>
        /// SerialnumberQuantitiesTemp
        /// </summary>
        private class SerialnumberQuantitiesTemp
        {
            /// <summary>
            /// Filled from the grouped DepotID; empty ones are dropped before the detail rows are
            /// built.
            /// </summary>
            public string DepositId { get; set; }

            public string ArticleId { get; set; }

            public string SerialNumberId { get; set; }

            /// <summary>
            /// Net stock of the group: the sum of incoming minus outgoing over the rows that have a
            /// positive balance.
            /// </summary>
            public double Quantity { get; set; }
        }
    }
}
