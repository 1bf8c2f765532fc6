/*
 * Computes how much of one serial number is still available in a deposit, or at one stock position
 * within it, and returns that amount as a decimal. It first checks stock against reservations, and
 * if nothing is free it logs and returns that net figure at once. Otherwise it takes the
 * stock-position total when a position is given, subtracts the quantity held by open packing lists
 * obtained through the mediator, logs the breakdown as a protocol entry and returns the result.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features.V0.Packinglist;
using CYNOVIK.MasterData.BL.Features.V0.Radix;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    public class SerialnumberAvailabilityQueryHandler(IMediator mediator, WarehouseContext context, IPackSeriennummern packSeriennummern, ICurrentUserResolverService currentUserResolverService) : IRequestHandler<SerialnumberAvailabilityQuery, decimal>
    {
        private readonly IMediator _mediator = mediator;
        private readonly WarehouseContext _warehouseContext = context;
        private readonly IPackSeriennummern _packSeriennummern = packSeriennummern;

        public async Task<decimal> Handle(SerialnumberAvailabilityQuery request, CancellationToken cancellationToken)
        {
            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.SerialnumberId, nameof(request.SerialnumberId));
            // Only the company ID and the record ID are used later; if no serial number has this
            // ID, the guard throws instead of computing a quantity.
            var serialNumber = await _warehouseContext.Seriennummern.Where(q => q.ID == request.SerialnumberId)
                .Select(q => new { q.ID, q.Seriennummer, q.FirmaID, q.ArtID })
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(serialNumber, nameof(serialNumber));


            // A stock position overrides any deposit passed in: its depot is written back onto the
            // request, so every later query and log entry uses that depot.
            if (!string.IsNullOrWhiteSpace(request.StockpositionId))
            {
                var stockposition = await _warehouseContext.Stellplaetze.Where(q => q.ID == request.StockpositionId)
                    .Select(q => new { q.ID, q.Kode, q.FirmaID, q.DepotID })
                    .FirstOrDefaultAsync(cancellationToken);
                Guard.Against.Null(stockposition, nameof(stockposition));

                request.DepositId = stockposition.DepotID;
            }
            

            // The deposit must be known by this point, either passed in directly or taken from the
            // stock position.
            Guard.Against.NullOrWhiteSpace(request.DepositId, nameof(request.DepositId));


            var quantity = await _packSeriennummern.GetbestandAsync(_warehouseContext, serialNumber.FirmaID, request.SerialnumberId, request.DepositId, "");

            var quantityReservation = await _packSeriennummern.GetsnaufreserviertemengeAsync(_warehouseContext, serialNumber.FirmaID, request.SerialnumberId, request.OrderMovementId, request.OrderPartId, request.DepositId);

            // Example: stock 3 and reserved 5 gives -2, so this branch logs and returns -2; the
            // result can be negative and skips the packing-list check.
            if (quantity.GetValueOrDefault() - quantityReservation.GetValueOrDefault() <= 0)
            {
                await _mediator.Send(new RadixSystemProtocolCommand()
                {
                    Command = nameof(SerialnumberAvailabilityQuery),
                    Target = "Quantity",
                    Text = $"snid:{request.SerialnumberId} - depositId:{request.DepositId} - quantity deposit:{quantity.GetValueOrDefault()} - quantityReservation:{quantityReservation.GetValueOrDefault()}"
                }, cancellationToken);
                return quantity.GetValueOrDefault() - quantityReservation.GetValueOrDefault();
            }

            // Without a stock position the deposit-wide stock is the base; with one, the summed
            // quantity at that position replaces it, and the reservation is not subtracted from
            // either.
            decimal? quantityAvailable = quantity;
            if (!string.IsNullOrWhiteSpace(request.StockpositionId))
            {
                var quantityStockposition = await _warehouseContext.StellplaetzeSummen
                    .Where(q => q.StplID == request.StockpositionId && q.Snid == request.SerialnumberId)
                    .GroupBy(q => q.Snid)
                    .Select(q => q.Sum(s => s.Menge))
                    .FirstOrDefaultAsync(cancellationToken);

                // If no rows match, FirstOrDefaultAsync yields the default, which counts as zero.
                quantityAvailable = (decimal?)quantityStockposition;
            }
            

            // The deposit and the optional stock position narrow the open packing-list quantity to
            // the same scope as the base quantity.
            var quantityOpenPackingLists = await _mediator.Send(new CollonumberOpenQuantityQuery
            {
                SerialNumberId = serialNumber.ID,
                DepositId = request.DepositId,
                StockPositionId = request.StockpositionId
            }, cancellationToken);

            // Example: a position sum of 5 with 2 on open packing lists returns 3.
            var response = quantityAvailable.GetValueOrDefault() - (decimal)quantityOpenPackingLists;

            await _mediator.Send(new RadixSystemProtocolCommand()
            {
                Command = nameof(SerialnumberAvailabilityQuery),
                Target = "Quantity",
                Text = $"snid:{request.SerialnumberId} - depositId:{request.DepositId} - stplid:{request.StockpositionId} => availability:{response} (quantity:{quantityAvailable.GetValueOrDefault()} - quantityOpenPackingLists:{quantityOpenPackingLists})"
            }, cancellationToken);

            return response;
        }
    }
}
