/*
 * Handles the MediatR patch, post and delete commands for stock movements. Patch moves the
 * movements of one stock to a new stock position. Post builds a correction or forced-placement
 * movement from the request. Delete handles one movement, either through an inventory shift or
 * through a stock-position check. Reads mostly use fpe and changes go through fpd. Each handler
 * wraps its work between fpg.StartstplsumgesperrtAsync and fpg.StopstplsumgesperrtAsync, with the
 * stop call in a finally block, and turns any failure into a new exception that carries the
 * message and inner-exception text.
 */
using JalraRo.BL.Base.Errors;
using JalraRo.BL.Base.Guard;
using CYNOVIK.MasterData.BL.Features.V0.Item;
using CYNOVIK.MasterData.BL.Features.V0.Storageunit;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;
using JalraRo.BL.Base.Services;
using System.Data;
using CYNOVIK.MasterData.BL.Infrastructure;

namespace CYNOVIK.MasterData.BL.Features.V0.Stockaccounting;

public partial class StockaccountingCommandHandler :
    IRequestHandler<StockaccountingPostCommand, StockaccountingResultDto>,
    IRequestHandler<StockaccountingPatchCommand, bool>,
    IRequestHandler<StockaccountingDeleteCommand, bool>
{
    /// <summary>
    /// Returns false when the stock has no matching movements, or no first movement to supply
    /// company and template ids. Otherwise it saves and returns true, even when no movement was
    /// changed.
    /// </summary>
    public async Task<bool> Handle(StockaccountingPatchCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.NullOrWhiteSpace(request.StockId, nameof(request.StockId));
        StockpositionDto stockpositionNew = null;
        if (!string.IsNullOrWhiteSpace(request.StockpositionIdNew))
        {
            // Only the id and depot id are loaded. If the id matches no row, the guard throws
            // before any movement is touched.
            stockpositionNew = await fpe.Stellplaetze
                .Where(q => q.ID == request.StockpositionIdNew).Select(q => new StockpositionDto
                {
                    Id = q.ID,
                    Deposit = new() { Id = q.Depots.ID }
                }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(stockpositionNew, nameof(stockpositionNew));
        }
        // An optional StockaccountingId narrows the work to that single movement of the stock.
        var queryMovements = fpd.LagerBewegungen.Where(q => q.LagerID == request.StockId);
        if (!string.IsNullOrWhiteSpace(request.StockaccountingId))
            queryMovements = queryMovements.Where(q => q.ID == request.StockaccountingId);
        // Sets the order of processing: Position ascending, then PositionZusatz descending within
        // equal positions.
        var stockaccountAll = await queryMovements.OrderBy(q => q.Position).ThenByDescending(q => q.PositionZusatz).ToListAsync(cancellationToken);
        // These early returns come before the start call, so no matching stop call is needed.
        if (!stockaccountAll.Any()) return false;
        // The full, unfiltered list lets the targeted movement be found by id among all movements
        // of the stock.
        var stockaccountAllSchab = await fpd.LagerBewegungen.Where(q => q.LagerID == request.StockId).OrderBy(q => q.Position).ThenByDescending(q => q.PositionZusatz).ToListAsync(cancellationToken);
        // The company id and template id come from the first movement of the stock that fpe finds.
        var itemSchab = await fpe.LagerBewegungen.Where(q => q.LagerID == request.StockId)
            .Select(q => new { q.FirmaID, q.LagerID, q.Lager.Dokumente.LagerSchabID }).FirstOrDefaultAsync(cancellationToken);
        if (itemSchab is null) return false;
        try
        {
            await fpg.StartstplsumgesperrtAsync(fpd, itemSchab.FirmaID, itemSchab.LagerSchabID);
            foreach (var stockaccount in stockaccountAll)
            {
                // This condition does not depend on the loop item. If either the old or the new
                // position is missing, nothing changes, but SaveChanges still runs and true is
                // returned.
                if (!string.IsNullOrWhiteSpace(request.StockpositionIdOld) && stockpositionNew is not null)
                {
                    await SetMovementStockpositionNew(stockaccount);
                    if (!string.IsNullOrWhiteSpace(request.StockaccountingId))
                    {
                        // When StockaccountingId is set, stockaccountAll holds at most that
                        // movement. The same id is also looked up in the full list and passed to
                        // SetMovementStockpositionNew again.
                        var stockaccountOldFromAll = stockaccountAllSchab.Find(q => q.ID == request.StockaccountingId);
                        if (stockaccountOldFromAll is not null)
                            await SetMovementStockpositionNew(stockaccountOldFromAll);
                    }
                }
            }
            await fpd.SaveChangesAsync(cancellationToken);
            return true;
        }
        catch (Exception ex)
        {
            // Every failure inside the try, including a failed save, surfaces as
            // InvalidOperationException. Guard failures before the try keep their original type.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
        finally
        {
            await fpg.StopstplsumgesperrtAsync(fpd);
        }
    }

    /// <summary>
    /// Fills defaults for a new record, runs the type-specific step and returns the resulting dto
    /// with a fixed message.
    /// </summary>
    public async Task<StockaccountingResultDto> Handle(StockaccountingPostCommand request, CancellationToken cancellationToken)
    {
        // The transaction is begun before the try, so a failure here escapes without wrapping.
        this.context.BeginTransaction();
        try
        {
            Guard.Against.Null(request.Stockaccounting, nameof(request.Stockaccounting));
            Guard.Against.Null(request.Stockaccounting.StockpositionStockpositionNew, nameof(request.Stockaccounting.StockpositionStockpositionNew));
            Guard.Against.Null(request.Stockaccounting.Item, nameof(request.Stockaccounting.Item));
            Guard.Against.Null(request.Stockaccounting.Item.Deposit, nameof(request.Stockaccounting.Item.Deposit));

            // A blank Id marks a new movement. It gets the current time, a user if needed, and an
            // item resolved through loggin.
            if (string.IsNullOrWhiteSpace(request.Stockaccounting.Id))
            {
                request.Stockaccounting.DateStart = DateTime.Now;
                // A user with an Id but a blank name is also replaced by the ADMIN user.
                if (string.IsNullOrWhiteSpace(request.Stockaccounting.User?.Id) ||
                    string.IsNullOrWhiteSpace(request.Stockaccounting.User.FirstnameLastname))
                {
                    // The display name is built as Vorname + " " + Name, so "A" and "B" become "A
                    // B". If no ADMIN row exists, the BadRequestException below is thrown.
                    var userById = context.Benutzer.Where(q => q.Benutzer1 == "ADMIN")
                        .Select(q => new UserDto { Id = q.ID, FirstnameLastname = q.Vorname + " " + q.Name }).FirstOrDefault();
                    
                    request.Stockaccounting.User = userById ?? throw new BadRequestException("Benutzer nicht gefunden");
                }
                // The request item is replaced by the looked-up one, so later reads of Deposit and
                // ExLaLoRa use the resolved data.
                var item = await loggin.FcSelStockaccountingItemAsync(request.Stockaccounting.Item);
                request.Stockaccounting.Item = item ?? throw new NotFoundException("Keine Stammdaten gefunden.");
                request.Stockaccounting.Id = null;
            }
            
            await fpg.StartstplsumgesperrtAsync(fpd, request.Stockaccounting.Item.Deposit.DepotsId, request.Stockaccounting.Item.ExLaLoRa.Id);
            Guard.Against.Null(request.Stockaccounting, nameof(request.Stockaccounting));
            Guard.Against.Null(request.Stockaccounting.StockpositionStockpositionNew, nameof(request.Stockaccounting.StockpositionStockpositionNew));
            Guard.Against.Null(request.Stockaccounting.Item, nameof(request.Stockaccounting.Item));
            Guard.Against.Null(request.Stockaccounting.Item.Deposit, nameof(request.Stockaccounting.Item.Deposit));

            // The copy always starts with Id null, so an Id sent in the request is not carried
            // into the result.
            StockaccountingDto stockaccountingDto = new()
            {
                Id = null,
                TextMovement = request.Stockaccounting?.TextMovement,
                Item = request.Stockaccounting?.Item,
                Stockposition = request.Stockaccounting?.Stockposition,
                StockpositionStockpositionNew = request.Stockaccounting?.StockpositionStockpositionNew,
                TypeofMovement = request.Stockaccounting?.TypeofMovement,
                DateStart = request.Stockaccounting?.DateStart,
                Quantity = request.Stockaccounting?.Quantity,
                User = request.Stockaccounting?.User,
            };
            // Any movement type other than Correction or ForcedShelvePlacing returns the copy
            // unchanged.
            if (request.Stockaccounting.TypeofMovement == StockMovementType.Correction)
                stockaccountingDto = await Mgkorrigieren(stockaccountingDto);
            if (request.Stockaccounting.TypeofMovement == StockMovementType.ForcedShelvePlacing)
                stockaccountingDto = await Mhorlupzwbgr(stockaccountingDto);

            return new StockaccountingResultDto
            {
                Entity = stockaccountingDto,
                MessageOpen = $"Eingelagert/Bearbeitet"
            };
        }
        catch (Exception ex)
        {
            // Guard, NotFound and downstream failures all reach the caller as BadRequestException.
            throw new BadRequestException($"{ex.Message} - {ex.InnerException}");
        }
        finally
        {
            // This also runs when the failure happened before the start call.
            await fpg.StopstplsumgesperrtAsync(fpd);
        }
    }

    /// <summary>
    /// Returns true when no movement matches, without saving. Returns false when the save writes
    /// zero rows.
    /// </summary>
    public async Task<bool> Handle(StockaccountingDeleteCommand request, CancellationToken cancellationToken)
    {
        try
        {
            // The same request.Id is used here as a Lager id and below as a LagerBewegungen id.
            var itemSchab = await fpe.Lager.Where(q => q.ID == request.Id)
                .Select(q => new { q.Depots.ID, LagerSchab = q.LagerSchablonsDb.ID }).FirstOrDefaultAsync(cancellationToken);
            // A missing Lager row throws here. The catch rewraps it as InvalidOperationException.
            Guard.Against.Null(itemSchab, nameof(itemSchab));
            await fpg.StartstplsumgesperrtAsync(fpd, itemSchab.ID, itemSchab.LagerSchab);
            var stockpositions = await fpd.LagerBewegungen.Where(q => q.ID == request.Id).Select(q =>
                new
                {
                    Id = q.StellplaetzeID,
                    ItemId = q.LagerSchablonsDb.ExLaLoRaDb.ID,
                    Quantity = q.BestandEinAus,
                }).FirstOrDefaultAsync(cancellationToken);
            if (stockpositions != null)
            {
                // A movement on the ConstStockpositionOld position is handled as a quantity shift
                // of its item. Any other position goes to unitMovement.Mspcheck with its depot and
                // template.
                if (stockpositions.Id.Equals(Stockposition.ConstStockpositionOld))
                {
                    InventoryDto inventoryDto = new InventoryDto
                    {
                        ItemId = stockpositions.ItemId,
                        Quantity = stockpositions.Quantity
                    };
                    await MmbestandverschieberAsync(inventoryDto, yyMVType.verschieben);
                }
                else
                {
                    await unitMovement.Mspcheck(new StockpositionDto
                    {
                        Id = stockpositions.Id,
                        Deposit = new() { Id = itemSchab.ID }
                    }, false, itemSchab.LagerSchab);
                }
                // The zero-row check reports a delete that persisted nothing as false rather than
                // as an error.
                var count = await fpd.SaveChangesAsync(cancellationToken);
                if (count == 0)
                    return false;
            }
            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
        finally
        {
            await fpg.StopstplsumgesperrtAsync(fpd);
        }
    }
}
