/*
 * Moves the stock movements of one stock, or one movement of it, from an old stock position to a
 * new one, with their serial-number movements, and sets the matching depot IDs. Handle checks the
 * stock ID, reads the new position and its depot from the read-only context, and loads tracked
 * movements from the writable context. It then reads the firm ID and LagerSchabID needed to take
 * the lock. Edits and the save run under that lock, which the finally block releases. Returns
 * false when nothing matches and true after saving.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features;
using CYNOVIK.MasterData.BL.Features.Stockposition;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.Rx.BL.Features.Stockaccounting;

public class StockaccountingCommandHandler : IRequestHandler<StockaccountingPatchCommand, bool>
{
    private readonly WarehouseContext _WarehouseContext;
    private readonly WarehouseContextReadOnly _WarehouseContextReadOnly;
    private readonly IPackLagerintern1 _PackLagerintern1;

    public StockaccountingCommandHandler(WarehouseContext warehouseContext, WarehouseContextReadOnly warehouseContextReadOnly, IPackLagerintern1 packLagerintern1, ICurrentUserResolverService currentUserResolverService)
    {
        this._WarehouseContext = warehouseContext;
        this._WarehouseContextReadOnly = warehouseContextReadOnly;
        this._PackLagerintern1 = packLagerintern1;
    }

    public async Task<bool> Handle(StockaccountingPatchCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.NullOrWhiteSpace(request.StockId, nameof(request.StockId));

        StockpositionDto? stockpositionNew = null;

        if (!String.IsNullOrWhiteSpace(request.StockpositionIdNew))
        {
            // A stock position ID that is given but not found makes the guard below throw before
            // anything is locked or changed.
            stockpositionNew = await this._WarehouseContextReadOnly
                .Stellplaetze
                    .Where(q => q.ID == request.StockpositionIdNew)
                    .Select(q => new StockpositionDto
                    {
                        Id = q.ID,
                        Deposit = new()
                        {
                            Id = q.Depots.ID
                        }
                    })
                    .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(stockpositionNew, nameof(stockpositionNew));
        }

        // The writable, tracked context is used here so the property changes in the loop are
        // written by SaveChangesAsync.
        IQueryable<LagerBewegungenDb> stockaccountingMovements = this._WarehouseContext
            .LagerBewegungen
            .Where(q => q.LagerID == request.StockId);

        if (!String.IsNullOrWhiteSpace(request.StockaccountingId))
        {
            stockaccountingMovements = stockaccountingMovements
                                        .Where(q => q.ID == request.StockaccountingId);
        }


        // Sorted by Position, then PositionZusatz descending.
        List<LagerBewegungenDb> stockaccountingMovementsList = await stockaccountingMovements
                                                                    .OrderBy(q => q.Position)
                                                                    .ThenByDescending(q => q.PositionZusatz)
                                                                    .ToListAsync(cancellationToken);

        // Returns false before any lock is taken.
        if (!stockaccountingMovementsList.Any())
        {
            return false;
        }

        // Takes the first movement of the stock to get its firm ID and the LagerSchabID of the
        // stock's document, both of which the lock call needs.
        var maxLagerSchabID = await this._WarehouseContextReadOnly
            .LagerBewegungen
            .Where(q => q.LagerID == request.StockId)
            .Select(q => new
            {
                q.FirmaID,
                q.LagerID,
                LagerSchabID = q.Lager.Dokumente.LagerSchabID
            })
            .FirstOrDefaultAsync(cancellationToken);

        if (maxLagerSchabID == null)
        {
            return false;
        }

        // Set only after the start call returns, so the finally block releases only a lock that
        // was taken.
        bool locked = false;
        try
        {
            await this._PackLagerintern1.StartstplsumgesperrtAsync(this._WarehouseContext, maxLagerSchabID.FirmaID, maxLagerSchabID.LagerSchabID);
            locked = true;

            foreach (var stockaccountingMovement in stockaccountingMovementsList)
            {
                // When the old or new position is missing, every movement is skipped, yet the save
                // still runs and true is returned.
                if (String.IsNullOrWhiteSpace(request.StockpositionIdOld) || stockpositionNew == null)
                {
                    continue;
                }

                // Main and counter positions are checked separately; a movement whose position and
                // counter position both equal the old one has both changed.
                if (stockaccountingMovement.StplID == request.StockpositionIdOld)
                {
                    stockaccountingMovement.StplID = stockpositionNew.Id;
                    stockaccountingMovement.DepotID = stockpositionNew.Deposit.Id;
                }
                if (stockaccountingMovement.GegenStplID == request.StockpositionIdOld)
                {
                    stockaccountingMovement.GegenStplID = stockpositionNew.Id;
                    stockaccountingMovement.GegenDepotID = stockpositionNew.Deposit.Id;
                }

                // One query per movement, run inside the locked section.
                List<SeriennummernBewegungenDb> serialnumbersMovementsList = await this._WarehouseContext
                    .SeriennummernBewegungen
                        .Where(q => q.LagerBewID == stockaccountingMovement.ID)
                        .ToListAsync(cancellationToken);

                foreach (var serialNumberMovement in serialnumbersMovementsList)
                {
                    if (serialNumberMovement.StplID == request.StockpositionIdOld)
                    {
                        serialNumberMovement.StplID = stockpositionNew.Id;
                        serialNumberMovement.DepotID = stockpositionNew.Deposit.Id;
                    }
                    if (serialNumberMovement.GegenStplID == request.StockpositionIdOld)
                    {
                        serialNumberMovement.GegenStplID = stockpositionNew.Id;
                        serialNumberMovement.GegenDepotID = stockpositionNew.Deposit.Id;
                    }
                }
            }

            await this._WarehouseContext.SaveChangesAsync(cancellationToken);
            // Unlocking runs in the finally block, whether the save succeeds or not.


            return true;
        }
        catch (Exception ex)
        {
            // Any failure inside the try, cancellation included, becomes an
            // InvalidOperationException whose message holds the original message and the inner
            // exception's text.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
        finally
        {
            if (locked)
            {
                await this._PackLagerintern1.StopstplsumgesperrtAsync(this._WarehouseContext);
            }
        }
    }
}
