/*
 * Handles the MediatR commands that add, change and remove order lines (AuftraegeBewegungen). Each
 * handler first finds the order (Auftraege) that owns the line to get its FirmaID and DokID. It
 * then writes the line change and saves, and only after that calls
 * IPackBerechnungen.BerechnungwithoutcommitAsync with the sales context for that company and
 * document. Adding a line is passed on to OrderHelper.AddOrderMovement, which also gets the
 * currency, price key and date of the order's document. Every handler turns any exception into an
 * InvalidOperationException whose message joins the original message and its inner exception.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using MediatR;
using Ardalis.GuardClauses;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;

namespace CYNOVIK.MasterData.BL.Features.V1.Order
{
    /// <summary>
    /// Adds, changes and deletes order lines, in the same way as the delivery note movement
    /// handler; the order totals are calculated again after each change.
    /// </summary>
    public class OrderMovementCommandHandler(SalesContext context, MasterDataContext masterDataContext, PurchaseContextReadOnly purchaseContextReadOnly, IPackBerechnungen packBerechnungen, IPackAuftraege1 packAuftraege1, IPackPreise packPreise, ICurrentUserResolverService currentUserResolverService) : IRequestHandler<OrderMovementPostCommand, OrderMovementResponse>, IRequestHandler<OrderMovementPatchCommand, OrderMovementResponse>, IRequestHandler<OrderMovementDeleteCommand, bool>
    {
        /// <summary>
        /// The sales context is the one every handler writes and saves, and the one passed to the
        /// recalculation. In the add and change handlers the master data context is saved after it.
        /// </summary>
        private SalesContext _context = context;
        private MasterDataContext _masterDataContext = masterDataContext;
        private PurchaseContextReadOnly _purchaseContextReadOnly = purchaseContextReadOnly;
        private IPackBerechnungen _packBerechnungen = packBerechnungen;
        private IPackAuftraege1 _packAuftraege1 = packAuftraege1;
        private IPackPreise _packPreise = packPreise;
        private ICurrentUserResolverService _currentUserResolverService = currentUserResolverService;

        /// <summary>
        /// Adds one line to an existing order and returns the response built by
        /// OrderHelper.AddOrderMovement. The order and its document are read as projections of only
        /// the needed columns, so Entity Framework tracks neither of them for changes.
        /// </summary>
        public async Task<OrderMovementResponse> Handle(OrderMovementPostCommand movementRequest, CancellationToken cancellationToken)
        {
            // The company id is not checked here; it goes to OrderHelper.AddOrderMovement as read.
            var companyId = _currentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(movementRequest.OrderId);
            try
            {
                var order = await _context.Auftraege.Where(q => q.ID == movementRequest.OrderId)
                                                   .Select(q => new
                                                   {
                                                       q.ID,
                                                       q.FirmaID,
                                                       q.DokID
                                                   })
                                                   .FirstOrDefaultAsync(cancellationToken);
                if (order == null)
                    throw new InvalidOperationException("Order not found!");
                // The document is found through the order's DokID, and its currency (WaehrID),
                // price key (PreisSchlID) and date are passed on to OrderHelper.AddOrderMovement.
                var document = await _context.Dokumente.Where(q => q.ID == order.DokID)
                                                .Select(q => new
                                                {
                                                    q.ID,
                                                    q.WaehrID,
                                                    q.PreisSchlID,
                                                    q.Datum
                                                })
                                                .FirstOrDefaultAsync(cancellationToken);
                if (document == null)
                    throw new InvalidOperationException("Order document not found!");
                // A document without a date makes the new line use today's date instead.
                var movementResponse = await OrderHelper.AddOrderMovement(_context, _masterDataContext, _purchaseContextReadOnly, _packPreise, _packAuftraege1, movementRequest, cancellationToken, companyId, order.ID, document.ID, document.WaehrID, document.PreisSchlID, document.Datum ?? DateTime.Today);
                // Both contexts are saved before the recalculation, so it runs on the stored line.
                // The recalculation gets FirmaID and DokID from the order, not the current user's
                // company id.
                await _context.SaveChangesAsync(cancellationToken);
                await _masterDataContext.SaveChangesAsync(cancellationToken);
                await _packBerechnungen.BerechnungwithoutcommitAsync(_context, order.FirmaID, order.DokID);

                return movementResponse;
            }
            catch (Exception ex)
            {
                // Any failure leaves as InvalidOperationException, a cancellation included. The
                // inner exception enters the text through its ToString, so its type survives only
                // as text, and the inner part is empty when there is none.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// Changes one existing line. Only request values that are not null are copied, so a patch
        /// with just Quantity leaves price and discounts as stored.
        /// </summary>
        public async Task<OrderMovementResponse> Handle(OrderMovementPatchCommand movementRequest, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(movementRequest.Id, "Order movement Id");
            // OrderMovementId starts empty and is set to the line's id only after the saves and
            // the recalculation have run.
            var movementResponse = new OrderMovementResponse { OrderMovementId = "", Warning = "" };

            try
            {
                var orderMovementDb = await _context.AuftraegeBewegungen.Where(q => q.ID == movementRequest.Id).FirstOrDefaultAsync(cancellationToken);

                if (orderMovementDb == null)
                    throw new InvalidOperationException("Order movement not found!");
                // The owning order is looked up by the line's AufID, only for the FirmaID and
                // DokID that the recalculation needs.
                var order = await _context.Auftraege.Where(q => q.ID == orderMovementDb.AufID)
                                                .Select(q => new
                                                {
                                                    q.FirmaID,
                                                    q.ID,
                                                    q.DokID
                                                })
                                                .FirstOrDefaultAsync(cancellationToken);

                // OrderHelper.SetMovementDbBaseValues runs before the quantity, price and discount
                // fields below. Its company comes from the stored line (orderMovementDb.FirmaID),
                // not from the current user.
                await OrderHelper.SetMovementDbBaseValues(_context, _masterDataContext, movementRequest, cancellationToken, orderMovementDb, orderMovementDb.FirmaID);

                if (movementRequest.Quantity != null) orderMovementDb.Menge = (double)movementRequest.Quantity.Value;
                if (movementRequest.PriceUnit != null) orderMovementDb.PreisEinheit = movementRequest.PriceUnit.Value;
                if (movementRequest.PriceIncludingVat != null) orderMovementDb.PreisEingabeInkl = movementRequest.PriceIncludingVat.Value;
                // A price or any of the five discounts sets HerkunftPreis to -1. A quantity, price
                // unit or VAT-inclusive flag alone leaves HerkunftPreis as stored.
                if (movementRequest.Price != null)
                {
                    orderMovementDb.PreisOW = movementRequest.Price.Value;
                    orderMovementDb.HerkunftPreis = -1;
                }
                if (movementRequest.Discount1 != null)
                {
                    orderMovementDb.ZeilenRabatt1 = (double)movementRequest.Discount1.Value;
                    orderMovementDb.HerkunftPreis = -1;
                }
                if (movementRequest.Discount2 != null)
                {
                    orderMovementDb.ZeilenRabatt2 = (double)movementRequest.Discount2.Value;
                    orderMovementDb.HerkunftPreis = -1;
                }
                if (movementRequest.Discount3 != null)
                {
                    orderMovementDb.ZeilenRabatt3 = (double)movementRequest.Discount3.Value;
                    orderMovementDb.HerkunftPreis = -1;
                }
                if (movementRequest.Discount4 != null)
                {
                    orderMovementDb.ZeilenRabatt4 = (double)movementRequest.Discount4.Value;
                    orderMovementDb.HerkunftPreis = -1;
                }
                if (movementRequest.Discount5 != null)
                {
                    orderMovementDb.ZeilenRabatt5 = (double)movementRequest.Discount5.Value;
                    orderMovementDb.HerkunftPreis = -1;
                }

                // The changes are saved first, and then the totals are recalculated for the
                // order's company and document.
                await _context.SaveChangesAsync(cancellationToken);
                await _masterDataContext.SaveChangesAsync(cancellationToken);
                await _packBerechnungen.BerechnungwithoutcommitAsync(_context, order!.FirmaID, order.DokID);

                movementResponse.OrderMovementId = orderMovementDb.ID;

                return movementResponse;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// Removes one line and returns true; a missing line throws instead of returning false.
        /// </summary>
        public async Task<bool> Handle(OrderMovementDeleteCommand movementRequest, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(movementRequest.Id, "MovementId");
            try
            {
                var item = await _context.AuftraegeBewegungen.Where(q => q.ID == movementRequest.Id).FirstOrDefaultAsync(cancellationToken);
                if (item == null)
                    throw new InvalidOperationException("Movement not found!");
                // The owning order is read before the removal. If it is not found, the line is
                // still removed and the recalculation is skipped.
                var order = await _context.Auftraege.Where(q => q.ID == item.AufID)
                                                   .Select(q => new
                                                   {
                                                       q.FirmaID,
                                                       q.ID,
                                                       q.DokID
                                                   })
                                                   .FirstOrDefaultAsync(cancellationToken);

                _context.AuftraegeBewegungen.Remove(item);
                // Only the sales context is saved, because this handler does not use the master
                // data context.
                await _context.SaveChangesAsync(cancellationToken);

                if (order != null)
                {
                    await _packBerechnungen.BerechnungwithoutcommitAsync(_context, order.FirmaID, order.DokID);
                }
                return true;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
            }
        }
    }
}
