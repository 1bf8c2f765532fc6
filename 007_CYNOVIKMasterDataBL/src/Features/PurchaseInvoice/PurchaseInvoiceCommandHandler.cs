/*
 * Handles two MediatR requests on purchasing data: creating a purchase invoice with its movement
 * lines, and deleting one. Creation first checks the company, template, optional transport reason,
 * supplier and optional shipping address. It then opens a transaction on the purchase context and
 * has the IPackEinkaufrec1 service create the invoice header and each movement. The created rows
 * are patched with the request's values and saved, the IPackBerechnungen calculation runs on the
 * document, and the transaction is committed before the invoice number is read from a view.
 * Deletion removes the invoice row and its document row in a single save, without an explicit
 * transaction.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features.V0.PurchaseInvoice;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.PurchaseInvoice;

public class PurchaseInvoiceCommandHandler : IRequestHandler<PurchaseInvoicePostCommand, PurchaseInvoiceResponse>, IRequestHandler<PurchaseInvoiceDeleteCommand, bool>
{
    #region Constructor

    /// <summary>
    /// The purchase context is the one the transaction is started on, and it is handed to both
    /// package services; the master data and view contexts are only read.
    /// </summary>
    private readonly PurchaseContext _Context;
    private readonly MasterDataContext _MasterDataContext;
    private readonly ViewContext _ViewContext;
    private readonly IPackEinkaufrec1 _PackEinkaufrec1;
    private readonly IPackBerechnungen _PackBerechnungen;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public PurchaseInvoiceCommandHandler(PurchaseContext context, MasterDataContext masterdataContext,
        ViewContext viewContext, IPackEinkaufrec1 packEinkaufrec1, IPackBerechnungen packBerechnungen,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _MasterDataContext = masterdataContext;
        _ViewContext = viewContext;
        _PackEinkaufrec1 = packEinkaufrec1;
        _PackBerechnungen = packBerechnungen;
        _CurrentUserResolverService = currentUserResolverService;
    }

    #endregion

    public async Task<PurchaseInvoiceResponse> Handle(PurchaseInvoicePostCommand request,
        CancellationToken cancellationToken)
    {
        // The company must be non-blank, which the guard below checks; the user id is passed to
        // the package calls as the acting user.
        string companyId = _CurrentUserResolverService.GetCompanyID(null);
        var userLanguage = _CurrentUserResolverService.GetUserLanguage();
        string userId = _CurrentUserResolverService.GetUserID(null);

        // The fields start as empty strings and are filled only on success; on failure the method
        // throws instead of returning this object.
        PurchaseInvoiceResponse resp = new PurchaseInvoiceResponse()
        {
            PurchaseInvoiceId = "",
            DocumentId = "",
            Warning = ""
        };

        Guard.Against.NullOrWhiteSpace(companyId, "companyId");
        Guard.Against.NullOrWhiteSpace(request.PurchasingInvoiceTemplate, "Invoice template");
        Guard.Against.NullOrWhiteSpace(request.SupplierId, "SupplierId");
        // Allowed range runs from DateTime.MinValue plus 100 days up to DateTime.Today, which is
        // midnight, so a date later today with a time part, e.g. today at 10:00, is rejected.
        Guard.Against.OutOfRange(request.Documentdate, "Documentdate", DateTime.MinValue.AddDays(100), DateTime.Today,
            "Documentdate is not valid");

        // The stored code is trimmed and the request code is uppercased but not trimmed: a stored
        // "ABC  " matches a request "abc", while a request " ABC" does not.
        var template = await _Context.EKSchablonen
                .Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.PurchasingInvoiceTemplate.ToUpper())
                .Select(q => new { q.ID, q.DokumentArt })
                .FirstOrDefaultAsync();
        Guard.Against.Null(template, "Invoice template");

        string packstr = "";
        if (string.IsNullOrWhiteSpace(request.Transportreason) == false)
        {
            // FirstOrDefaultAsync yields null when no reason matches, and the guard below rejects
            // that just as it rejects a blank id.
            packstr = await _Context.EKTransportgruende
                    .Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Transportreason.ToUpper())
                    .Select(q => q.ID)
                    .FirstOrDefaultAsync();
            Guard.Against.NullOrWhiteSpace(packstr, "Transport reason");
        }

        var supplier = await _MasterDataContext.Lieferanten
                .Where(q => q.ID == request.SupplierId)
                .Select(q => new { q.ID, q.ZartID })
                .FirstOrDefaultAsync();
        Guard.Against.Null(supplier, "Supplier", "Supplier not found with id:" + request.SupplierId);

        var adrname = "";
        if (supplier != null && string.IsNullOrWhiteSpace(request.ShippingAddressId) == false)
        {
            // The address must belong to this supplier, because an id that exists under another
            // supplier finds no row.
            adrname = await _MasterDataContext.LieferantenZusatzAdressen
                .Where(q => q.ID == request.ShippingAddressId && q.LiefID == request.SupplierId)
                .Select(q => q.ID)
                .FirstOrDefaultAsync();
            Guard.Against.NullOrWhiteSpace(adrname, "Shipping address",
                "Shippingaddress not found with id:" + request.ShippingAddressId);
        }

        using IDbContextTransaction transaction = await _Context.Database.BeginTransactionAsync(cancellationToken);
        // Every step in this block runs inside the transaction opened above, and any exception
        // rolls it back.
        try
        {
            // The call reports failure through OperationResult, so any non-blank text there aborts
            // the whole invoice.
            var x0 = await _PackEinkaufrec1.CreateekrecAsync(_Context, companyId, template.ID, supplier.ID,
                 null, null, null, request.Documentdate,
                 request.Documentnumber, null, null, userId, "");
            if (string.IsNullOrWhiteSpace(x0.OperationResult) == false)
                throw new InvalidOperationException(x0.OperationResult);
            string ekrecId = x0.Id;
            if (string.IsNullOrWhiteSpace(ekrecId))
                throw new InvalidOperationException("Purchasing invoice not created!");
            // The created row is re-read through the same context so that it is tracked and its
            // DokID can be used to load the document.
            var ekRechnung = await _Context.EKRechnungen.Where(q => q.ID == ekrecId)
                .FirstOrDefaultAsync();
            if (ekRechnung == null)
                throw new InvalidOperationException("Purchasing invoice not created!");
            //dokument
            var xDokument = await _Context.Dokumente
                .Where(q => q.ID == ekRechnung.DokID)
                .FirstOrDefaultAsync();
            if (xDokument == null)
                throw new InvalidOperationException("document not created!");
            // Comment and depot overwrite the document only when supplied; blank values keep
            // whatever creation set.
            if (string.IsNullOrWhiteSpace(request.Comment) == false)
                xDokument.Bemerkung = request.Comment;
            if (string.IsNullOrWhiteSpace(request.DepositId) == false)
                xDokument.DepotID = request.DepositId;

            // If Movements is null, the NullReferenceException from the loop is caught below, the
            // transaction rolls back and the exception is rethrown as an
            // InvalidOperationException.
            foreach (var movement in request.Movements)
            {
                //movement
                var x1 = await _PackEinkaufrec1.Createekrecbew1Async(_Context, companyId, ekRechnung.ID,
                    movement.Articleid, "", movement.QuantityPackaging.GetValueOrDefault(),
                    movement.Quantity.GetValueOrDefault(), userId, "", 0);
                if (string.IsNullOrWhiteSpace(x1.p_Errorstring) == false)
                    throw new InvalidOperationException(x1.p_Errorstring);
                string eklfsBewId = x1.p_Ekrecvk1bewid;
                //postionsdetails
                var ekRechnungBewegungen = await _Context.EKRechnungenBewegungen
                    .Where(q => q.ID == eklfsBewId)
                    .FirstOrDefaultAsync();
                // If the created movement row cannot be found, the request's detail values for it
                // are skipped without an error.
                if (ekRechnungBewegungen != null)
                {
                    if (movement.Position > 0)
                        ekRechnungBewegungen.Position = movement.Position;
                    // A description is applied only to lines without an article id, which keeps
                    // the line text of article lines.
                    if (string.IsNullOrWhiteSpace(movement.Description) == false
                        && string.IsNullOrWhiteSpace(movement.Articleid))
                    {
                        ekRechnungBewegungen.ZeilenText = movement.Description;
                        ekRechnungBewegungen.ZeilenTextNoHTML = movement.Description;
                    }
                    if (movement.Price.HasValue)
                    {
                        ekRechnungBewegungen.PreisOW = movement.Price.Value;
                        ekRechnungBewegungen.HerkunftPreis = -1;
                    }
                    // Either discount sets HerkunftRabatt to -1, so supplying only Discount2 still
                    // changes it.
                    if (movement.Discount1.HasValue)
                    {
                        ekRechnungBewegungen.ZeilenRabatt1 = (double)movement.Discount1.Value;
                        ekRechnungBewegungen.HerkunftRabatt = -1;
                    }
                    if (movement.Discount2.HasValue)
                    {
                        ekRechnungBewegungen.ZeilenRabatt2 = (double)movement.Discount2.Value;
                        ekRechnungBewegungen.HerkunftRabatt = -1;
                    }
                    if (movement.PriceIncludingVat.HasValue)
                        ekRechnungBewegungen.PreisEingabeInkl = movement.PriceIncludingVat.Value;
                    if (string.IsNullOrWhiteSpace(movement.Optionfield1) == false)
                        ekRechnungBewegungen.StrOption1 = movement.Optionfield1;
                    if (string.IsNullOrWhiteSpace(movement.Optionfield2) == false)
                        ekRechnungBewegungen.StrOption2 = movement.Optionfield2;
                    if (string.IsNullOrWhiteSpace(movement.Optionfield3) == false)
                        ekRechnungBewegungen.StrOption3 = movement.Optionfield3;
                    if (string.IsNullOrWhiteSpace(movement.Note) == false)
                        ekRechnungBewegungen.Bemerkung1 = movement.Note;
                    if (string.IsNullOrWhiteSpace(movement.DepositId) == false)
                        ekRechnungBewegungen.DepotID = movement.DepositId;
                    if (string.IsNullOrWhiteSpace(movement.VatId) == false)
                        ekRechnungBewegungen.MwStID = movement.VatId;

                    // An unknown delivery-note movement id leaves the line unlinked without
                    // raising an error.
                    if (string.IsNullOrWhiteSpace(movement.PurchaseDeliveryNoteMovementId) == false)
                    {
                        var ekfwbwegungen = await _Context.EKLieferscheineBewegungen
                            .Where(q => q.ID == movement.PurchaseDeliveryNoteMovementId)
                            .Select(q => new {q.ID, q.EKLfsID})
                            .FirstOrDefaultAsync();
                        if (ekfwbwegungen != null)
                        {
                            ekRechnungBewegungen.EKLfsID = ekfwbwegungen.EKLfsID;
                            ekRechnungBewegungen.EKLfsBewID = ekfwbwegungen.ID;
                        }
                    }
                }
            }

            // The row edits are written inside the open transaction before the document
            // calculation is called with the same context.
            await _Context.SaveChangesAsync(cancellationToken);
            await _PackBerechnungen.BerechnungwithoutcommitAsync(_Context, companyId, xDokument.ID);
            // The commit happens only after the calculation succeeds, so a calculation failure
            // also undoes the invoice and its movements.
            await transaction.CommitAsync(cancellationToken);

            resp.PurchaseInvoiceId = ekRechnung.ID;
            resp.DocumentId = ekRechnung.DokID;
            // The invoice number is read after the commit; if the view has no row for the
            // document, PurchaseInvoiceNumber is null.
            var x = await _ViewContext.ViewDokumente_Einkauf
                .Where(q => q.Dokid == ekRechnung.DokID)
                .Select(q => q.Ekkey)
                .FirstOrDefaultAsync(cancellationToken);
            resp.PurchaseInvoiceNumber = x;
            return resp;
        }
        catch (Exception ex)
        {
            // Only the message survives the rethrow, so the original exception type and stack
            // trace are lost to callers.
            await transaction.RollbackAsync(cancellationToken);
            throw new InvalidOperationException(ex.Message);
        }
    }

    /// <summary>
    /// Either returns true or throws, so a caller never receives false.
    /// </summary>
    public async Task<bool> Handle(PurchaseInvoiceDeleteCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.Null(request, "request");
        Guard.Against.NullOrWhiteSpace(request.Id, "PurchaseInvoiceId");

        try
        {
            var ekRechnung = await _Context.EKRechnungen
                .Where(q => q.ID == request.Id)
                .FirstOrDefaultAsync(cancellationToken: cancellationToken);

            if (ekRechnung == null)
                throw new InvalidOperationException("Purchase invoice not found!");
            // Remove only marks the entity; nothing is deleted until SaveChangesAsync, which then
            // removes the invoice and the document together.
            _Context.EKRechnungen.Remove(ekRechnung);

            var dokument = await _Context.Dokumente
                .Where(q => q.ID == ekRechnung.DokID)
                .FirstOrDefaultAsync(cancellationToken);
            // A missing document does not stop the deletion, and the invoice row is still removed.
            if (dokument != null)
                _Context.Dokumente.Remove(dokument);

            await _Context.SaveChangesAsync(cancellationToken);
            return true;
        }
        catch (Exception ex)
        {
            // Every failure, including the not-found case above, reaches the caller as an
            // InvalidOperationException that carries only the message.
            throw new InvalidOperationException(ex.Message);
        }
    }
}
