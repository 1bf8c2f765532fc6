/*
 * Handles four MediatR requests for delivery notes: create, patch, delete and dissolve. Create
 * resolves each reference the request names by Id or, when the Id is blank, by a company-scoped
 * code lookup, and guards it. Then, inside one transaction on _context, it has the pack service
 * create the note and copies the optional fields onto the linked Dokumente row. It adds the
 * movements, saves, runs the calculation and stock-booking calls, commits, and reads a display
 * number back from the read-only context. Patch edits two document fields and reruns the
 * calculation. Delete removes the note and its document, while dissolve checks ownership and hands
 * off to a pack call. Every pack call receives _context, the context holding the open transaction.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Resources;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

/// <summary>
/// One instance serves all four request types; they share only the injected contexts, pack services
/// and user resolver, with no per-request fields.
/// </summary>
public class DeliveryNoteCommandHandler(
    SalesContext context,
    SalesContextReadOnly contextReadOnly,
    MasterDataContext masterDataContext,
    IPackVerkauflfs packVerkauflfs,
    IPackBerechnungen packBerechnungen,
    IPackVerkauf packVerkauf,
    IPackVerkauflfs4 packVerkauflfs4,
    ICurrentUserResolverService currentUserResolverService)
    : IRequestHandler<DeliveryNotePostCommand, DeliveryNoteResponse>,
        IRequestHandler<DeliveryNotePatchCommand, DeliveryNoteResponse>,
        IRequestHandler<DeliveryNoteDeleteCommand, bool>,
        IRequestHandler<DeliveryNoteDissolvePatchCommand, bool>
{
    /// <summary>
    /// Captured primary-constructor parameters; none are reassigned anywhere below.
    /// </summary>
    private SalesContext _context = context;
    private SalesContextReadOnly _contextReadOnly = contextReadOnly;
    private MasterDataContext _masterDataContext = masterDataContext;
    private IPackVerkauflfs _packVerkauflfs = packVerkauflfs;
    private IPackBerechnungen _packBerechnungen = packBerechnungen;
    private IPackVerkauf _packVerkauf = packVerkauf;
    private IPackVerkauflfs4 _packVerkauflfs4 = packVerkauflfs4;
    private ICurrentUserResolverService _currentUserResolverService = currentUserResolverService;

    /// <summary>
    /// Creates a delivery note. Every lookup and guard runs before the transaction opens, so
    /// invalid input fails without touching the database.
    /// </summary>
    public async Task<DeliveryNoteResponse> Handle(DeliveryNotePostCommand request, CancellationToken cancellationToken)
    {
        #region Local variables

        // The company ID scopes nearly every code lookup below, so codes from another company
        // never resolve.
        var companyId = _currentUserResolverService.GetCompanyID();
        var userLanguage = _currentUserResolverService.GetUserLanguage();
        // Fields start as empty strings so a caller never sees null for them; DeliveryNoteNumber
        // is left unset here and stays so if the read-back at the end finds nothing.
        DeliveryNoteResponse response = new() { DeliveryNoteId = "", DocumentId = "", Warning = "" };

        // A missing date defaults to today's date with no time part.
        var documentDate = request.DocumentDate ?? DateTime.Today;
        // The accepted window runs from 100 days before today to tomorrow. For example, a date 101
        // days back throws here, while today or tomorrow pass.
        Guard.Against.OutOfRange(documentDate, nameof(request.DocumentDate), DateTime.Today.AddDays(-100), DateTime.Today.AddDays(1),
            "Document date is not valid");

        // Picks the Kode of the company's Jahre row with Typ 1 whose begin/end span contains the
        // document date. That Kode is the year used for the number check and for creation; no
        // matching row makes the next guard throw.
        var year = await _masterDataContext.Jahre.Where(q => q.FirmaID == companyId && q.Typ == 1 && q.DatumBeginn <= documentDate.Date &&
                                              q.DatumEnde >= documentDate.Date).Select(q => q.Kode).FirstOrDefaultAsync(cancellationToken);
        Guard.Against.NullOrWhiteSpace(year, "Year");

        // The template object itself is required, even though its Id alone may be blank.
        Guard.Against.Null(request.InvoiceTemplate, Localize.Invoice_template);

        // An Id takes precedence; the code is only looked up when the Id is blank, and the code
        // match upper-cases the input against the trimmed stored Kode.
        var invoiceTemplateId = request.InvoiceTemplate?.Id;
        if (string.IsNullOrWhiteSpace(invoiceTemplateId) && !string.IsNullOrWhiteSpace(request.InvoiceTemplate?.Code))
            invoiceTemplateId = await _context.FakturierSchablonen
                .Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.InvoiceTemplate.Code.ToUpper())
                .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);

        // A second query runs even when an Id was supplied, so a foreign or unknown template Id
        // ends up null and fails the guard. DokumentArt is kept for the customer rule further
        // down.
        var fakturierschablone = await _context.FakturierSchablonen.Where(q => q.FirmaID == companyId && q.ID == invoiceTemplateId)
            .Select(q => new { q.ID, q.DokumentArt }).FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(fakturierschablone, Localize.Invoice_template);

        Guard.Against.Null(request.TransportReason, Localize.Transport_reason);

        // Same Id-then-code resolution as the template, but here a blank result throws, making the
        // transport reason mandatory.
        var transportReasonId = request.TransportReason?.Id;
        if (string.IsNullOrWhiteSpace(transportReasonId) && !string.IsNullOrWhiteSpace(request.TransportReason?.Code))
            transportReasonId = await _context.VKTransportgruende.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.TransportReason.Code.ToUpper())
                .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
        Guard.Against.NullOrEmpty(transportReasonId, Localize.Transport_reason);

        // These stay empty or false when no customer is given or the customer ID matches nothing;
        // whether that is allowed is decided after this block.
        var customerNumber = string.Empty;
        var shippingAddressId = string.Empty;
        var contactId = string.Empty;
        var zahlungsartId = "";
        var mwstSplitPayment = false;
        if (!string.IsNullOrWhiteSpace(request.CustomerId))
        {
            // Only the address ID, payment type ID and split-payment flag of the customer are
            // needed, so the query projects just those.
            var customer = await _masterDataContext.Kunden.Where(q => q.ID == request.CustomerId).Select(q =>
                new { q.ID, q.AdrID, q.ZartID, q.MwstSplitPayment }).FirstOrDefaultAsync(cancellationToken);
            if (customer != null)
            {
                // A shipping address counts only if it belongs to this customer; an ID of another
                // customer's address throws with the not-found message.
                if (!string.IsNullOrWhiteSpace(request.ShippingAddressId))
                {
                    shippingAddressId = await _masterDataContext.KundenZusatzAdressen.Where(q => q.ID == request.ShippingAddressId && q.KunID == request.CustomerId).Select(q => q.ID)
                        .FirstOrDefaultAsync(cancellationToken);
                    Guard.Against.NullOrWhiteSpace(shippingAddressId, Localize.Shipping_address, string.Format(Localize.Shippingaddress_not_found_with_id, request.ShippingAddressId));
                }

                // A contact is accepted only when it hangs off the customer's own AdrID.
                if (!string.IsNullOrWhiteSpace(request.ContactId))
                {
                    contactId = await _masterDataContext.Kontakte.Where(q => q.ID == request.ContactId && q.AdrID == customer.AdrID).Select(q => q.ID)
                        .FirstOrDefaultAsync(cancellationToken);
                    Guard.Against.NullOrWhiteSpace(contactId, Localize.Contact, string.Format(Localize.Contact_not_found_with_id, request.ContactId));
                }

                // The customer's payment type is the default. It is replaced only when the request
                // gives a payment type with a non-blank Id or Code, and that replacement must
                // resolve.
                zahlungsartId = customer.ZartID;
                if (request.PaymentType != null && (!string.IsNullOrWhiteSpace(request.PaymentType.Id) || !string.IsNullOrWhiteSpace(request.PaymentType.Code)))
                {
                    zahlungsartId = request.PaymentType.Id;
                    if (string.IsNullOrWhiteSpace(zahlungsartId))
                        zahlungsartId = await _context.Zahlungsarten
                            .Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.PaymentType.Code.ToUpper()).Select(q => q.ID)
                            .FirstOrDefaultAsync(cancellationToken);
                    Guard.Against.NullOrWhiteSpace(zahlungsartId, Localize.Payment_method);
                }

                customerNumber = customer.ID;
                mwstSplitPayment = customer.MwstSplitPayment;
            }
        }

        // With a DokumentArt other than 7 or 8 the customer must have resolved; with 7 or 8
        // creation goes ahead with an empty customer number.
        if (fakturierschablone.DokumentArt != 7 &&
            fakturierschablone.DokumentArt != 8) Guard.Against.NullOrWhiteSpace(customerNumber, Localize.Customer, string.Format(Localize.Customer_not_found_with_id, request.CustomerId));

        // Each optional reference below follows one pattern. Nothing given leaves it null and
        // unwritten, a non-blank Id is used as given without a lookup, and a code that resolves to
        // nothing throws with the code in the message.
        var verkaeuferId = request.Agent?.Id;
        if (string.IsNullOrWhiteSpace(verkaeuferId) && !string.IsNullOrWhiteSpace(request.Agent?.Code))
        {
            verkaeuferId = await _masterDataContext.Vertreter.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Agent.Code.ToUpper()).Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(verkaeuferId, "Agent", "Agent not found with code: " + request.Agent?.Code);
        }

        // Second agent slot; resolved from the same Vertreter table as the first.
        var vertreter2Id = request.Agent2?.Id;
        if (string.IsNullOrWhiteSpace(vertreter2Id) && !string.IsNullOrWhiteSpace(request.Agent2?.Code))
        {
            vertreter2Id = await _masterDataContext.Vertreter.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Agent2.Code.ToUpper()).Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(vertreter2Id, "Agent", "Agent not found with code: " + request.Agent2?.Code);
        }

        var depotId = request.Deposit?.Id;
        if (string.IsNullOrWhiteSpace(depotId) && !string.IsNullOrWhiteSpace(request.Deposit?.Code))
        {
            depotId = await _masterDataContext.Depots.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Deposit.Code.ToUpper()).Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(depotId, "Deposit", "Deposit not found with code: " + request.Deposit?.Code);
        }

        var dokumentZustandId = request.DocumentState?.Id;
        if (string.IsNullOrWhiteSpace(dokumentZustandId) && !string.IsNullOrWhiteSpace(request.DocumentState?.Code))
        {
            dokumentZustandId = await _context.DokumenteZustaende.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.DocumentState.Code.ToUpper())
                .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(dokumentZustandId, "State", "State not found with code: " + request.DocumentState?.Code);
        }

        var versandartId = request.ShipmentMethod?.Id;
        if (string.IsNullOrWhiteSpace(versandartId) && !string.IsNullOrWhiteSpace(request.ShipmentMethod?.Code))
        {
            versandartId = await _masterDataContext.Versandarten.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.ShipmentMethod.Code.ToUpper())
                .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(versandartId, "Shipment method", "Shipment method not found with code: " + request.ShipmentMethod?.Code);
        }

        var versandmittelId = request.ShipmentMedium?.Id;
        if (string.IsNullOrWhiteSpace(versandmittelId) && !string.IsNullOrWhiteSpace(request.ShipmentMedium?.Code))
        {
            versandmittelId = await _masterDataContext.Versandmittel.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.ShipmentMedium.Code.ToUpper())
                .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(versandmittelId, "Shipment medium", "Shipment medium not found with code: " + request.ShipmentMedium?.Code);
        }

        var fraechterId = request.Freighter?.Id;
        if (string.IsNullOrWhiteSpace(fraechterId) && !string.IsNullOrWhiteSpace(request.Freighter?.Code))
        {
            fraechterId = await _masterDataContext.Fraechter.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Freighter.Code.ToUpper())
                .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(fraechterId, "Freighter", "Freighter not found with code: " + request.Freighter?.Code);
        }

        var priceKeyId = request.PriceKey?.Id;
        if (string.IsNullOrWhiteSpace(priceKeyId) && !string.IsNullOrWhiteSpace(request.PriceKey?.Code))
        {
            priceKeyId = await _masterDataContext.PreisSchluessel.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.PriceKey.Code.ToUpper())
                .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(priceKeyId, "Price key", "Price key not found with code: " + request.PriceKey?.Code);
        }

        var dokumentGruppeId = request.DocumentGroup?.Id;
        if (string.IsNullOrWhiteSpace(dokumentGruppeId) && !string.IsNullOrWhiteSpace(request.DocumentGroup?.Code))
        {
            dokumentGruppeId = await _context.DokumenteGruppen.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.DocumentGroup.Code.ToUpper())
                .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(dokumentGruppeId, "Document group", "Document group not found with code: " + request.DocumentGroup?.Code);
        }

        // Both delivery condition slots resolve against Lieferbedingungen independently, so they
        // may point at the same row.
        var deleiveryConditionId = request.DeliveryCondition?.Id;
        if (string.IsNullOrWhiteSpace(deleiveryConditionId) && !string.IsNullOrWhiteSpace(request.DeliveryCondition?.Code))
        {
            deleiveryConditionId = await _masterDataContext.Lieferbedingungen.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.DeliveryCondition.Code.ToUpper())
                .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(deleiveryConditionId, "Delivery condition", "Delivery condition not found with code: " + request.DeliveryCondition?.Code);
        }

        var delivery2Id = request.DeliveryCondition2?.Id;
        if (string.IsNullOrWhiteSpace(delivery2Id) && !string.IsNullOrWhiteSpace(request.DeliveryCondition2?.Code))
        {
            delivery2Id = await _masterDataContext.Lieferbedingungen.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.DeliveryCondition2.Code.ToUpper())
                .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(delivery2Id, "Delivery condition", "Delivery condition not found with code: " + request.DeliveryCondition2?.Code);
        }

        var mitarbeiterId = request.Employee?.Id;
        if (string.IsNullOrWhiteSpace(mitarbeiterId) && !string.IsNullOrWhiteSpace(request.Employee?.Code))
        {
            mitarbeiterId = await _masterDataContext.Mitarbeiter.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Employee.Code.ToUpper()).Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(mitarbeiterId, "Mitarbeiter", "Mitarbeiter not found with code: " + request.Employee?.Code);
        }

        // A null or non-positive number skips this check, since the lifted comparison with null is
        // false. A positive number must be unused for this template and year, or creation is
        // refused up front.
        if (request.Number > 0)
        {
            var vkLieferschein = await _context.VKLieferscheine.Where(q => (q.FakSchabID == fakturierschablone.ID && q.KJahr == year) && (q.Nummer == (request.Number ?? 0)))
                .Select(q => new { q.ID, q.Nummer }).FirstOrDefaultAsync(cancellationToken);
            if (vkLieferschein != null) throw new InvalidOperationException(Localize.ADeliveryNoteWithThisNumberAlreadyExists);
        }

        #endregion

        // Start a transaction
        using var transaction = await _context.Database.BeginTransactionAsync(cancellationToken);
        // From here on every failure, including those after the commit, ends in the catch block,
        // which rolls back and rethrows.
        try
        {
            #region Command execution

            // Creation is delegated to the pack service with the resolved template, year,
            // customer, address and transport reason. A missing number is passed as 0, and the
            // tuple result carries the new ID, an error text and a warning text.
            var result = await _packVerkauflfs.Createvklfs5Async(_context, companyId, fakturierschablone.ID, year, customerNumber, request.InvoiceCustomerId,
                shippingAddressId,
                string.Empty, transportReasonId, request.DocumentNumber, documentDate.Date, "", "", "", "", default, request.Number ?? 0, 0);
            // A non-blank error text aborts the whole transaction, whereas a warning is passed
            // back to the caller unchanged.
            if (!string.IsNullOrWhiteSpace(result.Item8)) throw new InvalidOperationException(result.Item8);
            if (!string.IsNullOrWhiteSpace(result.Item9)) response.Warning = result.Item9;

            var deliveryNoteId = result.Item1;
            if (string.IsNullOrWhiteSpace(deliveryNoteId))
                throw new InvalidOperationException(Localize.DeliveryNote_not_created);

            // The created row is reloaded through the tracked context so its DokID can be followed
            // and the document edited in the same unit of work.
            var deliveryNoteDb = await _context.VKLieferscheine.Where(q => q.ID == deliveryNoteId)
                .FirstOrDefaultAsync(cancellationToken);

            if (deliveryNoteDb == null) throw new InvalidOperationException(Localize.DeliveryNote_not_created);

            var dokumenteDb = await _context.Dokumente.Where(q => q.ID == deliveryNoteDb.DokID).FirstOrDefaultAsync(cancellationToken);
            if (dokumenteDb == null) throw new InvalidOperationException(Localize.Document_not_created);

            // Each line writes only when the request or a resolved lookup supplied a value, so
            // anything else keeps whatever the creation call stored.
            if (!string.IsNullOrWhiteSpace(mitarbeiterId)) dokumenteDb.MitArbID = mitarbeiterId;
            if (!string.IsNullOrWhiteSpace(dokumentZustandId))
                dokumenteDb.DokZustandID = dokumentZustandId;
            if (!string.IsNullOrWhiteSpace(contactId)) dokumenteDb.KontaktID = contactId;
            if (!string.IsNullOrWhiteSpace(request.Comment)) dokumenteDb.Bemerkung = request.Comment;
            if (!string.IsNullOrWhiteSpace(depotId)) dokumenteDb.DepotID = depotId;
            if (!string.IsNullOrWhiteSpace(verkaeuferId)) dokumenteDb.VertrID = verkaeuferId;
            if (!string.IsNullOrWhiteSpace(vertreter2Id)) dokumenteDb.VertrID2 = vertreter2Id;
            if (!string.IsNullOrWhiteSpace(zahlungsartId)) dokumenteDb.ZArtID = zahlungsartId;
            if (!string.IsNullOrWhiteSpace(request.Cig))
                dokumenteDb.CIG = request.Cig;
            if (!string.IsNullOrWhiteSpace(request.Cup))
                dokumenteDb.CUP = request.Cup;
            if (request.Weight != null)
                dokumenteDb.Gewicht = (double)request.Weight;
            if (request.WeightUnit != null)
                dokumenteDb.GewichtEinheit = (int)request.WeightUnit;
            if (request.Volume != null)
                dokumenteDb.Volumen = (double)request.Volume;
            if (request.VolumeUnit != null)
                dokumenteDb.VolumenEinheit = (int)request.VolumeUnit;
            if (!string.IsNullOrWhiteSpace(request.Dec)) dokumenteDb.DEC = request.Dec;
            if (!string.IsNullOrWhiteSpace(request.Rup)) dokumenteDb.RUP = request.Rup;
            if (request.NumberPackages != null) dokumenteDb.AnzahlKolli = (int)request.NumberPackages;
            if (request.IncludingVat != null) dokumenteDb.PreisEingabeInkl = (bool)request.IncludingVat;
            if (request.PaymentFromDate != null) dokumenteDb.ZArtAbDatum = request.PaymentFromDate.Value;
            if (!string.IsNullOrWhiteSpace(request.PackagingType)) dokumenteDb.VerpackArt = request.PackagingType;
            if (!string.IsNullOrWhiteSpace(request.ProjectId)) dokumenteDb.PrjID = request.ProjectId;
            if (!string.IsNullOrWhiteSpace(versandmittelId)) dokumenteDb.VersMittelID = versandmittelId;
            if (!string.IsNullOrWhiteSpace(versandartId)) dokumenteDb.VersArtID = versandartId;
            if (!string.IsNullOrWhiteSpace(fraechterId)) dokumenteDb.FraID1 = fraechterId;
            if (!string.IsNullOrWhiteSpace(dokumentGruppeId)) dokumenteDb.DokGruppeID = dokumentGruppeId;
            if (!string.IsNullOrWhiteSpace(deleiveryConditionId)) dokumenteDb.LiefBedID = deleiveryConditionId;
            if (!string.IsNullOrWhiteSpace(delivery2Id)) dokumenteDb.LiefBedID2 = delivery2Id;
            if (request.InvoiceEuType != null) dokumenteDb.TypEURechnung = (int)request.InvoiceEuType;
            if (!string.IsNullOrWhiteSpace(priceKeyId)) dokumenteDb.PreisSchlID = priceKeyId;

            // Written unconditionally: a customer without the flag, or no customer at all, stores
            // false.
            dokumenteDb.MwstSplitPayment = mwstSplitPayment;

            // Movements are added one by one against the new note's ID before anything is saved.
            foreach (var movement in request.Movements)
                await DeliveryNoteHelper.AddDeliveryNoteMovement(_context, _masterDataContext, _packVerkauflfs, movement, cancellationToken, companyId, deliveryNoteDb.ID);

            // Flushes the document edits and movements so the following pack calls, which receive
            // only the context and the document ID, operate on the stored rows.
            await _context.SaveChangesAsync(cancellationToken);

            // Calculation runs before the stock-booking call, both inside the still-open
            // transaction.
            await _packBerechnungen.BerechnungwithoutcommitAsync(_context, companyId, dokumenteDb.ID);
            await _packVerkauf.CreatelagerbuchungAsync(_context, dokumenteDb.ID);

            #endregion

            // Commit the transaction
            await transaction.CommitAsync(cancellationToken);

            // Filled only after the commit, so a rollback never returns IDs of rows that were
            // undone.
            response.DeliveryNoteId = deliveryNoteDb.ID;
            response.DocumentId = deliveryNoteDb.DokID;

            // Reads through the read-only context after the commit to build the display number
            // from the template code, the Kjahr and the EKVKNummer of the document.
            var deliveryNote = await _contextReadOnly.VKLieferscheine.Where(q => q.ID == deliveryNoteDb.ID).Select(q =>
                new { q.FakturierSchablonen.Kode, q.Dokumente.Kjahr, q.Dokumente.EKVKNummer }).FirstOrDefaultAsync(cancellationToken);
            // For example, template Kode " DN ", a Kjahr whose first four characters are "ABCD"
            // and number 15 give "DN - ABCD - 15". A missing row leaves DeliveryNoteNumber unset.
            if (deliveryNote != null) response.DeliveryNoteNumber = $"{deliveryNote.Kode.Trim()} - {deliveryNote.Kjahr.Substring(0, 4)} - {deliveryNote.EKVKNummer}";

            return response;
        }
        catch (Exception e)
        {
            // Rollback the transaction if any exception occurs
            await transaction.RollbackAsync(cancellationToken);
            // Any exception type is replaced by InvalidOperationException whose message joins the
            // original message and the inner exception's text.
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }
    }

    /// <summary>
    /// Deletes a note by its ID together with its Dokumente row, without an explicit transaction.
    /// </summary>
    public async Task<bool> Handle(DeliveryNoteDeleteCommand request, CancellationToken cancellationToken)
    {
        #region Local variables

        Guard.Against.Null(request);
        // Both the request and its ID must be present, and the user's company must be known,
        // before any query runs.
        Guard.Against.NullOrWhiteSpace(request.Id, Localize.DeliveryNoteId);
        var companyId = _currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);

        #endregion

        try
        {
            #region Command execution

            // Ownership is checked through the note's template: a note of another company reads as
            // not found.
            var vkLieferschein = await _context.VKLieferscheine.Where(q => q.ID == request.Id && q.FakturierSchablonen.FirmaID == companyId)
                .FirstOrDefaultAsync(cancellationToken);
            if (vkLieferschein == null) throw new InvalidOperationException(Localize.DeliveryNote_not_found);

            // The DokID is copied before removal because the document is looked up separately
            // afterwards.
            var dokId = vkLieferschein.DokID;
            _context.VKLieferscheine.Remove(vkLieferschein);

            var dokumente = await _context.Dokumente.Where(q => q.ID == dokId).FirstOrDefaultAsync(cancellationToken);
            // A note without a document row is still deleted; only an existing document is removed
            // with it.
            if (dokumente != null) _context.Dokumente.Remove(dokumente);

            // Both removals are written by this single SaveChangesAsync call.
            await _context.SaveChangesAsync(cancellationToken);

            #endregion
        }
        catch (Exception e)
        {
            // Wraps every failure, including not-found, in the same message-plus-inner-text form
            // as the other handlers.
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }

        return true;
    }

    /// <summary>
    /// Dissolves a note identified by its document ID rather than its own ID.
    /// </summary>
    public async Task<bool> Handle(DeliveryNoteDissolvePatchCommand request, CancellationToken cancellationToken)
    {
        #region Local variables

        Guard.Against.NullOrWhiteSpace(request.DocumentId);
        var companyId = _currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);

        #endregion

        try
        {
            #region Command execution

            // Confirms that a note with this DokID exists for the user's company before the pack
            // call, since that call receives only the document ID.
            var exists = await _context.VKLieferscheine.AnyAsync(q => q.DokID == request.DocumentId && q.FakturierSchablonen.FirmaID == companyId,
                cancellationToken);
            if (!exists) throw new InvalidOperationException(Localize.DeliveryNote_not_found);

            // The dissolve work, including whatever it saves, is left to the pack service; this
            // handler opens no transaction and saves nothing itself.
            await _packVerkauflfs4.DissolvevklfsanddeletelagerAsync(_context, request.DocumentId, "", "", "", 1);

            #endregion
        }
        catch (Exception e)
        {
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }

        // True is returned only when the pack call completed without throwing.
        return true;
    }

    /// <summary>
    /// Updates only the document state and comment of an existing note, then reruns the calculation
    /// inside a transaction.
    /// </summary>
    public async Task<DeliveryNoteResponse> Handle(DeliveryNotePatchCommand request, CancellationToken cancellationToken)
    {
        #region Local variables

        string companyId = _currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);
        // Unlike the create handler, DeliveryNoteNumber starts empty here too.
        DeliveryNoteResponse response = new() { DeliveryNoteId = "", DeliveryNoteNumber = "", DocumentId = "", Warning = "" };

        #endregion

        // Start a transaction
        using var transaction = await _context.Database.BeginTransactionAsync(cancellationToken);
        try
        {
            #region Command execution

            // Matches either the note ID or its document ID, so the caller can send either one. If
            // both are sent, the first row matching either condition wins, and either way the note
            // must belong to the user's company.
            var vkLieferschein = await _context.VKLieferscheine.Where(q => (q.ID == request.Id || q.DokID == request.DocumentId) &&
                                                                           q.FakturierSchablonen.FirmaID == companyId)
                                                          .FirstOrDefaultAsync(cancellationToken);
            if (vkLieferschein == null)
            {
                throw new InvalidOperationException(Localize.DeliveryNote_not_found);
            }

            // Retrieve the associated Dokumente
            var dokumente = await _context.Dokumente.Where(q => q.ID == vkLieferschein.DokID).FirstOrDefaultAsync();

            // A note whose document row is missing fails here, before any change is made.
            if (dokumente == null)
            {
                throw new InvalidOperationException(Localize.Document_not_found);
            }

            // The state ID is assigned as given, without the code lookup or company check that
            // create applies.
            if (!string.IsNullOrWhiteSpace(request.DocumentStateId))
            {
                dokumente.DokZustandID = request.DocumentStateId;
            }

            // Blank values leave the stored state and comment untouched, so a patch cannot clear
            // them.
            if (!string.IsNullOrWhiteSpace(request.Comment))
            {
                dokumente.Bemerkung = request.Comment;
            }

            // Saved before the calculation so the call works on the updated document.
            await _context.SaveChangesAsync(cancellationToken);

            await _packBerechnungen.BerechnungwithoutcommitAsync(_context, companyId, dokumente.ID);

            #endregion

            // Commit the transaction
            await transaction.CommitAsync(cancellationToken);

            // As in create, the IDs are set only after the commit and taken from the loaded note,
            // not from the request.
            response.DeliveryNoteId = vkLieferschein.ID;
            response.DocumentId = vkLieferschein.DokID;

            // Same read-back and "Kode - first four Kjahr characters - EKVKNummer" format as
            // create.
            var deliveryNote = await _contextReadOnly.VKLieferscheine.Where(q => q.ID == vkLieferschein.ID).Select(q =>
                new { q.FakturierSchablonen.Kode, q.Dokumente.Kjahr, q.Dokumente.EKVKNummer }).FirstOrDefaultAsync(cancellationToken);
            if (deliveryNote != null) response.DeliveryNoteNumber = $"{deliveryNote.Kode.Trim()} - {deliveryNote.Kjahr.Substring(0, 4)} - {deliveryNote.EKVKNummer}";

            return response;
        }
        catch (Exception e)
        {
            // Rollback the transaction if any exception occurs
            await transaction.RollbackAsync(cancellationToken);
            // Rolls back and rewraps exactly as the create handler does.
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }
    }
}
