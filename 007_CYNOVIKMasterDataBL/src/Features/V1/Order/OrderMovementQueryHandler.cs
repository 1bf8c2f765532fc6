/*
 * Builds order movement rows for the current user's company. Orders whose order date or delivery
 * date falls in the requested range are read from the sales context. They are then enriched with
 * article ID codes from master data and with summed stock quantities from the warehouse context;
 * both lookups run in batches of at most 999 IDs and fill dictionaries that the final loop reads
 * by key. The loop drops orders without a known article, orders outside the optional tax filter
 * and orders without quantity, then derives tax-inclusive prices, converted quantities and margin
 * figures. Rows come back in the order the orders query returned them.
 */
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V1.ConvertedUnits;
using CYNOVIK.MasterData.BL.Features.V1.DocumentState;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Order;

/// <summary>
/// Request handler that only reads: every query uses AsNoTracking and nothing is saved to any of
/// the three contexts.
/// </summary>
public class OrderMovementQueryHandler(
    MasterDataContextReadOnly context, SalesContextReadOnly salesContextReadOnly, WarehouseContextReadOnly warehouseContextReadOnly,
    ICurrentUserResolverService currentUserResolverService) : IRequestHandler<OrderMovementQuery, List<OrderMovementDto>>
{
    /// <summary>
    /// These fields hold the primary-constructor parameters so the handler can reach the three
    /// read-only contexts and the current-user service.
    /// </summary>
    private MasterDataContextReadOnly context = context;
    private SalesContextReadOnly salesContextReadOnly = salesContextReadOnly;
    private WarehouseContextReadOnly warehouseContextReadOnly = warehouseContextReadOnly;
    private ICurrentUserResolverService currentUserResolverService = currentUserResolverService;

    /// <summary>
    /// Uses StartDate and EndDate for the order query, ArticleIdCode only for the stock lookup and
    /// TaxNumber only inside the loop.
    /// </summary>
    public async Task<List<OrderMovementDto>> Handle(OrderMovementQuery request, CancellationToken cancellationToken)
    {
        var orderMovements = new List<OrderMovementDto>();

        // Only the orders query filters by company; the article and stock lookups are narrowed
        // solely through IDs taken from these orders.
        string companyId = currentUserResolverService.CompanyId;
        UserLanguage language = currentUserResolverService.Language;

        // Both date tests are inclusive. An order dated before StartDate still qualifies when its
        // delivery date lies inside the range, and the reverse also holds.
        var orders = await salesContextReadOnly.Orders
            .Where(x => x.CompanyId == companyId)
            .Where(x =>
                (x.BestellDatum >= request.StartDate && x.BestellDatum <= request.EndDate) || 
                (x.LieferDatum >= request.StartDate && x.LieferDatum <= request.EndDate))
            .Select(order => new
            {
                ID = order.Id,
                order.VaterSNID,
                order.Primanota,
                order.PositionVKOSNID,
                order.AdrVKBSNID,
                order.BelegNr,
                order.Menge,
                order.PosBetrag,
                order.PosDB1,
                order.PosDB2,
                order.PosDB3,
                order.Skonto,
                order.SkontoHuB,
                order.IsPreisDB1,
                order.StaffelMenge,
                order.LLastMenge,
                order.FMenge,
                order.BestellDatum,
                order.LieferDatum,
                order.InAuftragLDatum,
                order.Memo,
                order.IsUBAK,
                order.IsFestgeschrieben,
                order.AuftragsBestEinheit,
                order.AuftragsLEAnzahl,
                order.AuftragsLBAnzahl,
                order.InAuftragAnzVKBSNID,
                order.StaffelMengeBSNID,
                order.LAdrSNID,
                order.DocStatus,
                order.DBStandardCO2,
                order.DBStandardCCF,
                order.DBStandardOTC,
                order.DBStandardCOC,
                order.DBStandardCOCPPM,
                order.PosMat,
                order.PosPrV,
                order.PosPoV,
                order.PosPrW,
                order.PosPoW,
                order.DBEKQ,
                order.RekChlZeit,
                order.SosExportDatum,
                order.VkSonder1,
                order.VkSonder2,
                order.VkSonder3,
                order.VkSonder4,
                order.VkSonder5,
                order.BestaetigtDatum,
                order.WeitereLiefertermine,
                order.AnfrageVonKunde,
                order.AbgeschlossenDatum,
                order.WhvAvEkVKalk,
                order.WhvAvEkTat,
                order.WhvAvVkKalk,
                order.WhvAvVkTat,
                order.PoMatZvTLdRechs,
                order.PreisAenderZpt,
                order.PreisFxZpt,
                order.PreisAenderzPt,
                order.PreisFestzPt,
                order.PreisFlexXZpt,
                order.PreisFlexYZpt,
                order.PreisSonderLzPt,
                order.PreisSonderAzPt,
                order.PreisSonderJzPt,
                order.FirstRCPT,
                order.PosPrVKJEinh,
                order.PosPrVKJEPP,
                order.WhvPpH,
                order.WhvOtsH,
                order.WhvPlcrH,
                order.DbnorW,
                order.Db1Lzw,
                order.Db2Lzw,
                order.Db3Lzw,
                order.Db4Lzw,
                order.LpbV,
                order.ZiaOverwriteClassFW,
                order.ZiaOverwriteClassTW,
                order.ZiaOverwriteClassGWB,
                order.ZiaOverwriteClassRI,
                order.ZiaOverwriteClassDB,
                order.StornoDatum,
                order.IndiSperrDatum,
                order.UpdateAtied,
                data = order.Article
            })
            .AsNoTracking()
            .ToListAsync(cancellationToken);

        // Maps each article ID (the order's VaterSNID) to its IdCode; the loop later takes digit
        // and unit segments from this code.
        var articleIdCodes = new Dictionary<string, IdCode>();

        // Collects distinct, non-blank article IDs and queries them in chunks of 999, so no single
        // Contains list exceeds that size.
        foreach (var idsSplitted in orders
            .Where(q => !string.IsNullOrWhiteSpace(q.VaterSNID))
            .Select(q => q.VaterSNID!)
            .Distinct()
            .ToList()
            .SplitIntoChunks(999))
        {
            // IDs are distinct within a chunk, so ToDictionaryAsync sees no duplicate keys. IDs
            // without a matching article are simply absent, and the loop skips their orders.
            var articlesSplitted = await context.Articles
                .Where(a => idsSplitted.Contains(a.Id))
                .AsNoTracking()
                .Select(a => new { ID = a.Id, data = a.IdCode })
                .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

            // Copying with the indexer merges the chunks into one dictionary; a key that appeared
            // again would overwrite the earlier entry instead of throwing.
            foreach (var article in articlesSplitted)
            {
                articleIdCodes[article.Key] = article.Value;
            }
        }

        // Keyed by order ID rather than by article: the stock query matches AufBewID against order
        // IDs.
        var fMengeByArticleDictionary = new Dictionary<string, double>();

        // Order IDs are chunked the same way as the article IDs above.
        foreach (var idsSplitted in orders
            .Select(q => q.ID)
            .Distinct()
            .ToList()
            .SplitIntoChunks(999))
        {
            // Sums LagerMenge per AufBewID and keeps only positive totals. For example, rows of 5
            // and -5 sum to 0 and are dropped, so that order later uses its own quantity. A blank
            // ArticleIdCode disables the substring filter on ArtikelNr; otherwise only stock rows
            // whose ArtikelNr contains it are summed.
            var quantityOfArticlesInStock = await warehouseContextReadOnly.JobStocks
                .Where(a => idsSplitted.Contains(a.AufBewID))
                .Where(a =>
                    string.IsNullOrEmpty(request.ArticleIdCode) || 
                    string.IsNullOrWhiteSpace(request.ArticleIdCode) || 
                    a.ArtikelNr.Contains(request.ArticleIdCode))
                .GroupBy(a => a.AufBewID)
                .Where(g => g.Sum(a => a.LagerMenge) > 0)
                .Select(g => new { AufBewID = g.Key, LagerMenge = g.Sum(a => a.LagerMenge) })
                .ToDictionaryAsync(q => q.AufBewID, q => q.LagerMenge, cancellationToken);

            foreach (var stock in quantityOfArticlesInStock)
            {
                fMengeByArticleDictionary[stock.Key] = stock.Value;
            }
        }

        // Each order is checked and computed independently; a skipped order produces no row.
        foreach (var order in orders)
        {
            // Orders with no article ID, or whose ID found no article in master data, yield no
            // row. The found IdCode is used below as artikelnummer.
            if (string.IsNullOrWhiteSpace(order.VaterSNID) || !articleIdCodes.TryGetValue(order.VaterSNID, out var artikelnummer))
            {
                continue;
            }

            string vatId = order.data?.VATID ?? string.Empty;
            // VATID maps "1" to 19%, "2" to 7%, "4" to 30%, and "3", unknown or missing to 0%.
            // Because of this, a missing article VATID still passes the TaxNumber 3 filter.
            decimal taxPercent = vatId switch
            {
                "1" => 0.19m,
                "2" => 0.07m,
                "3" => 0m,
                "4" => 0.3m,
                _ => 0m
            };

            // TaxNumber 1 to 4 keeps only orders with the matching rate; a null TaxNumber or any
            // other value keeps all orders.
            if (request.TaxNumber.HasValue)
            {
                if (request.TaxNumber.Value == 1 && taxPercent != 0.19m)
                {
                    continue;
                }
                if (request.TaxNumber.Value == 2 && taxPercent != 0.07m)
                {
                    continue;
                }
                if (request.TaxNumber.Value == 3 && taxPercent != 0m)
                {
                    continue;
                }
                if (request.TaxNumber.Value == 4 && taxPercent != 0.3m)
                {
                    continue;
                }
            }

            // ccf stays null when the order has no positive stock total, and it is passed to the
            // DTO in that form.
            double? ccf = fMengeByArticleDictionary.TryGetValue(order.ID, out var lagerMenge) ? lagerMenge : null;

            // The quantity prefers the summed stock and falls back to the order's own figures.
            decimal fMenge = (decimal)(ccf ?? 0);
            // With no stock total, FMenge 10 and LLastMenge 4 give 6; with a stock total of 3, the
            // result is 3. It is 0 only when the stock total is 0 and Menge is 0, or when the
            // fallback difference itself is 0.
            fMenge = (fMenge == 0 && order.Menge == 0) ? 0 : (fMenge == 0 ? (order.FMenge - order.LLastMenge) : fMenge);

            // Skips orders without any quantity. A zero fallback (FMenge equal to LLastMenge)
            // still passes this check when Menge is non-zero.
            if (fMenge == 0 && order.Menge == 0)
            {
                continue;
            }

            // Reads the two characters at positions 2 and 3 of the article code as a number.
            // Substring throws if the code has fewer than four characters, and Int32.Parse throws
            // if those characters are not digits.
            int ladeeinheit = Int32.Parse(artikelnummer.Value!.Substring(2, 2));

            // Divides the quantity by the area of a circle whose diameter is ladeeinheit. With
            // ladeeinheit 10 the area is about 78.54, so fMenge 157.08 gives 2. A zero ladeeinheit
            // yields null instead of dividing by zero.
            decimal? fMengeM2 = ladeeinheit == 0 ? null : fMenge / (decimal?)(3.141592653589793 * ((ladeeinheit / 2.0) * (ladeeinheit / 2.0)));
            // Dividing by π/180 scales by about 57.2958; fMenge 1 gives roughly 57.3.
            decimal? fMengeGrad = fMenge / (decimal?)(3.141592653589793 / 180);

            // Adds the tax rate to the unit price. For example, PosPrVKJEinh 100 with VATID "1"
            // gives 119.
            decimal priceE = (decimal)order.PosPrVKJEinh * (1 + taxPercent);
            // Takes 15 parts in 145 of the net unit price, so 145 gives 15. Tax is not applied
            // here.
            decimal priceSDB = (((decimal)order.PosPrVKJEinh * 0.15m) / 1.45m);

            // Sums the four standard factors (null counts as 0), subtracts 1, multiplies by
            // PosBetrag, then subtracts COCPPM times 100. For example, PosBetrag 200 with factors
            // summing to 1.1 gives 20, and COCPPM 0.05 brings it to 15.
            decimal sdb = (decimal)order.PosBetrag *
                ((order.DBStandardCO2 == null ? 0 : (decimal)order.DBStandardCO2) 
                +
                (order.DBStandardCCF == null ? 0 : (decimal)order.DBStandardCCF)
                +
                (order.DBStandardOTC == null ? 0 : (decimal)order.DBStandardOTC)
                +
                (order.DBStandardCOC == null ? 0 : (decimal)order.DBStandardCOC)
                - 1m)
                -
                ((order.DBStandardCOCPPM == null ? 0 : (decimal)order.DBStandardCOCPPM) * 100m);

            // The wrapped quantity, not fMenge directly, drives the zero checks and the extended
            // price below.
            var stockFMenge = new ConvertedUnitWithRoundedValue(fMenge);
            // The unit is the three characters at positions 4 to 6 of the article code, so that
            // code must be at least seven characters long.
            var einheit = new IdCode(artikelnummer.Value!.Substring(4, 3));
            var ladeeinheitUnit = new ConvertedUnitWithRoundedValue(ladeeinheit);
            // Fixed at 1; no company parameter is read here.
            int companyParameterFaktor = 1;
            var kaNr = new IdCode(order.LAdrSNID.Value);
            decimal? ausgangsmenge = (decimal?)order.Menge;

            // A second skip that also treats a null Menge as zero, tested against the wrapped
            // quantity.
            if (stockFMenge.ConvertedValue == 0 && (ausgangsmenge == 0.00m || ausgangsmenge == null))
            {
                continue;
            }

            decimal einzelpreis;
            decimal vKJEPMR;

            // The unit price depends on DocStatus. For any status other than 1, the zero-quantity
            // test decides whether it is 0; for status 1, a zero net unit price sets it to 0.
            if (order.DocStatus != 1)
            {
                if (stockFMenge.ConvertedValue == 0 && (ausgangsmenge == 0.00m || ausgangsmenge == null))
                {
                    einzelpreis = 0;
                }
                else
                {
                    einzelpreis = priceE;
                }
            }
            else
            {
                if ((decimal)order.PosPrVKJEinh == 0m)
                {
                    einzelpreis = 0;
                }
                else
                {
                    einzelpreis = priceE;
                }
            }

            // The extended price follows the same two rules as the unit price. For example, a
            // wrapped quantity of 2 at 119 gives 238.
            if (order.DocStatus != 1)
            {
                if (stockFMenge.ConvertedValue == 0 && (ausgangsmenge == 0.00m || ausgangsmenge == null))
                {
                    vKJEPMR = 0.0m;
                }
                else
                {
                    vKJEPMR = stockFMenge.ConvertedValue * priceE;
                }
            }
            else
            {
                if ((decimal)order.PosPrVKJEinh == 0m)
                {
                    vKJEPMR = 0.0m;
                }
                else
                {
                    vKJEPMR = stockFMenge.ConvertedValue * priceE;
                }
            }

            decimal posMatProFMenge;

            // Material cost follows the same rules but passes PosMat through unchanged rather than
            // scaling it by quantity.
            if (order.DocStatus != 1)
            {
                if (stockFMenge.ConvertedValue == 0 && (ausgangsmenge == 0.00m || ausgangsmenge == null))
                {
                    posMatProFMenge = 0m;
                }
                else
                {
                    posMatProFMenge = (decimal)order.PosMat;
                }
            }
            else
            {
                if ((decimal)order.PosPrVKJEinh == 0.0m)
                {
                    posMatProFMenge = 0m;
                }
                else
                {
                    posMatProFMenge = (decimal)order.PosMat;
                }
            }

            decimal gewinn;

            // The profit is PosDB3 unless the wrapped quantity is 0 and Menge is null or 0.
            if (stockFMenge.ConvertedValue == 0 && ausgangsmenge == null)
            {
                gewinn = 0m;
            }
            else if (stockFMenge.ConvertedValue == 0 && ausgangsmenge == 0)
            {
                gewinn = 0m;
            }
            else
            {
                gewinn = (decimal)order.PosDB3;
            }

            decimal mehrErloes;

            // Unlike the profit test, a null Menge does not zero the surplus here; only a Menge of
            // exactly 0 together with a zero quantity does.
            if (ausgangsmenge == 0 && stockFMenge.ConvertedValue == 0)
            {
                mehrErloes = 0;
            }
            else
            {
                mehrErloes = sdb;
            }

            // Raw order fields come first, then article fields from the Article navigation loaded
            // as data, then the derived values. PosDB1 to PosDB3 appear in both the raw and the
            // derived groups.
            var orderMovementDto = new OrderMovementDto(
                order.Primanota,
                new IdCode(order.PositionVKOSNID!),
                new IdCode(order.AdrVKBSNID!),
                order.BelegNr,
                order.Menge,
                order.PosBetrag,
                order.PosDB1,
                order.PosDB2,
                order.PosDB3,
                order.Skonto,
                order.SkontoHuB,
                order.IsPreisDB1,
                order.StaffelMenge,
                order.LLastMenge,
                fMenge,
                fMengeM2,
                fMengeGrad,
                order.BestellDatum,
                order.LieferDatum,
                order.InAuftragLDatum,
                order.Memo,
                order.IsUBAK,
                order.IsFestgeschrieben,
                order.AuftragsBestEinheit,
                order.AuftragsLEAnzahl,
                order.AuftragsLBAnzahl,
                order.InAuftragAnzVKBSNID,
                order.StaffelMengeBSNID,
                order.LAdrSNID,
                artikelnummer,
                new DocumentStateDto((ArticleState)order.data.Status, null),
                order.data.VATID,
                order.data.KatA,
                order.data.KatB,
                order.data.GFGKZ,
                order.data.Abfolgestatus,
                order.data.MIWerk,
                order.data.Wertklasse,
                order.data.Warengruppe,
                order.data.AlterPreis,
                order.data.MIFI,
                order.data.QMIndikation,
                order.data.BBVIndikation,
                order.data.ECCNIndikation,
                order.data.ISKMIndikation,
                order.data.SchrottIndikation,
                order.data.Pruefdatum,
                order.data.Sperrdatum,
                order.data.MEHDatum,
                order.data.Neu_Aufnahmedatum,
                order.data.Mindesthaltbarkeit,
                order.data.Ursprungsland,
                order.data.Bezugslaender,
                order.data.Differenzzolltarif,
                order.data.Erstdatum,
                order.data.IsRohmaterial,
                order.data.IsGesperrt,
                order.data.IsGesperrtQM,
                order.data.IsGesperrtMEH,
                order.data.IsReDevMat,
                order.data.IsMaketo_order_Mat,
                order.data.IsChargenpflicht,
                order.data.IsGewichtpflicht,
                order.data.IsKanban,
                order.data.IsReSeMat,
                order.data.InBE,
                order.data.ResBE,
                order.data.ErstBE,
                order.data.LetstBE,
                order.DocStatus,
                order.DBStandardCO2,
                order.DBStandardCCF,
                order.DBStandardOTC,
                order.DBStandardCOC,
                order.DBStandardCOCPPM,
                order.PosMat,
                order.PosPrV,
                order.PosPoV,
                order.PosPrW,
                order.PosPoW,
                order.DBEKQ,
                order.RekChlZeit,
                order.SosExportDatum,
                order.VkSonder1,
                order.VkSonder2,
                order.VkSonder3,
                order.VkSonder4,
                order.VkSonder5,
                order.BestaetigtDatum,
                order.WeitereLiefertermine,
                order.AnfrageVonKunde,
                order.AbgeschlossenDatum,
                order.WhvAvEkVKalk,
                order.WhvAvEkTat,
                order.WhvAvVkKalk,
                order.WhvAvVkTat,
                order.PoMatZvTLdRechs,
                order.PreisAenderZpt,
                order.PreisFxZpt,
                order.PreisAenderzPt,
                order.PreisFestzPt,
                order.PreisFlexXZpt,
                order.PreisFlexYZpt,
                order.PreisSonderLzPt,
                order.PreisSonderAzPt,
                order.PreisSonderJzPt,
                order.FirstRCPT,
                order.PosPrVKJEinh,
                order.PosPrVKJEPP,
                order.WhvPpH,
                order.WhvOtsH,
                order.WhvPlcrH,
                order.DbnorW,
                order.Db1Lzw,
                order.Db2Lzw,
                order.Db3Lzw,
                order.Db4Lzw,
                order.LpbV,
                order.ZiaOverwriteClassFW,
                order.ZiaOverwriteClassTW,
                order.ZiaOverwriteClassGWB,
                order.ZiaOverwriteClassRI,
                order.ZiaOverwriteClassDB,
                order.StornoDatum,
                order.IndiSperrDatum,
                order.UpdateAtied,
                ccf,
                stockFMenge,
                einheit,
                ladeeinheitUnit,
                ladeeinheit,
                companyParameterFaktor,
                kaNr,
                priceE,
                order.PosDB1,
                order.PosDB2,
                order.PosDB3,
                sdb,
                priceSDB,
                ausgangsmenge,
                einzelpreis,
                vKJEPMR,
                posMatProFMenge,
                gewinn,
                mehrErloes
            );

            orderMovements.Add(orderMovementDto);
        }

        // Empty when no order qualifies, for example when the date range matches nothing or every
        // order was filtered out.
        return orderMovements;
    }
}
