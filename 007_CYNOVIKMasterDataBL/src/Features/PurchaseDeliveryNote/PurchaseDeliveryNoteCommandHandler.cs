/*
 * Handles two MediatR requests for purchase delivery notes: creating one with its lines, and
 * deleting one. Creation checks the request and looks up the template, transport reason, supplier
 * and shipping address first. It then opens a transaction on the purchase context and calls the
 * package service to create the header and each line. It copies request values onto the created
 * rows, saves, recalculates the document and commits. Deletion removes the note and its document
 * row in one save, without an explicit transaction.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.PurchaseDeliveryNote
{
    /// <summary>
    /// One handler serves both the post and the delete command and shares the injected contexts
    /// between them.
    /// </summary>
    public class PurchaseDeliveryNoteCommandHandler : IRequestHandler<PurchaseDeliveryNotePostCommand, PurchaseDeliveryNoteResponse>
        , IRequestHandler<PurchaseDeliveryNoteDeleteCommand, bool>
    {
        private readonly IPackEinkauflfs1 _PackEinkauflfs1;
        private readonly IPackBerechnungen _PackBerechnungen;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;
        /// <summary>
        /// The only context that gets a transaction; it is passed into every package call so their
        /// writes join that transaction.
        /// </summary>
        private readonly PurchaseContext _Context;
        private readonly MasterData.BL.Infrastructure.MasterData.MasterDataContext _MasterDataContext;
        private readonly ViewContext _ViewContext;


        public PurchaseDeliveryNoteCommandHandler(
                PurchaseContext context
            , MasterData.BL.Infrastructure.MasterData.MasterDataContext masterdataContext
            , ViewContext viewContext
            , IPackEinkauflfs1 packEinkauflfs1
            , IPackBerechnungen packBerechnungen
            , ICurrentUserResolverService currentUserResolverService
        )
        {
            _Context = context;
            _MasterDataContext = masterdataContext;
            _ViewContext = viewContext;
            _PackEinkauflfs1 = packEinkauflfs1;
            _PackBerechnungen = packBerechnungen;
            _CurrentUserResolverService = currentUserResolverService;

        }
        /// <summary>
        /// Returns the new note's ID, its document ID and its number; validation failures before
        /// the transaction surface as Guard exceptions.
        /// </summary>
        public async Task<PurchaseDeliveryNoteResponse> Handle(PurchaseDeliveryNotePostCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var lang = _CurrentUserResolverService.GetUserLanguage();
            var userId = _CurrentUserResolverService.GetUserID();

            // Warning is never assigned later, so a successful response always carries an empty
            // warning.
            var result = new PurchaseDeliveryNoteResponse { PurchaseDeliveryNoteId = "", DocumentId = "", Warning = "" };

            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.PurchasingTemplate, "Purchasing template");
            Guard.Against.NullOrWhiteSpace(request.SupplierId, "SupplierId");
            // The date must be at least 100 days after DateTime.MinValue and not later than
            // DateTime.Today, which is midnight. A date of today with a time such as 10:00 is
            // therefore out of range.
            Guard.Against.OutOfRange(request.Documentdate, "Documentdate", DateTime.MinValue.AddDays(100), DateTime.Today, "Documentdate is not valid");

            // The stored code is trimmed but the request value is only upper-cased, so " ab "
            // matches nothing while "ab" matches a stored "AB ".
            var pursTemp = await _Context.EKSchablonen.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.PurchasingTemplate.ToUpper()).Select(q => new { q.ID, q.DokumentArt }).FirstOrDefaultAsync();
            Guard.Against.Null(pursTemp, "Invoice template");

            var transportreasonID = "";
            if (!string.IsNullOrWhiteSpace(request.Transportreason))
            {

                // FirstOrDefaultAsync yields null when no reason matches, which the following
                // guard rejects.
                transportreasonID = await _Context.EKTransportgruende.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Transportreason.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync();
                Guard.Against.NullOrWhiteSpace(transportreasonID, "Transport reason");
            }
            // The supplier is found by ID alone, without the company filter used for the template
            // and transport reason.
            var supp = await _MasterDataContext.Lieferanten.Where(q => q.ID == request.SupplierId).Select(q => new { q.ID, q.ZartID }).FirstOrDefaultAsync();
            Guard.Against.Null(supp, "Supplier", "Supplier not found with id:" + request.SupplierId);
            var shippingAddressId = "";
            if (supp != null && !string.IsNullOrWhiteSpace(request.ShippingAddressId))
            {
                // The shipping address must belong to the requested supplier; an ID from another
                // supplier fails the guard.
                shippingAddressId = await _MasterDataContext.LieferantenZusatzAdressen.Where(q => q.ID == request.ShippingAddressId && q.LiefID == request.SupplierId).Select(q => q.ID).FirstOrDefaultAsync();
                Guard.Against.NullOrWhiteSpace(shippingAddressId, "Shipping address", "Shippingaddress not found with id:" + request.ShippingAddressId);
            }
            // The transaction starts only after all lookups, so nothing is rolled back for the
            // validation failures above.
            var dbTransaction = await _Context.Database.BeginTransactionAsync(cancellationToken);

            try
            {
                // Item1 of the returned tuple is the new note ID and Item7 an error text; any
                // non-blank error aborts and rolls back.
                var eklfsResult = await _PackEinkauflfs1.CreateeklfsAsync(_Context, companyId, pursTemp.ID, supp.ID, null, null, null, request.Documentdate, request.Documentnumber, null, null, userId, "");
                if (!string.IsNullOrWhiteSpace(eklfsResult.Item7))
                {
                    throw new InvalidOperationException(eklfsResult.Item7);
                }
                var eklfsId = eklfsResult.Item1;
                if (string.IsNullOrWhiteSpace(eklfsId))
                {
                    throw new InvalidOperationException("Purchasing delivery note not created!");
                }
                // The created note is reloaded through the tracked context so that its document
                // row can be found and changed below.
                var ekLieferschein = await _Context.EKLieferscheine.Where(q => q.ID == eklfsId).FirstOrDefaultAsync();
                if (ekLieferschein == null)
                {
                    throw new InvalidOperationException("Purchasing delivery note not created!");
                }

                var dok = await _Context.Dokumente.Where(q => q.ID == ekLieferschein.DokID).FirstOrDefaultAsync();
                if (dok == null)
                {
                    throw new InvalidOperationException("document not created!");
                }
                // Only non-blank request values overwrite what the package call wrote to the
                // document.
                if (!string.IsNullOrWhiteSpace(request.Comment))
                    dok.Bemerkung = request.Comment;
                if (!string.IsNullOrWhiteSpace(request.DepositId))
                    dok.DepotID = request.DepositId;

                foreach (var movement in request.Movements)
                {
                    // Null quantities are passed as 0; the second tuple element is an error text
                    // that aborts the whole note.
                    var (eklfsBewId, ekLieferscheinbl) = await _PackEinkauflfs1.CreateeklfsbewAsync(_Context, companyId, ekLieferschein.ID, movement.Articleid, "", movement.QuantityPackaging ?? 0, movement.Quantity ?? 0, userId, "", 0);
                    if (!string.IsNullOrWhiteSpace(ekLieferscheinbl))
                    {
                        throw new InvalidOperationException(ekLieferscheinbl);
                    }
                    var eklfsBV = await _Context.EKLieferscheineBewegungen.Where(q => q.ID == eklfsBewId).FirstOrDefaultAsync();
                    // If the created line cannot be reloaded, none of the request values below are
                    // applied to it.
                    if (eklfsBV != null)
                    {
                        if (movement.Position > 0)
                        {
                            eklfsBV.Position = movement.Position;
                        }
                        // The description replaces the line text only for lines without an
                        // article.
                        if (!string.IsNullOrWhiteSpace(movement.Description) && string.IsNullOrWhiteSpace(movement.Articleid))
                        {
                            eklfsBV.ZeilenText = movement.Description;
                            eklfsBV.ZeilenTextNoHTML = movement.Description;
                        }

                        if (movement.Price != null)
                        {
                            eklfsBV.PreisOW = movement.Price.Value;
                            // Each price or discount override also sets the matching Herkunft
                            // field to -1; both discounts share HerkunftRabatt.
                            eklfsBV.HerkunftPreis = -1;
                        }
                        if (movement.Discount1 != null)
                        {
                            // The request discount is converted to the double type of the entity
                            // field.
                            eklfsBV.ZeilenRabatt1 = (double)movement.Discount1.Value;
                            eklfsBV.HerkunftRabatt = -1;
                        }
                        if (movement.Discount2 != null)
                        {
                            eklfsBV.ZeilenRabatt2 = (double)movement.Discount2.Value;
                            eklfsBV.HerkunftRabatt = -1;
                        }
                        if (movement.PriceIncludingVat != null)
                        {
                            eklfsBV.PreisEingabeInkl = movement.PriceIncludingVat.Value;
                        }
                        if (!string.IsNullOrWhiteSpace(movement.Optionfield1))
                        {
                            eklfsBV.StrOption1 = movement.Optionfield1;
                        }
                        if (!string.IsNullOrWhiteSpace(movement.Optionfield2))
                        {
                            eklfsBV.StrOption2 = movement.Optionfield2;
                        }
                        if (!string.IsNullOrWhiteSpace(movement.Optionfield3))
                        {
                            eklfsBV.StrOption3 = movement.Optionfield3;
                        }
                        if (!string.IsNullOrWhiteSpace(movement.Note))
                        {
                            eklfsBV.Bemerkung1 = movement.Note;
                        }
                        if (!string.IsNullOrWhiteSpace(movement.DepositId))
                        {
                            eklfsBV.DepotID = movement.DepositId;
                        }
                        if (!string.IsNullOrWhiteSpace(movement.VatId))
                        {
                            eklfsBV.MwStID = movement.VatId;
                        }
                    }
                }
                // The line changes are saved before the recalculation so that it reads them inside
                // the same transaction.
                await _Context.SaveChangesAsync(cancellationToken);

                // The recalculation runs on the document ID without committing; the commit on the
                // next line makes both the creation and the calculation permanent together.
                await _PackBerechnungen.BerechnungwithoutcommitAsync(_Context, companyId, dok.ID);

                await dbTransaction.CommitAsync(cancellationToken);

                result.PurchaseDeliveryNoteId = ekLieferschein.ID;
                result.DocumentId = ekLieferschein.DokID;
                // The number is read after the commit through the separate view context; it is
                // null if the view has no row for the document.
                var rist = await _ViewContext.ViewDokumente_Einkauf.Where(q => q.Dokid == ekLieferschein.DokID).Select(q => q.Ekkey).FirstOrDefaultAsync(cancellationToken);
                result.PurchaseDeliveryNoteNumber = rist;

                return result;
            }
            catch (Exception ex)
            {
                // Any failure, including an error text from a package call, undoes every write
                // made in this transaction.
                await dbTransaction.RollbackAsync(cancellationToken);

                // Callers receive only the message; the original exception type and stack are not
                // kept.
                throw new InvalidOperationException(ex.Message);
            }
            finally
            {
                // The transaction is disposed on both the success and the failure path.
                dbTransaction.Dispose();
            }
        }
        /// <summary>
        /// The note is looked up by ID alone, with no company check. The note, and its document if
        /// one exists, are removed in a single SaveChangesAsync call. The method returns true on
        /// success and otherwise throws.
        /// </summary>
        public async Task<bool> Handle(PurchaseDeliveryNoteDeleteCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.Id, "PurchaseDeliveryNoteId");

            try
            {
                var ekLieferschein = await _Context.EKLieferscheine.Where(q => q.ID == request.Id).FirstOrDefaultAsync();
                if (ekLieferschein == null)
                {
                    throw new InvalidOperationException("Purchase delivery note not found!");
                }

                _Context.EKLieferscheine.Remove(ekLieferschein);

                var dok = await _Context.Dokumente.Where(q => q.ID == ekLieferschein.DokID).FirstOrDefaultAsync();
                // A note whose document row is missing is still deleted.
                if (dok != null) _Context.Dokumente.Remove(dok);

                await _Context.SaveChangesAsync(cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                // As in the post handler, any failure, including a missing note, is rethrown as
                // InvalidOperationException carrying only its message.
                throw new InvalidOperationException(ex.Message);
            }
        }
    }
}
