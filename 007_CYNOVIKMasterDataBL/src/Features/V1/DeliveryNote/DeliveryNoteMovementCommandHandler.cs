/*
 * Handles creating, updating and deleting sales delivery note movement lines as MediatR requests,
 * each scoped to the current user's company ID. Each handler finds the delivery note or the line
 * by that company, changes the tracked entities and calls SaveChangesAsync. After saving, it
 * passes the same context to BerechnungwithoutcommitAsync with the note's FirmaID and DokID. Post
 * hands line creation to DeliveryNoteHelper.AddDeliveryNoteMovement, Patch writes only the fields
 * the request supplies, and Delete removes the line. Exceptions raised inside each try block are
 * rethrown as InvalidOperationException.
 */
using JalraRo.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using MediatR;
using Ardalis.GuardClauses;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote
{
    /// <summary>
    /// One handler class serves all three request types, and all of them share the same
    /// SalesContext instance, which the primary constructor copies into the fields below.
    /// </summary>
    public class DeliveryNoteMovementCommandHandler(Infrastructure.Sales.SalesContext context, Infrastructure.MasterData.MasterDataContext masterDataContext, IPackBerechnungen packBerechnungen, IPackVerkauflfs packVerkauflfs, ICurrentUserResolverService currentUserResolverService) : IRequestHandler<DeliveryNoteMovementPostCommand, DeliveryNoteMovementResponse>, IRequestHandler<DeliveryNoteMovementPatchCommand, DeliveryNoteMovementResponse>, IRequestHandler<DeliveryNoteMovementDeleteCommand, bool>
    {
        private Infrastructure.Sales.SalesContext _context = context;
        private Infrastructure.MasterData.MasterDataContext _masterDataContext = masterDataContext;
        private IPackBerechnungen _packBerechnungen = packBerechnungen;
        private IPackVerkauflfs _packVerkauflfs = packVerkauflfs;
        private ICurrentUserResolverService _currentUserResolverService = currentUserResolverService;

        public async Task<DeliveryNoteMovementResponse> Handle(DeliveryNoteMovementPostCommand movementRequest, CancellationToken cancellationToken)
        {
            // Both lookups below filter on this company, so a delivery note ID that belongs to
            // another company gets the same "not found" error as an ID that does not exist.
            var companyId = _currentUserResolverService.GetCompanyID();
            // The guard runs outside the try block, so its exception reaches the caller unwrapped.
            Guard.Against.NullOrWhiteSpace(movementRequest.DeliveryNoteId);
            try
            {
                // This projects only the three columns needed, so no VKLieferscheine entity is
                // loaded or tracked here. DokID links the note to its Dokumente row.
                var deliveryNote = await _context.VKLieferscheine.Where(q => q.ID == movementRequest.DeliveryNoteId && q.FirmaID == companyId)
                                                   .Select(q => new
                                                                {
                                                                    q.ID,
                                                                    q.FirmaID,
                                                                    q.DokID
                                                                })
                                                   .FirstOrDefaultAsync(cancellationToken);
                if (deliveryNote == null)
                    throw new InvalidOperationException("Delivery note not found!");
                // The projected currency, price key and date are not read later; the result only
                // serves as an existence check for the note's document.
                var document = await _context.Dokumente.Where(q => q.ID == deliveryNote.DokID)
                                                .Select(q => new
                                                {
                                                    q.ID,
                                                    q.WaehrID,
                                                    q.PreisSchlID,
                                                    q.Datum
                                                })
                                                .FirstOrDefaultAsync(cancellationToken);
                if (document == null)
                    throw new InvalidOperationException("Delivery note document not found!");
                // The helper gets the company ID and the confirmed note ID, and its response is
                // returned unchanged.
                var movementResponse = await DeliveryNoteHelper.AddDeliveryNoteMovement(_context, _masterDataContext, _packVerkauflfs, movementRequest, cancellationToken, companyId, deliveryNote.ID);
                // The new line is saved first so that BerechnungwithoutcommitAsync, which shares
                // this context, runs after the line is persisted.
                await _context.SaveChangesAsync(cancellationToken);
                await _packBerechnungen.BerechnungwithoutcommitAsync(_context, deliveryNote.FirmaID, deliveryNote.DokID);

                return movementResponse;
              }
              catch(Exception ex)
              {
                // Every failure, including cancellation and the "not found" checks above, reaches
                // the caller as InvalidOperationException. The message joins the original message
                // with the inner exception's ToString text, or with nothing if there is no inner
                // exception.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
              }
            
        }

        public async Task<DeliveryNoteMovementResponse> Handle(DeliveryNoteMovementPatchCommand movementRequest, CancellationToken cancellationToken)
        {
            //variable declaration section
            Guard.Against.NullOrWhiteSpace(movementRequest.Id, "Delivery note movement Id");
            var companyId = _currentUserResolverService.GetCompanyID();
            // Warning is never assigned later in this method, so a successful patch always returns
            // an empty warning.
            var movementResponse = new DeliveryNoteMovementResponse { DeliveryNoteMovementId = "", Warning = ""};

            try
            {
                // The full entity is loaded with tracking, so the assignments below are written by
                // the later SaveChangesAsync.
                var deliveryNoteMovementDb = await _context.VKLieferscheineBewegungen.Where(q => q.ID == movementRequest.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);

                if (deliveryNoteMovementDb == null)
                    throw new InvalidOperationException("Delivery note movement not found!");
                // The note is found through the line's VKLfsID without a company filter. Only
                // FirmaID and DokID are used afterwards.
                var deliveryNote = await _context.VKLieferscheine.Where(q => q.ID == deliveryNoteMovementDb.VKLfsID)
                                                .Select(q => new
                                                {
                                                    q.FirmaID,
                                                    q.ID,
                                                    q.DokID,
                                                    q.Dokumente!.KorrSprID
                                                })
                                                .FirstOrDefaultAsync(cancellationToken);

                // This helper runs before the field assignments below, so for any column both of
                // them set, the value from the request written below is the one that is saved.
                await DeliveryNoteHelper.SetMovementDbBaseValues(_context, _masterDataContext, movementRequest, cancellationToken, deliveryNoteMovementDb, deliveryNoteMovementDb.FirmaID);

                // A null request field leaves the stored value as it is, and Quantity is converted
                // to double for Menge.
                if(movementRequest.Quantity != null)deliveryNoteMovementDb.Menge = (double)movementRequest.Quantity.Value;
                if(movementRequest.PriceUnit != null)deliveryNoteMovementDb.PreisEinheit = movementRequest.PriceUnit.Value;
                if(movementRequest.PriceIncludingVat != null)deliveryNoteMovementDb.PreisEingabeInkl = movementRequest.PriceIncludingVat.Value;
                // Setting Price or any of the five discounts also sets HerkunftPreis to -1. A
                // request that changes only Quantity, PriceUnit or PriceIncludingVat leaves
                // HerkunftPreis unchanged.
                if (movementRequest.Price != null)
                {
                    deliveryNoteMovementDb.PreisOW = movementRequest.Price.Value;
                    deliveryNoteMovementDb.HerkunftPreis = -1;
                }
                if (movementRequest.Discount1 != null)
                {
                    deliveryNoteMovementDb.ZeilenRabatt1 = (double)movementRequest.Discount1.Value;
                    deliveryNoteMovementDb.HerkunftPreis = -1;
                }
                if (movementRequest.Discount2 != null)
                {
                    deliveryNoteMovementDb.ZeilenRabatt2 = (double)movementRequest.Discount2.Value;
                    deliveryNoteMovementDb.HerkunftPreis = -1;
                }
                if (movementRequest.Discount3 != null)
                {
                    deliveryNoteMovementDb.ZeilenRabatt3 = (double)movementRequest.Discount3.Value;
                    deliveryNoteMovementDb.HerkunftPreis = -1;
                }
                if (movementRequest.Discount4 != null)
                {
                    deliveryNoteMovementDb.ZeilenRabatt4 = (double)movementRequest.Discount4.Value;
                    deliveryNoteMovementDb.HerkunftPreis = -1;
                }

                if (movementRequest.Discount5 != null)
                {
                    deliveryNoteMovementDb.ZeilenRabatt5 = (double)movementRequest.Discount5.Value;
                    deliveryNoteMovementDb.HerkunftPreis = -1;
                }

                await _context.SaveChangesAsync(cancellationToken);
                // This runs for the note that owns the patched line, after the changes have been
                // saved.
                await _packBerechnungen.BerechnungwithoutcommitAsync(_context, deliveryNote!.FirmaID, deliveryNote.DokID);

                // The response carries the ID of the row that was updated, which equals the
                // requested Id.
                movementResponse.DeliveryNoteMovementId = deliveryNoteMovementDb.ID;
                
                return movementResponse;
            }
            catch (Exception ex)
            { 
               throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }

        }

        public async Task<bool> Handle(DeliveryNoteMovementDeleteCommand movementRequest, CancellationToken cancellationToken)
        {
            // As in the other handlers, this guard runs outside the try block and is not wrapped.
            Guard.Against.NullOrWhiteSpace(movementRequest.Id, "MovementId");
            var companyId = _currentUserResolverService.GetCompanyID();
            try
            {
                // The line must belong to the current company, otherwise deletion fails with
                // "Movement not found!".
                var item = await _context.VKLieferscheineBewegungen.Where(q => q.ID == movementRequest.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);
                if (item == null)
                    throw new InvalidOperationException("Movement not found!");
                // The owning note is read before the line is removed, using the VKLfsID of the
                // loaded line.
                var deliveryNote = await _context.VKLieferscheine.Where(q => q.ID == item.VKLfsID)
                                                   .Select(q => new
                                                                {
                                                                    q.FirmaID,
                                                                    q.ID,
                                                                    q.DokID,
                                                                    q.Dokumente!.KorrSprID
                                                                })
                                                   .FirstOrDefaultAsync(cancellationToken);

                _context.VKLieferscheineBewegungen.Remove(item);
                await _context.SaveChangesAsync(cancellationToken);

                // Unlike Patch, a missing delivery note is not an error here: the line is still
                // deleted and only the BerechnungwithoutcommitAsync call is skipped.
                if (deliveryNote != null)
                {
                    await _packBerechnungen.BerechnungwithoutcommitAsync(_context, deliveryNote.FirmaID, deliveryNote.DokID);
                }
                // Success always returns true; every failure path throws instead of returning
                // false.
                return true;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
            }
        }
    }
}
