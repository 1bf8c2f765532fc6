/*
 * Handles the MediatR commands that create, partly update and delete customers of the caller's
 * company, plus the request that picks the next customer number. Create fills defaults, gets a
 * number through the mediator and stores the address via AddressHelper. It then writes the
 * customer values, saves, and only afterwards posts additional fields and classifications. Update
 * loads the customer and its address and follows the same path with patch commands. Both share
 * SetCustomerValues, which writes only the request values that are set and turns referenced codes
 * into ids through ResolveId.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using CYNOVIK.MasterData.BL.Features.V1.Classification;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Customer;

/// <summary>
/// Creates, updates and deletes customers of the current user's company. The address part goes
/// through AddressHelper, additional fields and classifications through their own V1 commands.
/// </summary>
public class CustomerCommandHandler : IRequestHandler<CustomerPostCommand, string>,
                                      IRequestHandler<CustomerPatchCommand, string>,
                                      IRequestHandler<CustomerDeleteCommand, bool>,
                                      IRequestHandler<CustomerGetNextNumber, long>
{
    /// <summary>
    /// Used both for this class's own CustomerGetNextNumber request and for the additional field
    /// and classification commands.
    /// </summary>
    private readonly IMediator _mediator;
    /// <summary>
    /// Writable context: inserts, updates, lookups, the number search and the settings reads all go
    /// through it.
    /// </summary>
    private readonly MasterDataContext _context;
    /// <summary>
    /// Used only when the price list classification is written.
    /// </summary>
    private readonly MasterDataContextReadOnly _contextReadOnly;
    private readonly ViewContext _viewContext;
    /// <summary>
    /// Gives GeteinstellungenstringAsync, the string settings read that decides the own number
    /// range, its length and shared numbering.
    /// </summary>
    private readonly IPackAcslib _packAcslib;
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public CustomerCommandHandler(IMediator mediator, MasterDataContext context, MasterDataContextReadOnly contextReadOnly, ViewContext viewContext, IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService)
    {
        _mediator = mediator;
        _context = context;
        _contextReadOnly = contextReadOnly;
        _viewContext = viewContext;
        _packAcslib = packAcslib;
        _currentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// The request object is changed along the way (defaults are filled and Number is cleared), so
    /// a caller that reuses it sees those changes.
    /// </summary>
    public async Task<string> Handle(CustomerPostCommand request, CancellationToken cancellationToken)
    {
        // The guards stop a missing company or an empty description before any number or address
        // work.
        var companyId = _currentUserResolverService.GetCompanyID();

        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        Guard.Against.NullOrWhiteSpace(request.Description, nameof(request.Description));

        // A new customer gets defaults for origin, legal form and VAT calculation.
        if (request.Origin == null || request.Origin == Origintype.None)
            request.Origin = Origintype.Inland;

        // The defaults are written into the request itself, so SetCustomerValues later stores them
        // like any given value.
        if (request.Legalform == null || request.Legalform == Legalformtype.None)
            request.Legalform = Legalformtype.PhysicalPerson;

        if (request.VatCalculation == null || request.VatCalculation == VatCalculationtype.None)
            request.VatCalculation = VatCalculationtype.Normal;

        try
        {
            // Sent through the mediator, so it reaches this class's own CustomerGetNextNumber
            // handler: a positive Number is used as it is, otherwise the next number in
            // NumberMin..NumberMax is computed. A full range throws here, before the address step.
            var number = await _mediator.Send(new CustomerGetNextNumber
            {
                NumberToUse = request.Number,
                NumberMin = request.NumberMin,
                NumberMax = request.NumberMax
            }, cancellationToken);

            // The address is stored before the customer so that the new customer can reference
            // it.
            var address = await AddressHelper.PostAddress(_context, request, companyId, cancellationToken);

            // The new row is linked to the address through its navigation property rather than an
            // id.
            var customerDb = new KundenDb
            {
                FirmaID = companyId,
                Nummer = number,
                Adressen = address
            };

            _context.Kunden.Add(customerDb);

            // The number is already set, so the shared values must not set it again.
            request.Number = null;
            await SetCustomerValues(request, customerDb, companyId, cancellationToken);

            // One save for the customer and its values. The additional fields and classifications
            // follow in separate commands, so a failure there comes after the customer is already
            // saved.
            await _context.SaveChangesAsync(cancellationToken);

            // Create passes only the post lists; the classifications are cast to
            // ClassificationV1Base to fit the post command.
            await SetAdditionalFieldsAndClassifications(customerDb.ID, request.AdditionalFields, request.Classifications?.Cast<ClassificationV1Base>().ToList(), null, null, cancellationToken);

            return customerDb.ID;
        }
        catch (Exception ex)
        {
            // Every failure, guard exceptions from the shared steps included, reaches the caller
            // as InvalidOperationException. Its message joins the original message and the inner
            // exception's text, and the original exception is not attached as inner exception.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// Partial update: only the values the request carries change.
    /// </summary>
    public async Task<string> Handle(CustomerPatchCommand request, CancellationToken cancellationToken)
    {
        var companyId = _currentUserResolverService.GetCompanyID();

        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        // Loaded tracked from the writable context, so the changes below are saved by
        // SaveChangesAsync. This not-found exception is thrown before the try, so it is not
        // rewrapped.
        var customerDb = await _context.Kunden.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
        if (customerDb == null)
        {
            throw new InvalidOperationException("Customer not found");
        }

        // A customer whose address row cannot be found fails at this guard, also outside the try
        // block.
        var addressDb = await _context.Adressen.FirstOrDefaultAsync(q => q.ID == customerDb.AdrID, cancellationToken);
        Guard.Against.Null(addressDb, nameof(addressDb));

        try
        {
            // Unlike create, no defaults are filled and Number stays in the request, so a positive
            // Number given here is written onto the customer without a range check.
            await AddressHelper.PatchAddress(_context, addressDb, request, companyId, cancellationToken);

            await SetCustomerValues(request, customerDb, companyId, cancellationToken);

            await _context.SaveChangesAsync(cancellationToken);

            // Update passes only the patch lists, so no post command is sent from here.
            await SetAdditionalFieldsAndClassifications(customerDb.ID, null, null, request.AdditionalFields, request.Classifications, cancellationToken);

            return customerDb.ID;
        }
        catch (Exception ex)
        {
            // Same rewrapping as create; a failure after SaveChangesAsync leaves the saved
            // customer and address changes in place.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// Returns true only after the save; every failure, not found included, is thrown rather than
    /// returned as false.
    /// </summary>
    public async Task<bool> Handle(CustomerDeleteCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        var companyId = _currentUserResolverService.GetCompanyID();

        try
        {
            // The lookup is limited to the caller's company, so ids of other companies are never
            // found.
            var customerDb = await _context.Kunden.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
            // Thrown inside the try, so the catch rewraps it: with no inner exception the caller
            // sees "Customer not found - ".
            if (customerDb == null)
            {
                throw new InvalidOperationException("Customer not found");
            }

            _context.Kunden.Remove(customerDb);

            await _context.SaveChangesAsync(cancellationToken);

            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// The number to use when one is given; otherwise the number after the highest customer number
    /// in the optional bounds. With the company's own number range switched on, the lower bound is
    /// padded to the configured number length; with shared numbering, supplier numbers count too.
    /// </summary>
    public async Task<long> Handle(CustomerGetNextNumber request, CancellationToken cancellationToken)
    {
        // The company id is required because the number searches and the settings reads are per
        // company.
        var companyId = _currentUserResolverService.GetCompanyID();

        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        // Only a positive NumberToUse skips the search; 0 or a negative value is ignored.
        if (request.NumberToUse != null && request.NumberToUse > 0)
        {
            return request.NumberToUse.Value;
        }

        // A missing bound becomes 0, and 0 means no bound in the filters below. minNumber stays 0
        // unless the own number range applies.
        long numberMin = request.NumberMin ?? 0;
        long numberMax = request.NumberMax ?? 0;
        long minNumber = 0;

        // The own number range only applies when a lower bound is given and the setting is "1".
        if (numberMin > 0)
        {
            // Any value other than "1", or a missing setting, leaves the bounds as given.
            var param = await _packAcslib.GeteinstellungenstringAsync(_context, companyId, "KUNDEN", "EIGENERNUMMERKREIS", "", "");
            if (!string.IsNullOrWhiteSpace(param) && param == "1")
            {
                param = await _packAcslib.GeteinstellungenstringAsync(_context, companyId, "KUNDEN", "EIGENERNUMMERKREISLAENGE", "", "");
                // A missing or non-numeric length also leaves the bounds unchanged and minNumber
                // at 0.
                if (!string.IsNullOrWhiteSpace(param) && int.TryParse(param, out var length))
                {
                    minNumber = numberMin;
                    // Multiplies the lower bound by 10 for each step up to the configured length.
                    // Example: if CommonHelper.IntLength(5) is 1 and the length is 4, the loop
                    // runs three times and 5 becomes 5000. With no upper bound given, the next
                    // line sets it to 5000 * 2 - 1 = 9999.
                    for (var i = CommonHelper.IntLength(numberMin); i < length; i++)
                        minNumber *= 10;

                    if (numberMax == 0 && minNumber > 0) numberMax = minNumber * 2 - 1;
                    numberMin = minNumber;
                }
            }
        }

        var queryCustomers = _context.Kunden.Where(q => q.FirmaID == companyId);
        if (numberMin > 0)
            queryCustomers = queryCustomers.Where(q => q.Nummer >= numberMin);
        if (numberMax > 0)
            queryCustomers = queryCustomers.Where(q => q.Nummer <= numberMax);

        // Sorting descending and taking the first value gives the highest customer number within
        // the bounds, or 0 when no customer lies in range.
        var number = await queryCustomers.OrderByDescending(q => q.Nummer).Select(q => q.Nummer).FirstOrDefaultAsync(cancellationToken);

        // The company setting wins; only when it is missing is the global default under company
        // "000" read.
        var globalNumber = await _packAcslib.GeteinstellungenstringAsync(_context, companyId, "ALLGEMEIN", "KUNDENLIEFERANTENGLOBALENUMMER", "", "");
        if (globalNumber == null)
            globalNumber = await _packAcslib.GeteinstellungenstringAsync(_context, "000", "ALLGEMEIN", "KUNDENLIEFERANTENGLOBALENUMMER", "", "");

        // With shared numbering on, supplier numbers of the company within the same bounds are
        // searched too, and the higher of the two maxima is kept. The new customer number then
        // continues after both customer and supplier numbers.
        if (!string.IsNullOrWhiteSpace(globalNumber) && globalNumber == "1")
        {
            var querySuppliers = _context.Lieferanten.Where(q => q.FirmaID == companyId);
            if (numberMin > 0)
                querySuppliers = querySuppliers.Where(q => q.Nummer >= numberMin);
            if (numberMax > 0)
                querySuppliers = querySuppliers.Where(q => q.Nummer <= numberMax);

            var supplierNumber = await querySuppliers.OrderByDescending(q => q.Nummer).Select(q => q.Nummer).FirstOrDefaultAsync(cancellationToken);
            if (supplierNumber > number)
                number = supplierNumber;
        }

        // A range that has no customers yet starts at its lower bound.
        if (number < minNumber)
            number = minNumber;

        // The check compares before adding one. Example: with numberMax 9999 and a highest number
        // of 9999, the next number 10000 would leave the range, so the request throws.
        if (numberMax > 0 && number >= numberMax)
            throw new InvalidOperationException($"Customernumber {number + 1} is greater then max number {numberMax}");

        return number + 1;
    }

    /// <summary>
    /// Additional fields and classifications are written through their V1 commands once the
    /// customer is saved, so the customer id is known.
    /// </summary>
    private async Task SetAdditionalFieldsAndClassifications(string customerId, List<AdditionalFieldBase>? additionalFields, List<ClassificationV1Base>? classifications,
        List<AdditionalFieldPatchBase>? additionalFieldsPatch, List<ClassificationV1PatchCommand>? classificationsPatch, CancellationToken cancellationToken)
    {
        // Each list is sent only when it has entries; null and empty lists send nothing. Both post
        // commands run before the patch commands.
        if (additionalFields?.Count > 0)
        {
            await _mediator.Send(new AdditionalFieldsPostCommand { FkId = customerId, AdditionalFields = additionalFields }, cancellationToken);
        }

        if (classifications?.Count > 0)
        {
            await _mediator.Send(new ClassificationsPostCommand { FkId = customerId, Type = ClassificationFkType.Customer, Classifications = classifications }, cancellationToken);
        }

        if (additionalFieldsPatch?.Count > 0)
        {
            await _mediator.Send(new AdditionalFieldsPatchCommand { FkId = customerId, AdditionalFields = additionalFieldsPatch }, cancellationToken);
        }

        if (classificationsPatch?.Count > 0)
        {
            await _mediator.Send(new ClassificationsPatchCommand { FkId = customerId, Type = ClassificationFkType.Customer, Classifications = classificationsPatch }, cancellationToken);
        }
    }

    /// <summary>
    /// A reference given as id is taken as it is; a code is looked up in the company, and an
    /// unknown code stops the request.
    /// </summary>
    private async Task<string?> ResolveId(IdCode? value, Func<MasterDataContext, string, string, CancellationToken, Task<string>> getIdFromCode, string companyId, string name, CancellationToken cancellationToken)
    {
        // CommonHelper.GetId turns the reference into an id with the given lookup. The guard below
        // applies only when a code is given without an id, so any other input returns GetId's
        // result unchecked.
        var id = await CommonHelper.GetId(value, _context, companyId, getIdFromCode, cancellationToken);
        if (value != null && string.IsNullOrWhiteSpace(value.Id) && !string.IsNullOrWhiteSpace(value.Code))
        {
            // The message names the field; all five agent slots pass "Agent", so the message does
            // not say which slot failed.
            Guard.Against.NullOrWhiteSpace(id, name, $"{name} not found with code: {value.Code}");
        }
        return id;
    }

    /// <summary>
    /// Shared by create and update: every value the request carries is written, a null value
    /// leaves the stored one untouched.
    /// </summary>
    private async Task SetCustomerValues(CustomerBaseCommand request, KundenDb customerDb, string companyId, CancellationToken cancellationToken)
    {
        // Number, legal form, origin and VAT calculation are written only when set and not 0 or
        // None, so a patch cannot clear them. The enums are stored as their integer values.
        if (request.Number != null && request.Number > 0) customerDb.Nummer = request.Number.Value;
        if (request.Legalform != null && request.Legalform != Legalformtype.None) customerDb.Rechtsform = (int)request.Legalform.Value;
        if (request.Origin != null && request.Origin != Origintype.None) customerDb.Herkunft = (int)request.Origin.Value;
        if (request.VatCalculation != null && request.VatCalculation != VatCalculationtype.None) customerDb.MwStBerechnung = (int)request.VatCalculation.Value;

        // A set reference replaces the stored id with whatever ResolveId returns, while a null
        // reference keeps the stored id; the same holds for the other references below.
        if (request.Agent != null) customerDb.Vertrid = await ResolveId(request.Agent, CommonHelper.GetVertreterId, companyId, "Agent", cancellationToken);
        if (request.Agent2 != null) customerDb.VertrID2 = await ResolveId(request.Agent2, CommonHelper.GetVertreterId, companyId, "Agent", cancellationToken);
        if (request.Agent3 != null) customerDb.VertrID3 = await ResolveId(request.Agent3, CommonHelper.GetVertreterId, companyId, "Agent", cancellationToken);
        if (request.Agent4 != null) customerDb.VertrID4 = await ResolveId(request.Agent4, CommonHelper.GetVertreterId, companyId, "Agent", cancellationToken);
        if (request.Agent5 != null) customerDb.VertrID5 = await ResolveId(request.Agent5, CommonHelper.GetVertreterId, companyId, "Agent", cancellationToken);

        // A given currency code must exist in the company, otherwise the guard stops the request.
        // The else branch runs only when no code is given and the customer has no currency yet, as
        // on create; on update an existing currency is kept.
        if (!string.IsNullOrWhiteSpace(request.Currency))
        {
            customerDb.WaehrID = await CommonHelper.GetWaehrungId(_context, companyId, request.Currency, cancellationToken);
            Guard.Against.NullOrWhiteSpace(customerDb.WaehrID, "Currency", $"Currency not found with code: {request.Currency}");
        }
        else if (string.IsNullOrWhiteSpace(customerDb.WaehrID))
        {
            // Without a currency a new customer gets the company's main currency.
            customerDb.WaehrID = await CommonHelper.GetWaehrungId(_context, companyId, request.Currency, cancellationToken, true);
        }

        if (request.PaymentMethod != null) customerDb.ZartID = await ResolveId(request.PaymentMethod, CommonHelper.GetZahlungsartId, companyId, "Paymentmethod", cancellationToken);
        if (request.ShipmentMethod != null) customerDb.VersartID = await ResolveId(request.ShipmentMethod, CommonHelper.GetVersandartId, companyId, "Shipmentmethod", cancellationToken);
        if (request.ShipmentMedium != null) customerDb.VersmittelID = await ResolveId(request.ShipmentMedium, CommonHelper.GetVersandmittelId, companyId, "Shipmentmedium", cancellationToken);
        if (request.Vat != null) customerDb.MwStID = await ResolveId(request.Vat, CommonHelper.GetMwStKodeId, companyId, "Vat", cancellationToken);
        if (request.TaxGroup != null) customerDb.StGrpID = await ResolveId(request.TaxGroup, CommonHelper.GetSteuergruppeId, companyId, "Taxgroup", cancellationToken);
        if (request.Account != null) customerDb.KontoID = await ResolveId(request.Account, CommonHelper.GetKontoId, companyId, "Account", cancellationToken);
        if (request.DunningGroup != null) customerDb.MahnGruppenID = await ResolveId(request.DunningGroup, CommonHelper.GetKundenMahngruppeId, companyId, "Dunninggroup", cancellationToken);
        if (request.Freighter != null) customerDb.FraID = await ResolveId(request.Freighter, CommonHelper.GetFraechterId, companyId, "Freighter", cancellationToken);
        if (request.PriceKey != null) customerDb.PreisSchlID = await ResolveId(request.PriceKey, CommonHelper.GetPreischluesselId, companyId, "Pricekey", cancellationToken);
        if (request.DeliveryCondition != null) customerDb.LiefBedID = await ResolveId(request.DeliveryCondition, CommonHelper.GetLieferbedingungId, companyId, "Delivery condition", cancellationToken);
        if (request.Bank != null) customerDb.BankID = await ResolveId(request.Bank, CommonHelper.GetBankId, companyId, "Bank", cancellationToken);

        // The invoice carrier must be a customer of the same company; an unknown id or one from
        // another company fails the guard.
        if (!string.IsNullOrWhiteSpace(request.CustomerIdInvoice))
        {
            var invoiceCustomerId = await _context.Kunden.Where(q => q.ID == request.CustomerIdInvoice && q.FirmaID == companyId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(invoiceCustomerId, "Customer-Invoicecarrier", $"Customer-Invoicecarrier not found with id:{request.CustomerIdInvoice}");
            customerDb.KunRechnTraegerID = invoiceCustomerId;
        }

        // The country codes are turned into ids by GetLandesbezeichnungId and stored as it returns
        // them, with no guard.
        if (!string.IsNullOrWhiteSpace(request.CountryOfBirth))
            customerDb.KunGeburtsLandID = await CommonHelper.GetLandesbezeichnungId(_context, companyId, request.CountryOfBirth, cancellationToken);
        if (!string.IsNullOrWhiteSpace(request.CountryOfLegalAgent))
            customerDb.LandIDGesVertr = await CommonHelper.GetLandesbezeichnungId(_context, companyId, request.CountryOfLegalAgent, cancellationToken);

        // From here on, plain values are copied when not null. Enums are stored as their int
        // value, discounts as double, and the birthday without its time part.
        if (request.NumberInvoiceCopies != null) customerDb.Rechnungskopien = request.NumberInvoiceCopies.Value;
        if (request.CustomerAccountNumber != null) customerDb.Kontonummer = request.CustomerAccountNumber;
        if (request.RecipientCodePA != null) customerDb.CodiceDestinario = request.RecipientCodePA;
        if (request.RecipientCodeB2B != null) customerDb.CodiceDestinarioB2B = request.RecipientCodeB2B;
        if (request.RecipientCodeB2BPECMail != null) customerDb.CodiceDestinarioB2BPec = request.RecipientCodeB2BPECMail;
        if (request.ReferenceAdministration != null) customerDb.RiferimentoAmministrazione = request.ReferenceAdministration;
        if (request.SplitPayment != null) customerDb.MwstSplitPayment = request.SplitPayment.Value;
        if (request.RecipientSendElectronically != null) customerDb.EVAn = (int)request.RecipientSendElectronically.Value;
        if (request.InvoiceSendElectronically != null) customerDb.EVRechnung = request.InvoiceSendElectronically.Value;
        if (request.InvoiceSendElectronicallyViaPec != null) customerDb.EVRechnungUeberPEC = request.InvoiceSendElectronicallyViaPec.Value;
        if (request.InvoiceSendElectronicallyEmail != null) customerDb.EVRechnungEMail = request.InvoiceSendElectronicallyEmail;
        if (request.SendDemandsForPayments != null) customerDb.EVZahlungsdok = request.SendDemandsForPayments.Value;
        if (request.SendDemandsForPaymentsEmail != null) customerDb.EVZahlungsdokEMail = request.SendDemandsForPaymentsEmail;
        if (request.SendDunnings != null) customerDb.EVMahnung = request.SendDunnings.Value;
        if (request.SendDunningsEmail != null) customerDb.EVMahnungEMail = request.SendDunningsEmail;
        if (request.SendTicketsActivities != null) customerDb.EVTicketsAktivitaten = request.SendTicketsActivities.Value;
        if (request.SendTicketsActivitiesEmail != null) customerDb.EVTicketsAktivitatenEMail = request.SendTicketsActivitiesEmail;
        if (request.Birthday != null) customerDb.Geburtsdatum = request.Birthday.Value.Date;
        if (request.Birthplace != null) customerDb.Geburtsort = request.Birthplace;
        if (request.Iban != null) customerDb.IBAN = request.Iban;
        if (request.Note != null) customerDb.Bemerkung = request.Note;
        if (request.Abbreviation != null) customerDb.Kuerzel = request.Abbreviation;
        if (request.CodeOld != null) customerDb.KodeAlt = request.CodeOld;
        if (request.Abc != null) customerDb.ABC = request.Abc;
        if (request.Since != null) customerDb.KundeSeit = request.Since.Value;
        if (request.PrintPriceOnDeliveryNote != null) customerDb.PreisDruckLfs = (int)request.PrintPriceOnDeliveryNote.Value;
        if (request.PrintRemainingOnInvoiceOrBill != null) customerDb.Restposten = request.PrintRemainingOnInvoiceOrBill.Value;
        if (request.PartialDeliveryAllowed != null) customerDb.TeillieferungErlaubt = request.PartialDeliveryAllowed.Value;
        if (request.CreditLimit != null) customerDb.Kreditlimit = request.CreditLimit.Value;
        if (request.NoteOfFidoControl != null) customerDb.KreditlimitBemerkung = request.NoteOfFidoControl;
        if (request.ProposalDocument != null) customerDb.DokVorschlag = (int)request.ProposalDocument.Value;
        if (request.Firstname != null) customerDb.Vorname = request.Firstname;
        if (request.Surname != null) customerDb.Nachname = request.Surname;
        if (request.DisplayLineDiscounts != null) customerDb.RabatteAnzeigen = request.DisplayLineDiscounts.Value;
        if (request.Inactive != null) customerDb.Inaktiv = request.Inactive.Value;
        if (request.LockedSince != null) customerDb.Gesperrt = request.LockedSince.Value;
        if (request.OpeningHours != null) customerDb.OeffnungsZeiten = request.OpeningHours;
        if (request.InvoiceDiscount1 != null) customerDb.RechnungsRabatt1 = (double)request.InvoiceDiscount1.Value;
        if (request.InvoiceDiscount2 != null) customerDb.RechnungsRabatt2 = (double)request.InvoiceDiscount2.Value;
        if (request.InvoiceDiscount3 != null) customerDb.RechnungsRabatt3 = (double)request.InvoiceDiscount3.Value;
        if (request.InvoiceDiscount4 != null) customerDb.RechnungsRabatt4 = (double)request.InvoiceDiscount4.Value;
        if (request.InvoiceDiscount5 != null) customerDb.RechnungsRabatt5 = (double)request.InvoiceDiscount5.Value;
        if (request.ReverseCharge != null) customerDb.MwstAufschub = request.ReverseCharge.Value;
        if (request.XInvoiceReferenceId != null) customerDb.XRecLeitwegID = request.XInvoiceReferenceId;
        if (request.XInvoiceEmail != null) customerDb.XRecEMail = request.XInvoiceEmail;
        if (request.SaleBlockedFrom != null) customerDb.VerkaufGesperrt = request.SaleBlockedFrom.Value;
        if (request.CreateDeliveryNoteBlocked != null) customerDb.SperreErstellenLieferschein = request.CreateDeliveryNoteBlocked.Value;
        if (request.CreateOfferBlocked != null) customerDb.SperreErstellenAngebot = request.CreateOfferBlocked.Value;
        if (request.CreateOrderBlocked != null) customerDb.SperreErstellenAuftrag = request.CreateOrderBlocked.Value;
        if (request.CreateInvoiceBlocked != null) customerDb.SperreErstellenRechnung = request.CreateInvoiceBlocked.Value;
        if (request.CreateTicketBlocked != null) customerDb.SperreErstellenTicket = request.CreateTicketBlocked.Value;
        if (request.CreatePackingListBlocked != null) customerDb.SperreErstellenLadeliste = request.CreatePackingListBlocked.Value;
        if (request.CreateCashReceiptBlocked != null) customerDb.SperreErstellenKassenbeleg = request.CreateCashReceiptBlocked.Value;
        if (request.Statistic != null) customerDb.Statistik = request.Statistic.Value;
        if (request.ExcludeFromActualTaxation != null) customerDb.OhneIstBesteuerung = request.ExcludeFromActualTaxation.Value;
        if (request.EntryCustomerSupplierList != null) customerDb.EintragKunLiefListe = (int)request.EntryCustomerSupplierList.Value;
        if (request.CalculateExpenses != null) customerDb.SpesenBerech = request.CalculateExpenses.Value;
        if (request.ExemptFromStampTax != null) customerDb.VonStempelsteuerBefreit = request.ExemptFromStampTax.Value;
        if (request.ChargeStampTax != null) customerDb.StempelsteuerAnlasten = (int)request.ChargeStampTax.Value;
        if (request.ReturnProductsAllowed != null) customerDb.RetourenErlaubt = request.ReturnProductsAllowed.Value;
        if (request.SummaryInvoice != null) customerDb.SammelRechn = (int)request.SummaryInvoice.Value;
        if (request.InvoicePeriod != null) customerDb.FakturierPeriode = (int)request.InvoicePeriod.Value;
        if (request.PricesIncludingVat != null) customerDb.PreisInklusive = (int)request.PricesIncludingVat.Value;
        if (request.TypeOfConsignment != null) customerDb.KommissionierArt = (int)request.TypeOfConsignment.Value;
        if (request.ControlMinimumPrice != null) customerDb.KontrolleMindestVKPreis = request.ControlMinimumPrice.Value;
        if (request.ElectronicDispatchStatusQuery != null) customerDb.EVStatus = (int)request.ElectronicDispatchStatusQuery.Value;
        if (request.ElectronicDispatchDateAnswerCustomer != null) customerDb.EvDatum = request.ElectronicDispatchDateAnswerCustomer.Value;
        if (request.ElectronicDispatchContactPerson != null) customerDb.EVBezugsperson = request.ElectronicDispatchContactPerson;
        if (request.ElectronicDispatchSupportEmail != null) customerDb.SupportEMail = request.ElectronicDispatchSupportEmail;
        if (request.ElectronicDispatchSafetyDataSheetEmail != null) customerDb.EVSDBEMail = request.ElectronicDispatchSafetyDataSheetEmail;
        if (request.ControlOpenItemsAndCreditLimits != null) customerDb.KreditlimitPruefen = request.ControlOpenItemsAndCreditLimits.Value;

        // The price list is the customer's classification of the definition flagged as customer
        // price list, as the customer query reads it back.
        if (!string.IsNullOrWhiteSpace(request.PriceList))
        {
            // Without a flagged definition in the company the guard stops the request. If several
            // are flagged, FirstOrDefaultAsync takes one without any ordering.
            var priceListClassificationDefinitionId = await _context.KlassifizierungsDef.Where(q => q.FirmaID == companyId && q.PreisListeKunde == true).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(priceListClassificationDefinitionId, "Pricelist");
            // ClassificationHelper.SetClassification receives both contexts, the customer's id,
            // the flagged definition and the price list value from the request.
            await ClassificationHelper.SetClassification(_context, _contextReadOnly, _viewContext, "", customerDb.ID, null, priceListClassificationDefinitionId, request.PriceList, cancellationToken);
        }
    }
}
