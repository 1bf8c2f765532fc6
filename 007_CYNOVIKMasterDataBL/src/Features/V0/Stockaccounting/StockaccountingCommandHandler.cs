/*
 * Handles three mediator commands that create, relocate and delete stock movement bookings. The
 * post path resolves the target depot and stock position, asks PrepareStockaccountingAddCommand
 * for correction bookings per article until the requested amount is covered, removes the source
 * rows matched by serial number, optionally checks that the resulting sum is exactly 1, then runs
 * PrepareStockaccountingProcessCommand for each new booking. The patch path repoints movements and
 * their serial number movements from an old stock position to a new one and saves once at the end.
 * The delete path removes bookings one by one through pack1114, adjusting stock only for entries
 * from the current month. Most lookups run against the read-only contexts.
 */
using JalraRo.BL.Radix.Security.Data;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features.V0.Stockaccounting.Extensions;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using CYNOVIK.MasterData.BL.Messages;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;
using System.Transactions;

namespace CYNOVIK.MasterData.BL.Features.V0.Stockaccounting;

public partial class StockaccountingCommandHandler :
    IRequestHandler<StockaccountingPostCommand, StockaccountingResultDto>,
    IRequestHandler<StockaccountingPatchCommand, bool>,
    IRequestHandler<StockaccountingDeleteCommand, bool>
{
    private readonly IMediator mediator;
    private readonly MasterDataContextReadOnly masterDataContextReadOnly;
    /// <summary>
    /// Tracking context: the serial-number row removals in the post handler and the position
    /// rewrites in the patch handler are made and saved through it.
    /// </summary>
    private readonly WarehouseContext context;
    private readonly WarehouseContextReadOnly contextReadOnly;
    private readonly IPack1114 pack1114;
    private readonly IPackLagerintern1 packLagerintern1;
    private readonly IPack1678 pack1678;
    private readonly IPackArtikel packArtikel;
    private readonly IPackLager packLager;
    private readonly ICurrentUserResolverService currentUserResolverService;

    public StockaccountingCommandHandler(
        IMediator mediator,
        MasterDataContextReadOnly masterDataContextReadOnly,
        WarehouseContext context,
        WarehouseContextReadOnly contextReadOnly,
        IPack1114 pack1114,
        IPackLagerintern1 packLagerintern1,
        IPack1678 pack1678,
        IPackArtikel packArtikel,
        IPackLager packLager,
        ICurrentUserResolverService currentUserResolverService)
    {
        this.mediator = mediator;
        this.masterDataContextReadOnly = masterDataContextReadOnly;
        this.context = context;
        this.contextReadOnly = contextReadOnly;
        this.pack1114 = pack1114;
        this.packLagerintern1 = packLagerintern1;
        this.pack1678 = pack1678;
        this.packArtikel = packArtikel;
        this.packLager = packLager;
        this.currentUserResolverService = currentUserResolverService;
    }


    /// <summary>
    /// Returns a result built from the in-memory stockAccountingToAdd and the loaded article rows;
    /// that object only feeds the result and is not added to a context here. Any thrown exception
    /// stops the run at that point, after whatever SaveChangesAsync calls have already been made.
    /// </summary>
    public async Task<StockaccountingResultDto> Handle(StockaccountingPostCommand request, CancellationToken cancellationToken)
    {
        // Messages are always looked up with a fixed "DE" language claim, whoever the caller is.
        var userLanguage = new JalraRo.Core.Base.Common.UserLanguage(claims: new Claim("language", "DE"));

        var companyId = await contextReadOnly.GetCompanyId().ConfigureAwait(false);
        var userId = await contextReadOnly.GetUserId().ConfigureAwait(false);

        // load main stockAccounting data
        var stockAccountingToAdd = new LagerBewegungenDb
        {
            FirmaID = companyId,
            Bewegungsart = request.ChangeReasons,
            Buchungsart = request.BookingType,
            ArtID = request.ArticleId,
            Menge = request.Amount,
            Barcode = request.Barcode,
            Pruefen = request.NeedsApproval,
            Pruefstimme = request.NumberOfNeededApprovals,
            BuchungNv = request.ApproveWithArba,
            DepotID = request.IsInbound ? request.DepositTargetId : request.DepositSourceId,
            StplID = request.IsInbound ? request.StockpositionTargetId : request.StockpositionSourceId,
            GegenDepotID = request.IsInbound ? request.DepositSourceId : request.DepositTargetId,
            GegenStplID = request.IsInbound ? request.StockpositionSourceId : request.StockpositionTargetId,
            EingangDatum = request.DocumentDate,
            ReferenzDatum = request.DocumentDate,
            CreationDate = DateTime.UtcNow,
            CreationUser = userId,
            BezugsID =	userLanguage["StockaccountingCommandHandler.SusumKorrektur"]
        };

        // Inbound bookings take the target side as their own position and outbound ones the source
        // side. For example, IsInbound false with source depot D1 gives D1 here, the same choice
        // as DepotID above.
        var depositTargetId = request.IsInbound
            ? request.DepositTargetId
            : request.DepositSourceId;

        var stockpositionTargetId = request.IsInbound
            ? request.StockpositionTargetId
            : request.StockpositionSourceId;

        // load keys to check stockaccouts after transaction complete
        var stockPositionTarget = await contextReadOnly.StockPositions
            .Where(q => q.DepotID == depositTargetId)
            .Where(q => q.ID == stockpositionTargetId)
            .Select(q => new StockPositionTemp
            {
                DepositId = q.DepotID,
                Type = q.Typ,
                State = q.Zustand,
                Id = q.ID
            })
            .FirstOrDefaultAsync(cancellationToken);

        // A depot and position id that match no stock position stop the booking.
        if (stockPositionTarget == null)
        {
            throw new Exception(userLanguage["StockaccountingCommandHandler.StellplatzNichtGefunden"]);
        }

        // Positions of type 200 take their stock from pack1114.LieferDepotBestimmen; every other
        // type uses the target depot as the stock.
        var stockId = stockPositionTarget.Type == 200
            ? pack1114.LieferDepotBestimmen(companyId, depositTargetId, stockPositionTarget.State, BlApps.Auftrag, userId)
            : depositTargetId;

        var stock = await pack1678.DeterminateStockBlKey(stockId, stockPositionTarget.DepositId, stockPositionTarget.Id, cancellationToken)
            .ConfigureAwait(false);


        // Buchen mit SN with PrepareBooking >>>

        var stockAccountingIds = new List<string>();

        // Loads the article rows for the requested article and serial number ids; their ArticleId,
        // SerialnoId and Amount drive the grouping, booking and removal below.
        var articles = await contextReadOnly.AccountingSusumNeueArtikelmenge(request.ArticleId, request.NeededSnoIds, cancellationToken);

        // An empty list is only an error when ValidOnly is false; with ValidOnly the loop is
        // skipped and the sum check below decides.
        if (request.ValidOnly == false && articles.Count == 0)
        {
            throw new Exception(userLanguage["StockaccountingCommandHandler.ErrorArticleNotAllowedForZeroAccount"]);
        }
        
        // Each article id is booked separately, so the amount target below applies per group and
        // not across groups.
        var groupedByArticle = articles.GroupBy(x => x.ArticleId);
        foreach (var articleGroup in groupedByArticle)
        {
            //get depotid for the Article
            var depotdaten = await masterDataContextReadOnly.ArtikelDepotdaten
            .Where(q => q.FirmaID == companyId)
            .Where(q => q.ArtikelID == articleGroup.Key && q.StockID == request.DepositTargetId)
            .ToListAsync();


            // Depot data must exist for the company and the request's raw DepositTargetId, not the
            // IsInbound-resolved depot; only the first match's DepotID is used as the booking
            // source.
            if (depotdaten.Count == 0)
            {
                throw new Exception(userLanguage["StockaccountingCommandHandler.ArtNichtinDepot"]);
            }

            var depotId = depotdaten.FirstOrDefault()?.DepotID;

            var stockAccountingToAdded = new List<LagerBewegungenDb>();

            // Running total of the amounts returned by the prepare command for this group.
            double TotalMenege = 0;

            foreach (var item in articleGroup)
            {
                // Bookings are added while the total is at most the requested amount, so the last
                // one can overshoot. Example: Amount 2 and three rows of 1 give totals 1, 2, 3,
                // because 2 <= 2 still admits the third.
                if (TotalMenege <= request.Amount)
                {
                    // Each prepared booking is an inbound correction into stockId with source
                    // position "-1". Its dates use local time, while CreationDate of the main
                    // record uses UTC.
                    var Addstockaccounting = await mediator.Send(new PrepareStockaccountingAddCommand()
                    {
                        ArticleId = item.ArticleId,
                        ChangeReasons = request.ChangeReasons,
                        CreationDate = DateTime.Now,
                        CreationUser = userId,
                        DepositSourceId = depotId,
                        DepositTargetId = stockId,
                        StockpositionSourceId = "-1",
                        StockpositionTargetId = null,
                        NeedsApproval = request.NeedsApproval,
                        NumberOfNeededApprovals = request.NumberOfNeededApprovals,
                        ApproveWithArba = request.ApproveWithArba,
                        IsInbound = true,
                        BookingType = BookingTypes.Correction,
                        DocumentDate = DateTime.Now,
                    })
                    .ConfigureAwait(false);

                    TotalMenege += Addstockaccounting.Amount;
                    stockAccountingToAdded.Add(Addstockaccounting);
                }

            }

            // Drops trailing bookings as long as removing one still leaves the total at or above
            // Amount, and always keeps at least one. Continuing the example: 3 - 1 = 2 >= 2
            // removes the third and leaves a total of 2; then 2 - 1 = 1 < 2 stops with two
            // bookings.
            while (stockAccountingToAdded.Count > 1
                && (TotalMenege - stockAccountingToAdded.Last().Amount) >= request.Amount)
            {
                TotalMenege -= stockAccountingToAdded.Last().Amount;
                stockAccountingToAdded.RemoveAt(stockAccountingToAdded.Count - 1);
            }
        

            // The list is only empty when no row passed the first check, for example with a
            // negative Amount; the message then reports the group's total amount.
            if (stockAccountingToAdded.Count == 0)
            {
                var endMenge = articleGroup.Sum(en => en.Amount);
                throw new Exception($"{userLanguage["StockaccountingCommandHandler.Keineartikel1"]} {endMenge}{userLanguage["StockaccountingCommandHandler.Keineartikel2"]}");
            }
            else //buchung ok -> dann patchen
            {
                // The ids are collected here and processed after all groups are done.
                stockAccountingIds.AddRange(stockAccountingToAdded.Select(s => s.ID));

                var sc = context.LagerBewegungen;

                // Every row of the group is removed, not only the rows whose bookings were kept.
                // First throws if no movement carries the row's serial number id, and each removal
                // is saved immediately.
                foreach (var item in articleGroup)
                {
                    var stockaccountingItem =  context.LagerBewegungen
                                       .Where(t => t.SeriennrID == item.SerialnoId)
                                       .First();

                    sc.Remove(stockaccountingItem);
                    await context.SaveChangesAsync();            
                          
                }
            }

        }

        decimal? summeArtikel = 0;

        //bei nur valid artikel muss summe 1 sein
        if (request.ValidOnly)
        {
            (bool Islager, ArtikelDb Artikel) lagerInfos = await packArtikel.FindArtLieferbar
                    (request.ArticleId, companyId)
                   .ConfigureAwait(false);

            var artikel = lagerInfos.Item2;


            // Sums Menge over bookings with BuchungStatus 1 for the article at the resolved
            // position whose counter position is "-1" and whose approval settings equal the
            // request's. Rows with BuchungNvnoetig false are excluded, and rows from earlier runs
            // that match also count.
            summeArtikel = await context.LagerBewegungen.Where(x => x.ArtID == request.ArticleId &&
                                                                x.Pruefen == request.NeedsApproval &&
                                                                x.Pruefstimme == request.NumberOfNeededApprovals &&
                                                               x.BuchungNv == request.ApproveWithArba &&
                                                               x.GegenStplID == "-1" &&
                                                               x.StplID == stockpositionTargetId &&
                                                               x.BuchungStatus == 1 &&
                                                               x.BuchungNvnoetig != false)
                                                            .SumAsync(m => m.Menge);

            // Any sum other than exactly 1 fails, including 0. The message template gets the sum
            // and the article's unit put into its {ArticleMenge} and {ArticleEinheit}
            // placeholders.
            if (summeArtikel != 1)
            {
                var exep = userLanguage["StockaccountingCommandHandler.Withsn2"];
                exep = exep.Replace("{ArticleMenge}", summeArtikel.ToString());
                exep = exep.Replace("{ArticleEinheit}", artikel.Einheit);

                throw new Exception(exep);
            }

        }

        // Every booking is confirmed with today's local date at midnight.
        var now = DateTime.Now.Date;
        foreach (var accountingId in stockAccountingIds)
        {
            // Each booking is reloaded by id, and FirstAsync throws if it is missing. Its serial
            // number movements are saved before the process command runs for that single id.
            var stockaccountingMovement = await contextReadOnly.LagerBewegungen
                .Where(q => q.ID == accountingId)
                .FirstAsync(cancellationToken);

            await contextReadOnly.SaveSeriennummernBewegungen(stockaccountingMovement, stockaccountingMovement.SeriennrID);

            await mediator.Send(new PrepareStockaccountingProcessCommand()
            {
                StockaccountingIds = new List<string> { accountingId },
                ConfirmationDate = now,
                CompanyId = companyId,
                UserId = userId
            }, cancellationToken)
           .ConfigureAwait(false);
        }

        // stockAccountingIds.First() needs at least one collected booking, so this branch throws
        // when no article group produced any.
        if (request.InventarisiertBei != null)// Wenn Inventarisiert bei ausgefüllt ist anpassen
        {
            var stockaccountingMovement = await contextReadOnly.LagerBewegungen
                .Where(q => q.ID == stockAccountingIds.First())
                .FirstAsync(cancellationToken);

            // The first booking's ID is replaced by the given value and its BezugsID is cleared
            // before the tracking context is saved.
            stockaccountingMovement.ID = request.InventarisiertBei;
            stockaccountingMovement.BezugsID = "";

            await context.SaveChangesAsync(cancellationToken);
        }

        return stockAccountingToAdd.ToResult(articles);

    }

    /// <summary>
    /// Moves every movement that references StockpositionIdOld on either side to
    /// StockpositionIdTargetNew, taking the depot from the new position, and applies the same rule
    /// to each movement's serial number movements. All edits are saved in one SaveChangesAsync, and
    /// the method always returns true.
    /// </summary>
    public async Task<bool> Handle(StockaccountingPatchCommand request, CancellationToken cancellationToken)
    {
        // load new positions
        var stockpositionNew = await mediator.Send(new StockpositionGetQuery()
                {
                    Id = request.StockpositionIdTargetNew
                }, cancellationToken);

        var stockaccountingMovementToChange = await context.LagerBewegungen
            .Where(q => q.StplID == request.StockpositionIdOld || q.GegenStplID == request.StockpositionIdOld)
            .ToListAsync(cancellationToken);

        foreach (var stockaccountingMovement in stockaccountingMovementToChange)
        {
            // Both checks run independently, so a movement with the old position on both sides
            // gets both sides rewritten.
            if (stockaccountingMovement.StplID == request.StockpositionIdOld)
            {
                // aktuelle Position gefunden
                stockaccountingMovement.StplID = stockpositionNew.Id;
                stockaccountingMovement.DepotID = stockpositionNew.Deposit.Id;
            }
            if (stockaccountingMovement.GegenStplID == request.StockpositionIdOld)
            {
                // aktuelle Position gefunden
                stockaccountingMovement.GegenStplID = stockpositionNew.Id;
                stockaccountingMovement.GegenDepotID = stockpositionNew.Deposit.Id;
            }

            // seriennummer_bewegung payload
            var serialnoMovements = await context.SeriennummernBewegungen
                .Where(q => q.LagerBewID == stockaccountingMovement.ID)
                .ToListAsync(cancellationToken);

            foreach (var serialnoMovement in serialnoMovements)
            {
                if (serialnoMovement.StplID == request.StockpositionIdOld)
                {
                    // aktuelle Position gefunden
                    serialnoMovement.StplID = stockpositionNew.Id;
                    serialnoMovement.DepotID = stockpositionNew.Deposit.Id;
                }
                if (serialnoMovement.GegenStplID == request.StockpositionIdOld)
                {
                    // aktuelle Position gefunden
                    serialnoMovement.GegenStplID = stockpositionNew.Id;
                    serialnoMovement.GegenDepotID = stockpositionNew.Deposit.Id;
                }
            }
        }

        await context.SaveChangesAsync();

        return true;
    }

    /// <summary>
    /// Deletes the given bookings in order, each through pack1114.DeleteLagerInfo. An unknown id
    /// (FirstAsync) or a missing EingangDatum throws and stops the loop, after the earlier ids have
    /// already been processed.
    /// </summary>
    public async Task<bool> Handle(StockaccountingDeleteCommand request, CancellationToken cancellationToken)
    {
        var userId = await contextReadOnly.GetUserId();
        var now = DateTime.Now.Date;

        foreach (var id in request.StockaccountingIds)
        {
            var stockAccountingEntry = await contextReadOnly.LagerBewegungen.Where(q => q.ID == id)
                .FirstAsync(cancellationToken);

            var eingangDatum = stockAccountingEntry.EingangDatum;

            if (eingangDatum == null)
            {
                throw new InvalidOperationException("Eingangsdatum darf nicht leer sein.");
            }

            // Stock is adjusted only when the entry's year and month match the current local
            // month, compared as yyyyMM strings. An entry from any earlier month gives a different
            // string and is deleted without a stock adjustment.
            var period = eingangDatum.Value.ToString("yyyyMM");
            var adjustStock = false;

            if (period == now.ToString("yyyyMM"))
            {
                adjustStock = true;
                var stockAccount = await contextReadOnly.GetActiveStockaccountId(
                        request.CompanyId,
                        stockAccountingEntry.DepotID,
                        stockAccountingEntry.ArtID)
                    .ConfigureAwait(false);
            }

            // target stockaccounting itself
            await pack1114.DeleteLagerInfo
            (
                stockAccountingEntry.ID,
                adjustStock,
                request.CompanyId,
                userId
            );

            await contextReadOnly.SaveChangesAsync();
        }

        return true;
    }

    /// <summary>
    /// Projection of a stock position holding only what the post handler needs: its id and depot, a
    /// type checked against 200, and a state passed to LieferDepotBestimmen.
    /// </summary>
    private class StockPositionTemp
    {
        public string Id { get; set; }
        public string DepositId { get; set; }
        public int State { get; set; }
        public int Type { get; set; }
    }
}
