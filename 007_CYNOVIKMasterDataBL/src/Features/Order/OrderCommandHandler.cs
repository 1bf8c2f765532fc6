/*
 * Creates, updates and deletes sales orders as three MediatR request handlers that share one set
 * of injected contexts and package services. Creation first checks and resolves every reference in
 * the request against master data: customer, fiscal year, register, addresses, contact, and codes
 * turned into IDs. Only then does it open a transaction on the sales context, call a package
 * routine to create the order and its document, copy the request values onto both, and add each
 * movement through a second routine. It then saves, runs the package recalculation, commits, and
 * reads the order number back from the view context. Warnings from the package calls build up in
 * the response. Patch overwrites supplied fields on an existing order in the same save,
 * recalculate and commit order, and delete removes the order together with its document.
 */
using System.Data;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.Optionfield;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Common;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace CYNOVIK.MasterData.BL.Features.Order;

/// <summary>
/// One instance serves all three request types. Lookups that filter by company use the ID returned
/// by the current-user service.
/// </summary>
public class OrderCommandHandler :
    IRequestHandler<OrderPostCommand, OrderResponse> ,
    IRequestHandler<OrderPatchCommand, OrderResponse>,
    IRequestHandler<OrderDeleteCommand, bool>
{
    /// <summary>
    /// Sales context that holds orders, documents and movements. The create and patch transactions
    /// are opened on its database, and it is the context passed into every package routine.
    /// </summary>
    private readonly SalesContext _Context;
    /// <summary>
    /// Master-data context used for lookups. Additional fields are written through it after the
    /// sales commit and saved by its own SaveChangesAsync call.
    /// </summary>
    private readonly MasterDataContext _MasterDataContext;
    /// <summary>
    /// Read only after a commit, to fetch the order number (Aufkey) for the returned document.
    /// </summary>
    private readonly ViewContext _ViewContext;
    /// <summary>
    /// Creates the order header and adds movements. Both calls return a tuple whose text and text2
    /// members are inspected by the create handler.
    /// </summary>
    private readonly IPackAuftraege1 _PackAuftraege1;
    /// <summary>
    /// Recalculates a document by ID. Both handlers call it after SaveChangesAsync and before
    /// CommitAsync.
    /// </summary>
    private readonly IPackBerechnungen _PackBerechnungen;
    /// <summary>
    /// Supplies a movement's price unit when the request gives none and the price is not a fixed
    /// manual one.
    /// </summary>
    private readonly IPackPreise _PackPreise;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public OrderCommandHandler(
        SalesContext context, 
        MasterDataContext masterdataContext, 
        ViewContext viewContext,
        IPackAuftraege1 packAuftraege1 ,
        IPackBerechnungen packBerechnungen ,
        IPackPreise packPreise ,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _MasterDataContext = masterdataContext;
        _ViewContext = viewContext;
        _PackAuftraege1 = packAuftraege1;
        _PackBerechnungen = packBerechnungen;
        _PackPreise = packPreise;
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// All validation runs before the transaction starts, so a bad or unknown reference throws from
    /// a Guard clause before anything is written. The returned response holds the new order ID,
    /// document ID, order number and any accumulated warnings.
    /// </summary>
    public async Task<OrderResponse> Handle(OrderPostCommand request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID(null);
        _CurrentUserResolverService.GetUserLanguage();

        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        // IDs and Warning start as empty strings, not null, so addWarning can test and append
        // safely. OrderNumber stays unset until it is read back after the commit.
        var result = new OrderResponse
        {
            OrderId = "",
            DocumentId = "",
            Warning = "",
        };

        // Joins warnings with Environment.NewLine. For example, "A" followed by "B" gives "A" +
        // NewLine + "B". The first warning is stored without a leading newline.
        void addWarning(string text)
        {
            if (!string.IsNullOrWhiteSpace(result.Warning))
                result.Warning = result.Warning + Environment.NewLine + text;
            else
                result.Warning = text;
        }

        // Accepts dates from 100 days before today up to tomorrow's midnight, inclusive. Because
        // the bounds come from DateTime.Today, a document date of tomorrow that carries a time
        // later than 00:00 falls above the upper bound and is rejected.
        Guard.Against.OutOfRange(request.Documentdate, "Documentdate", DateTime.Today.AddDays(-100), DateTime.Today.AddDays(1) , "Documentdate is not valid");

        Guard.Against.NullOrWhiteSpace(request.CustomerId, nameof(request.CustomerId));
        // Looks the customer up by ID alone and keeps only ID, Nummer and AdrID. AdrID is later
        // compared with the shipping address and used to limit which contacts are valid.
        var customer = await _MasterDataContext.Kunden.Where(q => q.ID == request.CustomerId).Select(q => new { q.ID, q.Nummer, q.AdrID })
            .FirstOrDefaultAsync();
        Guard.Against.Null(customer, "Customer", $"Customer not found with id:{request.CustomerId}");

        // Takes the Kode of the first Typ 1 Jahre row of the company whose begin and end dates
        // enclose the document date, both ends inclusive. This code is passed as the year to
        // Createauftrag2Async.
        var year = await _MasterDataContext.Jahre.Where(q => q.FirmaID == companyId && q.Typ == 1 && q.DatumBeginn <= request.Documentdate && q.DatumEnde >= request.Documentdate)
            .Select(q => q.Kode).FirstOrDefaultAsync();
        Guard.Against.NullOrWhiteSpace(year, "Year");

        // Resolves the register for type 303. The ID and code filters are each passed as null when
        // the request value is blank, and each as a one-element list otherwise.
        var register = await RadixHelper.GetRegister(_MasterDataContext, 303,
            string.IsNullOrWhiteSpace(request.RegisterId) ? null : new List<string> { request.RegisterId },
            string.IsNullOrWhiteSpace(request.RegisterCode) ? null : new List<string> { request.RegisterCode },
            _CurrentUserResolverService, cancellationToken);

        Guard.Against.Null(register, "Register", "Register not found");

        // Defaults the document state to the register's DokZustandID. Because of this, the
        // DocumentStateCode lookup further down runs only when the register's value is blank as
        // well.
        if (string.IsNullOrWhiteSpace(request.DocumentStateId))
            request.DocumentStateId = register.DokZustandID;

        // The invoice-carrier customer is only checked for existence here. The raw request value
        // is what Createauftrag2Async receives.
        if (!string.IsNullOrWhiteSpace(request.CustomerId_invoicecarrier))
        {
            var customer_invoicecarrier = await _MasterDataContext.Kunden.Where(q => q.ID == request.CustomerId_invoicecarrier).Select(q => q.ID).FirstOrDefaultAsync();
            Guard.Against.NullOrWhiteSpace(customer_invoicecarrier, "Customer-Invoicecarrier", $"Customer-Invoicecarrier not found with id:{request.CustomerId_invoicecarrier}");
        }

        // Collects the addresses a contact may belong to: always the customer's own address, plus
        // the shipping address when a separate one is chosen.
        var adrIdsForContact = new List<string>();
        adrIdsForContact.Add(customer.AdrID);

        if (!string.IsNullOrWhiteSpace(request.ShippingAddressId))
        {
            // A shipping address equal to the customer's own address is cleared.
            // Createauftrag2Async then receives an empty string, and the address is not added to
            // the contact list twice.
            if (request.ShippingAddressId == customer.AdrID)
            {
                request.ShippingAddressId = string.Empty;
            }
            else
            {
            // The shipping address must belong to this customer (matching KunID), not just exist.
            var shippingAddress = await _MasterDataContext.KundenZusatzAdressen.Where(q => q.ID == request.ShippingAddressId && q.KunID == request.CustomerId).Select(q => new { q.ID, q.AdrID })
                .FirstOrDefaultAsync();
            Guard.Against.Null(shippingAddress, "Shipping address", $"Shippingaddress not found with id:{request.ShippingAddressId}");
                adrIdsForContact.Add(shippingAddress.AdrID);
            }
        }

        if (!string.IsNullOrWhiteSpace(request.ContactId))
        {
            // The contact must sit on one of the collected addresses. A contact of another address
            // throws even if its ID exists.
            var contact = await _MasterDataContext.Kontakte.Where(q => q.ID == request.ContactId && adrIdsForContact.Contains(q.AdrID)).Select(q => q.ID)
                .FirstOrDefaultAsync();
            Guard.Against.NullOrWhiteSpace(contact, "Contact", $"Contact not found with id:{request.ContactId}");
        }

        // The same rule applies to employee, shipping method, shipment medium, payment method,
        // deposit and freighter. An explicit ID wins and is not checked here. Otherwise the code
        // is matched against the company's trimmed Kode after upper-casing the request value, and
        // a code that finds nothing throws. For example, "ab" matches a stored "AB  ", but " ab"
        // does not, since only the stored side is trimmed.
        var employeeId = request.EmployeeId;
        if (string.IsNullOrWhiteSpace(employeeId) && !string.IsNullOrWhiteSpace(request.Employee))
        { 
            employeeId = await _MasterDataContext.Mitarbeiter.Where(q => q.FirmaID == companyId &&
                                                                         q.Kode.Trim() == request.Employee.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync();
            Guard.Against.NullOrWhiteSpace(employeeId, "Employee", $"Employee not found with code: {request.Employee}");
        }

        var shippingmethodId = request.ShippingmethodId;
        if (string.IsNullOrWhiteSpace(shippingmethodId) && !string.IsNullOrWhiteSpace(request.Shippingmethod))
        {
            shippingmethodId = await _MasterDataContext.Versandarten.Where(q => q.FirmaID == companyId &&
                                                                                q.Kode.Trim() == request.Shippingmethod.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync();

            Guard.Against.NullOrWhiteSpace(shippingmethodId, "Shippingmethod", $"Shippingmethod not found with code: {request.Shippingmethod}");

        }

        var shippingmeansId = request.ShipmentmediumId;
        if (string.IsNullOrWhiteSpace(shippingmeansId) && !string.IsNullOrWhiteSpace(request.Shipmentmedium))
        {
            shippingmeansId = await _MasterDataContext.Versandmittel.Where(q => q.FirmaID == companyId &&
                                                                                q.Kode.Trim() == request.Shipmentmedium.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync();

            Guard.Against.NullOrWhiteSpace(shippingmeansId, "Shippingmeans", $"Shippingmeans not found with code: {request.Shipmentmedium}");
        }

        var paymentmethodId = request.PaymentmethodId;
        if (string.IsNullOrWhiteSpace(paymentmethodId) && !string.IsNullOrWhiteSpace(request.Paymentmethod))
        {
            paymentmethodId = await _MasterDataContext.Zahlungsarten.Where(q => q.FirmaID == companyId &&
                                                                                q.Kode.Trim() == request.Paymentmethod.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync();

            Guard.Against.NullOrWhiteSpace(paymentmethodId, "Paymentmethod", $"Paymentmethod not found with code: {request.Paymentmethod}");

        }

        // Transport reason and currency start as empty strings, and those empty strings are what
        // Createauftrag2Async receives when not requested. A given transport reason must exist for
        // the company in the sales context, while a currency ID is checked without a company
        // filter.
        string transportReasonId = "";
        if (!string.IsNullOrWhiteSpace(request.TransportReasonId))
        {
            transportReasonId = await _Context.VKTransportgruende
                .Where(q => q.FirmaID == companyId &&
                            q.ID == request.TransportReasonId)
                .Select(q => q.ID)
                .FirstOrDefaultAsync();

            Guard.Against.NullOrWhiteSpace(transportReasonId, "Transport reason", $"Transport reason not found with id: {request.TransportReasonId}");
        }

        string currencyId = "";
        if (!string.IsNullOrWhiteSpace(request.CurrencyId))
        {
            currencyId = await _MasterDataContext.Waehrungen
                .Where(q => q.ID == request.CurrencyId)
                .Select(q => q.ID)
                .FirstOrDefaultAsync();

            Guard.Against.NullOrWhiteSpace(currencyId, "Currency", $"Currency reason not found with id: {request.CurrencyId}");
        }

        // Deposit and freighter follow the same ID-or-code rule. Their resolved IDs are only
        // written onto the document after it has been created.
        var depositId = request.DepositId;
        if (string.IsNullOrWhiteSpace(depositId) && !string.IsNullOrWhiteSpace(request.Deposit))
        {
            depositId = await _MasterDataContext.Depots
                .Where(q => q.FirmaID == companyId &&
                            q.Kode.Trim() == request.Deposit.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync();

            Guard.Against.NullOrWhiteSpace(depositId, "Deposit", $"Deposit not found with code: {request.Deposit}");
        }

        var freigtherId = request.FreigtherId;
        if (string.IsNullOrWhiteSpace(freigtherId) && !string.IsNullOrWhiteSpace(request.Freigther))
        {
            freigtherId = await _MasterDataContext.Fraechter
                .Where(q => q.FirmaID == companyId &&
                            q.Kode.Trim() == request.Freigther.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync();

            Guard.Against.NullOrWhiteSpace(freigtherId, "Freigther", $"Freigther not found with code: {request.Freigther}");
        }

        // The using block disposes the transaction. Every write to _Context up to the commit
        // happens inside it, and any exception in the try is rolled back and rethrown as an
        // InvalidOperationException that carries only the original message.
        IDbContextTransaction? transaction = null;
        using (transaction = await _Context.Database.BeginTransactionAsync(cancellationToken))
        {

        try
        {
            // Passes company, register, year, document date, customer, invoice carrier, shipping
            // address, transport reason and currency. The remaining arguments are fixed zeros and
            // empty strings.
            var resultCreateauftrag = await _PackAuftraege1
                .Createauftrag2Async(_Context, companyId, register.ID, year, decimal.Zero, request.Documentdate, request.CustomerId,
                    request.CustomerId_invoicecarrier ,
                    request.ShippingAddressId, transportReasonId, currencyId, "", "", decimal.Zero);
            // A non-blank text aborts the whole creation through the catch, which rolls back. A
            // non-blank text2 becomes the first warning instead.
            if (!string.IsNullOrWhiteSpace(resultCreateauftrag.text))
                throw new InvalidOperationException(resultCreateauftrag.text);
            if (!string.IsNullOrWhiteSpace(resultCreateauftrag.text2))
                result.Warning = resultCreateauftrag.text2;

            // Reloads the created order through _Context so the edits below are tracked and saved
            // by the later SaveChangesAsync.
            var auftrag = await _Context.Auftraege.Where(q => q.ID == resultCreateauftrag.auftragsId).FirstOrDefaultAsync();
            if (auftrag == null)
                throw new InvalidOperationException("Order not created!");

            auftrag.KunAuftragNummer = request.CustomerOrderNumber;
            // An unset customer order date (DateTime.MinValue) falls back to the document date.
            if (request.CustomerOrderDate > DateTime.MinValue)
                auftrag.KunAuftragDatum = request.CustomerOrderDate;
            else
                auftrag.KunAuftragDatum = request.Documentdate;

            // Each of the three date blocks also stores Year and the week number from
            // GetIso8601WeekOfYear. KWJahr is the date's calendar Year, taken separately from the
            // week computation.
            if (request.DeliveryDate.HasValue)
            {
                auftrag.TerminDatum =   request.DeliveryDate.Value;
                auftrag.TerminKWJahr = request.DeliveryDate.Value.Year;
                auftrag.TerminKW = request.DeliveryDate.Value.GetIso8601WeekOfYear();
            }

            if (request.DesiredDate.HasValue)
            {
                auftrag.WunschTerminDatum = request.DesiredDate.Value;
                auftrag.WunschTerminKWJahr = request.DesiredDate.Value.Year;
                auftrag.WunschTerminKW = request.DesiredDate.Value.GetIso8601WeekOfYear();
            }

            if (request.ConfirmationDate.HasValue)
            {
                auftrag.BestaetigtTerminDatum = request.ConfirmationDate.Value;
                auftrag.BestaetigtTerminKWJahr = request.ConfirmationDate.Value.Year;
                auftrag.BestaetigtTerminKW = request.ConfirmationDate.Value.GetIso8601WeekOfYear();
            }

            if (!string.IsNullOrWhiteSpace(request.Subject))
                auftrag.Betreff = request.Subject;

            // The document is the one Createauftrag2Async linked through auftrag.DokID. A missing
            // document aborts and rolls back.
            var dokument = await _Context.Dokumente.Where(q => q.ID == auftrag.DokID)
                .FirstOrDefaultAsync();
            if (dokument == null)
                throw new InvalidOperationException("Document not created!");
                
            // Text fields overwrite what Createauftrag2Async set only when the request value is
            // non-blank, so blank values keep the created defaults.
            if (!string.IsNullOrWhiteSpace(request.ContactId))
                dokument.KontaktID = request.ContactId;
            if (!string.IsNullOrWhiteSpace(request.Comment))
                dokument.Bemerkung = request.Comment;
            if (!string.IsNullOrWhiteSpace(request.Cig))
                dokument.CIG = request.Cig;
            if (!string.IsNullOrWhiteSpace(request.Cup))
                dokument.CUP = request.Cup;

            // The same absolute amount is written to both the Inkl and the Abs discount fields.
            if (request.AbsoluteInvoiceDiscount.HasValue)
            {
                dokument.RechnungsRabattInklOW = request.AbsoluteInvoiceDiscount.Value;
                dokument.RechnungsRabattAbsOW = request.AbsoluteInvoiceDiscount.Value;
            }

            if (request.PriceIncludingVat.HasValue)
                dokument.PreisEingabeInkl = request.PriceIncludingVat.GetValueOrDefault();

            // These IDs come from the ID-or-code step above. An ID supplied directly in the
            // request is written without any existence check.
            if (!string.IsNullOrWhiteSpace(shippingmethodId))
                dokument.VersArtID = shippingmethodId;
            if (!string.IsNullOrWhiteSpace(shippingmeansId))
                dokument.VersMittelID = shippingmeansId;
            if (!string.IsNullOrWhiteSpace(paymentmethodId))
                dokument.ZArtID = paymentmethodId;
            
            // AgentId is written exactly as supplied, with no lookup.
            if (!string.IsNullOrWhiteSpace(request.AgentId))
                dokument.VertrID = request.AgentId;
            if (!string.IsNullOrWhiteSpace(depositId))
                dokument.DepotID = depositId;

            // Unlike the earlier lookups, an unknown document group code is silently ignored here,
            // and the document keeps its current group.
            if (!string.IsNullOrWhiteSpace(request.DocumentGroup))
            {
                var dokGruppeId = await _Context.DokumenteGruppen
                    .Where(q => q.FirmaID == companyId &&
                                q.Kode.Trim() == request.DocumentGroup.ToUpper())
                    .Select(q => q.ID)
                    .FirstOrDefaultAsync(cancellationToken);
                
                if (!string.IsNullOrWhiteSpace(dokGruppeId))
                    dokument.DokGruppeID = dokGruppeId;
            }

            // The price key is written only if it exists for the company. Otherwise it is ignored
            // without error.
            if (!string.IsNullOrWhiteSpace(request.PreiskeyId))
            {
                var priceKeyId = await _MasterDataContext.PreisSchluessel
                    .Where(q => q.FirmaID == companyId &&
                                q.ID == request.PreiskeyId)
                    .Select(q => q.ID)
                    .FirstOrDefaultAsync(cancellationToken);

                if (!string.IsNullOrWhiteSpace(priceKeyId))
                    dokument.PreisSchlID = priceKeyId;
            }

            // Re-checks the employee against the company. An ID found by code always passes, while
            // a supplied ID from another company is silently dropped.
            if (!string.IsNullOrWhiteSpace(employeeId))
            {
                var employeeEntityId = await _MasterDataContext.Mitarbeiter
                    .Where(q => q.FirmaID == companyId &&
                                q.ID == employeeId)
                    .Select(q => q.ID)
                    .FirstOrDefaultAsync(cancellationToken);

                if (!string.IsNullOrWhiteSpace(employeeEntityId))
                    dokument.MitArbID = employeeEntityId;
            }

            // Each delivery condition is set only if its ID exists for the company. Unknown IDs
            // are ignored.
            if (!string.IsNullOrWhiteSpace(request.DeliveryConditionId))
            {
                var deliveryConditionId = await _MasterDataContext.Lieferbedingungen
                    .Where(q => q.FirmaID == companyId &&
                                q.ID == request.DeliveryConditionId)
                    .Select(q => q.ID)
                    .FirstOrDefaultAsync(cancellationToken);

                if (!string.IsNullOrWhiteSpace(deliveryConditionId))
                    dokument.LiefBedID = deliveryConditionId;
            }

            if (!string.IsNullOrWhiteSpace(request.DeliveryConditionId2))
            {
                var deliveryConditionId2 = await _MasterDataContext.Lieferbedingungen
                    .Where(q => q.FirmaID == companyId &&
                                q.ID == request.DeliveryConditionId2)
                    .Select(q => q.ID)
                    .FirstOrDefaultAsync(cancellationToken);

                if (!string.IsNullOrWhiteSpace(deliveryConditionId2))
                    dokument.LiefBedID2 = deliveryConditionId2;
            }

            // The amount is stored only when it is above zero, a first delivery condition is set,
            // and that condition's Grundlage is 1 or 2. The same value goes into both fields. For
            // example, 12.5 with Grundlage 3 stores nothing.
            if (request.DeliveryConditionAmount.HasValue &&
                request.DeliveryConditionAmount.Value > decimal.Zero &&
                !string.IsNullOrWhiteSpace(dokument.LiefBedID))
            {
                var liefbed = await _MasterDataContext.Lieferbedingungen.Where(q => q.ID == dokument.LiefBedID)
                    .Select(q => new { q.ID, q.Grundlage })
                    .FirstOrDefaultAsync(cancellationToken);
                if (liefbed != null)
                {
                    if (liefbed.Grundlage == 1 || liefbed.Grundlage == 2)
                    {
                        dokument.LiefBedWertInklOW = request.DeliveryConditionAmount.Value;
                        dokument.LiefBedWertOW = request.DeliveryConditionAmount.Value;
                    }
                }
            }

            // Same rule for the second delivery condition and its amount.
            if (request.DeliveryConditionAmount2.HasValue &&
                request.DeliveryConditionAmount2.Value > decimal.Zero &&
                !string.IsNullOrWhiteSpace(dokument.LiefBedID2))
            {
                var liefbed = await _MasterDataContext.Lieferbedingungen.Where(q => q.ID == dokument.LiefBedID2)
                    .Select(q => new { q.ID, q.Grundlage })
                    .FirstOrDefaultAsync(cancellationToken);
                if (liefbed != null)
                {
                    if (liefbed.Grundlage == 1 || liefbed.Grundlage == 2)
                    {
                        dokument.LiefBedWertInklOW2 = request.DeliveryConditionAmount2.Value;
                        dokument.LiefBedWertOW2 = request.DeliveryConditionAmount2.Value;
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(freigtherId))
                dokument.FraID1 = freigtherId;

            // Upper-cases the language and pads it on the right to three characters: "de" becomes
            // "DE ", "deu" stays "DEU", and longer values are not cut.
            if (!string.IsNullOrWhiteSpace(request.Language))
                dokument.KorrSprID = request.Language.ToUpper().PadRight(3);

            // The HasValue check means the None fallback of GetValueOrDefault is never what gets
            // stored.
            if (request.InvoiceTypeEU.HasValue)
                dokument.TypEURechnung = (int)request.InvoiceTypeEU.GetValueOrDefault(InvoiceEUType.None);

            // Only payments strictly above 0.01 are stored: 0.01 and smaller values, including
            // zero and negatives, leave the field unchanged, while 0.02 is written.
            if (request.Payment.GetValueOrDefault(decimal.Zero) > 0.01m)
                dokument.ZahlungsbetragOW = request.Payment.GetValueOrDefault(decimal.Zero);

            // Runs only when neither the request nor the register supplied a state ID.
            if (string.IsNullOrWhiteSpace(request.DocumentStateId) &&
                !string.IsNullOrWhiteSpace(request.DocumentStateCode))
                request.DocumentStateId = await CommonHelper.GetDokumenteZustaendeId(_Context, companyId, request.DocumentStateCode, cancellationToken);

            if (!string.IsNullOrWhiteSpace(request.DocumentStateId))
                dokument.DokZustandID = request.DocumentStateId;

            // Each request movement becomes one order movement. A null list throws, and the catch
            // turns that into a rollback.
            foreach (var movement in request.Ordermovements)
            {
                var movementId = "";

                // An article code is compared exactly with the trimmed Kode, without upper-casing.
                // If nothing matches, articleId stays blank and is still passed to the package.
                var articleId = movement.ArticleId;
                if (string.IsNullOrWhiteSpace(articleId) &&
                    !string.IsNullOrWhiteSpace(movement.ArticleCode))
                {
                    var article = await _MasterDataContext.Artikel.Where(q => q.FirmaID == companyId &&
                                                                              q.Kode.Trim() == movement.ArticleCode)
                        .Select(q => new { q.ID, q.Kode })
                        .FirstOrDefaultAsync(cancellationToken);
                    if (article != null)
                        articleId = article.ID;
                }

                // Original price and discounts stay zero unless the movement has PriceOrigin -1
                // and a price that is non-zero after rounding to 5 places. For example, 12.345678
                // becomes 12.34568, while 0.000004 rounds to 0 and is not taken.
                decimal dOrigPrice = 0.0m;
                decimal dOrigDiscount1 = 0.0m;
                decimal dOrigDiscount2 = 0.0m;
                decimal dOrigDiscount3 = 0.0m;
                decimal dOrigDiscount4 = 0.0m;
                decimal dOrigDiscount5 = 0.0m;
                // A null price unit becomes 0. This triggers the package lookup below unless the
                // manual-price branch was taken.
                decimal? dPreiseinheit = movement.PriceUnit.GetValueOrDefault(0);
                if (movement.PriceOrigin == -1 && Math.Round(movement.Price ?? 0.0m, 5) != 0.0m)
                {
                    dOrigPrice = Math.Round(movement.Price ?? 0.0m, 5);
                    dOrigDiscount1 = movement.Discount1 ?? 0.0m;
                    dOrigDiscount2 = movement.Discount2 ?? 0.0m;
                    dOrigDiscount3 = movement.Discount3 ?? 0.0m;
                    dOrigDiscount4 = movement.Discount4 ?? 0.0m;
                    dOrigDiscount5 = movement.Discount5 ?? 0.0m;

                    movement.Discount1 = 0.0m;
                    movement.Discount1 = 0.0m;
                }
                else if (dPreiseinheit == 0.0m)
                {
                    // Asks the package for the price unit with the document's currency, price key
                    // and date (today when the date is null) and a quantity of 1.0. In the
                    // manual-price branch a zero unit stays zero.
                    dPreiseinheit = await _PackPreise.GetpreiseinheitAsync(
                        _Context, 
                        companyId, 
                        articleId,
                        auftrag.Dokumente.WaehrID, 
                        auftrag.Dokumente.PreisSchlID, 
                        auftrag.Dokumente.Datum ?? DateTime.Today, 
                        1.0m);
                }

                // The price-including-VAT flag is sent as 1.0 or 0.0 and defaults to 1.0 when
                // null. The material discount is sent as its int value, with None when null.
                var resultMovement = await _PackAuftraege1.Addaufbewegungpreismitrabatte1Async(
                    _Context,
                    companyId,
                    auftrag.ID,
                    articleId,
                    "",
                    movement.Quantity,
                    movement.Additional,
                    "",
                    "",
                    decimal.Zero,
                    dOrigPrice,
                    dPreiseinheit,
                    0.0m,
                    movement.PriceIncludingVat.GetValueOrDefault(true) ? 1.0m : 0.0m,
                    (int)movement.MaterialDiscount.GetValueOrDefault(MaterialDiscountType.None),
                    dOrigDiscount1, dOrigDiscount2, dOrigDiscount3, dOrigDiscount4, dOrigDiscount5,
                    0.0m,
                    "",
                    decimal.Zero);
                // Unlike the header call, both text and text2 of a movement only add warnings, so
                // one failing movement does not abort the order.
                movementId = resultMovement.movementId;
                if (!string.IsNullOrWhiteSpace(resultMovement.text))
                    addWarning(resultMovement.text);
                if (!string.IsNullOrWhiteSpace(resultMovement.text2))
                    addWarning(resultMovement.text2);

                // When no movement ID comes back, nothing more is applied for that line beyond its
                // warnings.
                if (!string.IsNullOrWhiteSpace(movementId))
                {
                    var auftragsBewegung = await _Context.AuftraegeBewegungen.Where(q => q.ID == movementId)
                        .FirstOrDefaultAsync();
                    if (auftragsBewegung != null)
                    {
                        if (!string.IsNullOrWhiteSpace(movement.Description))
                        {
                            auftragsBewegung.ZeilenText = movement.Description;
                            auftragsBewegung.ZeilenTextNoHTML = movement.Description;
                        }

                        // Position is applied only when it is greater than zero. Otherwise the
                        // package's position is kept.
                        if (movement.Position.HasValue && movement.Position.GetValueOrDefault(0) > 0)
                            auftragsBewegung.Position = movement.Position.GetValueOrDefault(0);

                        // The VAT ID wins over the VAT code. The movement's MwStID changes only
                        // when one of them yields a non-blank ID.
                        var mwstId = movement.VatId;
                        if (string.IsNullOrWhiteSpace(mwstId) &&
                            !string.IsNullOrWhiteSpace(movement.VatCode))
                            mwstId = await CommonHelper.GetMwStKodeId(_MasterDataContext, companyId, movement.VatCode, cancellationToken);
                        if (!string.IsNullOrWhiteSpace(mwstId))
                            auftragsBewegung.MwStID = mwstId;

                        // Account, cost type and cost level results are assigned as returned by
                        // the helper, without the blank check used for VAT.
                        if (!string.IsNullOrWhiteSpace(movement.AccountCode))
                            auftragsBewegung.KontoID = await CommonHelper.GetKontoId(_MasterDataContext, companyId, movement.AccountCode, cancellationToken);

                        if (!string.IsNullOrWhiteSpace(movement.CostTypeCode))
                            auftragsBewegung.KoaID = await CommonHelper.GetKostenartId(_MasterDataContext, companyId, movement.CostTypeCode, cancellationToken);

                        if (!string.IsNullOrWhiteSpace(movement.CostLevelCode))
                            auftragsBewegung.KoeID = await CommonHelper.GetKostenebeneId(_MasterDataContext, companyId, movement.CostLevelCode, cancellationToken);

                        // Movement states resolve the same way as the header state, but per line
                        // and without any register default.
                        if (string.IsNullOrWhiteSpace(movement.DocumentStateId) &&
                            !string.IsNullOrWhiteSpace(movement.DocumentStateCode))
                            movement.DocumentStateId = await CommonHelper.GetDokumenteZustaendeId(_Context, companyId, movement.DocumentStateCode, cancellationToken);

                        if (!string.IsNullOrWhiteSpace(movement.DocumentStateId))
                            auftragsBewegung.DokZustandID = movement.DocumentStateId;

                        if (!string.IsNullOrWhiteSpace(movement.Note))
                            auftragsBewegung.Bemerkung = movement.Note;

                        // Each option field is applied to the tracked movement through
                        // OrderHelper, in list order.
                        if (movement.Optionfields != null)
                        {
                            foreach (var optionfield in movement.Optionfields)
                            {
                                 OrderHelper.SetMovementOptionfield(auftragsBewegung, optionfield);
                            }
                        }

                        // PriceOrigin -1 with a price that rounds to zero at 5 places forces all
                        // price fields and all five discounts to zero and sets HerkunftPreis to
                        // -1.
                        if (movement.PriceOrigin.GetValueOrDefault(0) == -1 && Math.Round(movement.Price ?? 0.0m, 5) == 0.0m)
                        {
                            auftragsBewegung.HerkunftPreis = -1;
                            auftragsBewegung.PreisOW = 0.0m;
                            auftragsBewegung.PreisHW = 0.0m;
                            auftragsBewegung.PreisInklOW = 0.0m;
                            auftragsBewegung.PreisInklHW = 0.0m;
                            auftragsBewegung.ZeilenRabatt1 = 0.0;
                            auftragsBewegung.ZeilenRabatt2 = 0.0;
                            auftragsBewegung.ZeilenRabatt3 = 0.0;
                            auftragsBewegung.ZeilenRabatt4 = 0.0;
                            auftragsBewegung.ZeilenRabatt5 = 0.0;
                            auftragsBewegung.ZeilenRabattAbsOW = 0.0m;
                        }
                        else if (Math.Round(dOrigDiscount1, 5) > 0.0m || Math.Round(dOrigDiscount2, 5) > 0.0m)
                        {
                            if (Math.Round(dOrigDiscount1, 5) > 0.0m)
                                auftragsBewegung.ZeilenRabatt1 = Math.Round((double)dOrigDiscount1, 5);
                            if (Math.Round(dOrigDiscount2, 5) > 0.0m)
                                auftragsBewegung.ZeilenRabatt2 = Math.Round((double)dOrigDiscount2, 5);
                        }
                    }
                }
            }

            // Flushes all header, document and movement edits inside the transaction before the
            // recalculation runs on the same context.
            await _Context.SaveChangesAsync(cancellationToken);

            await _PackBerechnungen.BerechnungwithoutcommitAsync(_Context, companyId, dokument.ID);

            // From the commit onwards the order is permanent. The read below only fills in the
            // response.
            await transaction.CommitAsync(cancellationToken);

            result.OrderId = auftrag.ID;
            result.DocumentId = auftrag.DokID;
            // Returns null as the order number when the view has no row for the document.
            result.OrderNumber =await _ViewContext.ViewAuftraege_Dokumente.Where(q => q.Dokid == auftrag.DokID)
                .Select(q => q.Aufkey)
                .FirstOrDefaultAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            // Rolls back every write made through _Context since the transaction began, including
            // the package calls, and hides the original exception type.
            await transaction.RollbackAsync(cancellationToken);
            throw new InvalidOperationException(ex.Message);
        }

        // Runs after the sales commit and outside the try, so a failure here does not undo the
        // order. Definitions are matched case-insensitively on the trimmed Kode, and unknown
        // definition codes are skipped.
        if (request.Additionalfields != null)
        {
            foreach (var additionalfield in request.Additionalfields)
            {
                var additionalfieldDef = await _MasterDataContext.ZusatzFelderDef
                    .Where(q => q.FirmaID == companyId &&
                                q.Kode.Trim().ToUpper() == additionalfield.DefinitionCode.ToUpper())
                    .Select(q => new { q.ID })
                    .FirstOrDefaultAsync(cancellationToken);

                if (additionalfieldDef != null)
                {
                    await AdditionalfieldHelper.SetAdditionalfield(_MasterDataContext, "", result.DocumentId, additionalfieldDef.ID,
                        additionalfield.Value ,cancellationToken);
                }
            }

            // All additional fields of the request are saved with one call on the master-data
            // context.
            await _MasterDataContext.SaveChangesAsync(cancellationToken);
        }
        }

        return result;
    }

    /// <summary>
    /// Finds the order in the company by either its ID or its document ID, so the first match wins
    /// when the two point to different orders. It returns true on success, throws when nothing is
    /// found, and never returns false.
    /// </summary>
    public async Task<bool> Handle(OrderDeleteCommand request, CancellationToken cancellationToken)
    {
        try
        {
            var companyId = _CurrentUserResolverService.GetCompanyID(null);

            var auftrag = await _Context.Auftraege
                .Where(q => q.FirmaID == companyId && (q.ID == request.Id || q.DokID == request.DocumentId))
                .FirstOrDefaultAsync(cancellationToken);
            if (auftrag == null)
                throw new InvalidOperationException("Order not found!");

            // DokID is kept in a local so the document can be loaded after the order entity has
            // been marked for removal.
            var dokId = auftrag.DokID;

            _Context.Auftraege.Remove(auftrag);

            var dokument = await _Context.Dokumente
                .Where(q => q.ID == dokId)
                .FirstOrDefaultAsync(cancellationToken);

            if (dokument != null)
                _Context.Dokumente.Remove(dokument);

            // Order and document are deleted by this single SaveChangesAsync call. A document that
            // no longer exists is simply not removed.
            await _Context.SaveChangesAsync(cancellationToken);

            return true;
        }
        catch (Exception ex)
        {
            // Every failure, including "Order not found!", reaches the caller as an
            // InvalidOperationException with the message only.
            throw new InvalidOperationException(ex.Message);
        }
    }

    /// <summary>
    /// Only supplied values overwrite fields, and most IDs are written without checks. PaymentPrice
    /// is applied whenever it has a value, zero included, unlike the above-0.01 rule on create.
    /// </summary>
    public async Task<OrderResponse> Handle(OrderPatchCommand request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID(null);

        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        var result = new OrderResponse
        {
            OrderId = "",
            DocumentId = "",
            Warning = "",
        };

        IDbContextTransaction? transaction = null;
        // The same transaction pattern as create: save, recalculate, commit, and roll back with
        // the message rethrown on any error.
        using (transaction = await _Context.Database.BeginTransactionAsync(cancellationToken))
        {
            try
            {
                // Looks the order up in the company by ID or by document ID, exactly as delete
                // does.
                var auftrag = await _Context.Auftraege
                    .Where(q => q.FirmaID == companyId && (q.ID == request.Id || q.DokID == request.DocumentId))
                    .FirstOrDefaultAsync(cancellationToken);

                if (auftrag == null)
                    throw new InvalidOperationException("Order not found!");

                var dokument = await _Context.Dokumente
                    .Where(q => q.ID == auftrag.DokID)
                    .FirstOrDefaultAsync();

                if (dokument == null)
                    throw new InvalidOperationException("Document not found!");

                if (request.PaymentPrice.HasValue)
                    dokument.ZahlungsbetragOW = request.PaymentPrice.Value;

                if (!string.IsNullOrWhiteSpace(request.PaymentAccountId))
                    dokument.ZahlungKontoID = request.PaymentAccountId;

                if (!string.IsNullOrWhiteSpace(request.FreigtherId))
                    dokument.FraID1 = request.FreigtherId;

                if (!string.IsNullOrWhiteSpace(request.FreigtherId2))
                    dokument.FraID2 = request.FreigtherId2;

                if (!string.IsNullOrWhiteSpace(request.TransportReasonId))
                    dokument.VKTransportID = request.TransportReasonId;

                if (!string.IsNullOrWhiteSpace(request.DocumentStateId))
                    dokument.DokZustandID = request.DocumentStateId;

                if (!string.IsNullOrWhiteSpace(request.PaymentmethodId))
                    dokument.ZArtID = request.PaymentmethodId;

                if (!string.IsNullOrWhiteSpace(request.Comment))
                    dokument.Bemerkung = request.Comment;

                // An explicit ID wins over a code. A code lookup's result is assigned directly, so
                // it replaces the current value with whatever the helper returns.
                if (!string.IsNullOrWhiteSpace(request.ShipmentmethodId))
                    dokument.VersArtID = request.ShipmentmethodId;
                else if (!string.IsNullOrWhiteSpace(request.Shipmentmethod))
                    dokument.VersArtID = await CommonHelper.GetVersandartId(_MasterDataContext, companyId, request.Shipmentmethod, cancellationToken);

                if (!string.IsNullOrWhiteSpace(request.ShipmentmediumId))
                    dokument.VersMittelID = request.ShipmentmediumId;
                else if (!string.IsNullOrWhiteSpace(request.Shipmentmedium))
                    dokument.VersMittelID = await CommonHelper.GetVersandmittelId(_MasterDataContext, companyId, request.Shipmentmedium, cancellationToken);

                // The date blocks mirror create and store the calendar Year alongside the week
                // number.
                if (request.DesiredDate.HasValue)
                {
                    auftrag.WunschTerminDatum = request.DesiredDate.Value;
                    auftrag.WunschTerminKWJahr = request.DesiredDate.Value.Year;
                    auftrag.WunschTerminKW = request.DesiredDate.Value.GetIso8601WeekOfYear();
                }

                if (request.ConfirmationDate.HasValue)
                {
                    auftrag.BestaetigtTerminDatum = request.ConfirmationDate.Value;
                    auftrag.BestaetigtTerminKWJahr = request.ConfirmationDate.Value.Year;
                    auftrag.BestaetigtTerminKW = request.ConfirmationDate.Value.GetIso8601WeekOfYear();
}

                if (request.DeliveryDate.HasValue)
                {
                    auftrag.TerminDatum = request.DeliveryDate.Value;
                    auftrag.TerminKWJahr =   request.DeliveryDate.Value.Year;
                    auftrag.TerminKW = request.DeliveryDate.Value.GetIso8601WeekOfYear();
                }

                // Saves before the recalculation so the document sees the patched values, and
                // commits only after it finishes.
                await _Context.SaveChangesAsync(cancellationToken);

                await _PackBerechnungen.BerechnungwithoutcommitAsync(_Context, companyId, dokument.ID);

                await transaction.CommitAsync(cancellationToken);

                result.OrderId = auftrag.ID;
                result.DocumentId = auftrag.DokID;
                // As on create, the order number is null when the view has no row for the
                // document.
                result.OrderNumber = await _ViewContext.ViewAuftraege_Dokumente.Where(q => q.Dokid == auftrag.DokID)
                    .Select(q => q.Aufkey)
                    .FirstOrDefaultAsync(cancellationToken);

            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync(cancellationToken);
                throw new InvalidOperationException(ex.Message);
            }
        }

        // On success the response carries the order ID, document ID and order number, and Warning
        // stays empty because patch never adds warnings.
        return result;
    }

}
