/*
 * Filters the current company's customers and returns them as full records, as id/code/description
 * pairs, or as a count. The three Handle methods share one filter builder, which checks the
 * company id, may run lookups first (the view's customer ids and the user id), and returns an
 * ordered, paged query for each handler to finish. The full-record handler projects each customer
 * in one query. It then loads price lists, account numbers, user codes, company groups, additional
 * fields and classifications in separate batched reads, and merges them into the records in
 * memory.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.Classification;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Customer;

/// <summary>
/// Reads the customers of the current user's company: full records, short id/code/description
/// lists or a count, all over the same filters.
/// </summary>
public class CustomerQueryHandler : IRequestHandler<CustomerQuery, List<CustomerDto>>,
                                    IRequestHandler<CustomerListQuery, List<IdCodeDescription>>,
                                    IRequestHandler<CustomerCountQuery, long>
{
    private readonly IMediator _mediator;
    private readonly MasterDataContextReadOnly _context;
    /// <summary>
    /// Used for the raw SQL over the customers view and for the classification reads.
    /// </summary>
    private readonly ViewContext _viewContext;
    /// <summary>
    /// Only the user table is read from here, both to turn a user code into an id for filtering and
    /// to turn user ids back into codes.
    /// </summary>
    private readonly UserContextReadOnly _userContext;
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public CustomerQueryHandler(IMediator mediator, MasterDataContextReadOnly context, ViewContext viewContext, UserContextReadOnly userContext, ICurrentUserResolverService currentUserResolverService)
    {
        _mediator = mediator;
        _context = context;
        _viewContext = viewContext;
        _userContext = userContext;
        _currentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Customers of the current company narrowed by the request filters. The additional where
    /// clause is written against the customers view, so it picks the customer ids from there.
    /// </summary>
    private async Task<IQueryable<KundenDb>> GetCustomerQueryWithFilters(CustomerBaseQuery request, CancellationToken cancellationToken)
    {
        // Every query is scoped to this company, and the guard throws when it is missing, so no
        // handler can run without one.
        var companyId = _currentUserResolverService.GetCompanyID();

        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        IQueryable<KundenDb> query = _context.Kunden.Where(q => q.FirmaID == companyId);

        if (!string.IsNullOrWhiteSpace(request.AdditionalWhere))
        {
            // The text is joined into the statement as it stands, wrapped in brackets so any OR
            // inside it stays within the company condition. FromSqlRaw reads braces as parameter
            // placeholders, so each brace in the text is doubled and stays literal; only the
            // company id goes in as parameter {0}.
            var sql = "Select * from ViewKunden where ViewKunden.firmaid = {0} and (" + request.AdditionalWhere.Replace("{", "{{").Replace("}", "}}") + ")";
            // Runs at once and loads the matching ids into memory; the Contains below then sends
            // them back as a list of values in the main query.
            var customerIds = await _viewContext.ViewKunden.FromSqlRaw(sql, companyId).Select(q => q.Kunid).ToListAsync(cancellationToken);
            query = query.Where(q => customerIds.Contains(q.ID));
        }

        // Null means no activity filter; true keeps customers not flagged inactive, false keeps
        // only inactive ones.
        if (request.Active != null)
        {
            if (request.Active.Value)
                query = query.Where(q => q.Inaktiv == false);
            else
                query = query.Where(q => q.Inaktiv == true);
        }

        // Zero or a negative number means no filter. Number and Numbers both apply when both are
        // given, so a customer must match both.
        if (request.Number > 0)
            query = query.Where(q => q.Nummer == request.Number);

        if (request.Numbers?.Count > 0)
            query = query.Where(q => request.Numbers.Contains(q.Nummer));

        // Id and Ids also combine, so a single Id outside the Ids list gives no result.
        if (!string.IsNullOrWhiteSpace(request.Id))
            query = query.Where(q => q.ID == request.Id);

        if (request.Ids?.Count > 0)
            query = query.Where(q => request.Ids.Contains(q.ID));

        if (!string.IsNullOrWhiteSpace(request.Email))
            query = query.Where(q => q.Adressen.EMail.Contains(request.Email));

        if (!string.IsNullOrWhiteSpace(request.UserCode))
        {
            // Codes are compared trimmed and lower case on both sides, so " ab " finds a user
            // stored as "AB".
            var userCode = request.UserCode.Trim().ToLower();
            var userId = await _userContext.Benutzer.Where(q => q.Kode.Trim().ToLower() == userCode).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            // An unknown user code throws here rather than giving an empty result.
            Guard.Against.NullOrWhiteSpace(userId, "User");
            query = query.Where(q => q.BenID == userId);
        }

        // Tax and VAT numbers are compared trimmed and in upper case, so "it 123 " matches "IT
        // 123".
        if (!string.IsNullOrWhiteSpace(request.TaxNumber))
            query = query.Where(q => q.Adressen.SteuerNr.Trim().ToUpper() == request.TaxNumber.Trim().ToUpper());

        if (!string.IsNullOrWhiteSpace(request.VatNumber))
        {
            // The ISO code narrows only together with a VAT number; given alone it is ignored.
            if (!string.IsNullOrWhiteSpace(request.IsoCode))
                query = query.Where(q => q.Adressen.IsoNr.Trim().ToUpper() == request.IsoCode.Trim().ToUpper());
            query = query.Where(q => q.Adressen.MwStNr.Trim().ToUpper() == request.VatNumber.Trim().ToUpper());
        }

        if (!string.IsNullOrWhiteSpace(request.SearchText))
        {
            var searchText = request.SearchText.ToLower();
            // When the text is not a whole number, TryParse leaves customerNumber at 0 and the
            // number test compares against 0. The other columns are matched as lower-case
            // substrings, for example "main" matches a street "Main Road".
            long.TryParse(searchText, out long customerNumber);
            query = query.Where(q => q.Nummer == customerNumber
                || q.Adressen.Suchbegriff.ToLower().Contains(searchText)
                || q.Adressen.Bezeichnung.ToLower().Contains(searchText)
                || q.Adressen.Strasse.ToLower().Contains(searchText)
                || q.Adressen.Hausnummer.ToLower().Contains(searchText)
                || q.Adressen.Ort.ToLower().Contains(searchText)
                || q.Adressen.PLZ.ToLower().Contains(searchText)
                || q.Adressen.SteuerNr.ToLower().Contains(searchText)
                || q.Adressen.MwStNr.ToLower().Contains(searchText)
                || q.Adressen.IsoNr.ToLower().Contains(searchText));
        }

        // Coordinates narrow the customers to a window of about 100 km around the given point.
        double approxDistanceWindow = MapHelper.ApproxDistanceToLatLong(100) * 1.05;
        // A coordinate of 0 counts as not given. Latitude and longitude are bounded separately, so
        // the window is a box rather than a circle.
        if (request.MapLat != null && request.MapLat != 0)
            query = query.Where(q => q.Adressen.MapLat > request.MapLat - approxDistanceWindow && q.Adressen.MapLat < request.MapLat + approxDistanceWindow);
        if (request.MapLong != null && request.MapLong != 0)
            query = query.Where(q => q.Adressen.MapLong > request.MapLong - approxDistanceWindow && q.Adressen.MapLong < request.MapLong + approxDistanceWindow);

        // DateTime.MinValue also counts as not given.
        if (request.CreateDateFrom != null && request.CreateDateFrom.Value > DateTime.MinValue)
            query = query.Where(q => q.CreateDate >= request.CreateDateFrom.Value);

        if (request.UpdateDateFrom != null && request.UpdateDateFrom.Value > DateTime.MinValue)
            query = query.Where(q => q.UpdateDate >= request.UpdateDateFrom.Value);

        // Ordering comes before Skip and Take so pages follow description, then number. The count
        // query goes through the same steps, so a Skip or Take in a count request limits the count
        // too.
        query = query
            .OrderBy(q => q.Adressen.Bezeichnung)
            .ThenBy(q => q.Nummer);

        if (request.Skip > 0)
            query = query.Skip(request.Skip);

        if (request.Take > 0)
            query = query.Take(request.Take);

        return query;
    }

    public async Task<long> Handle(CustomerCountQuery request, CancellationToken cancellationToken)
    {
        // The inner await builds the query, which may already run the view and user lookups; the
        // outer await runs the count.
        return await (await GetCustomerQueryWithFilters(request, cancellationToken)).LongCountAsync(cancellationToken);
    }

    /// <summary>
    /// Returns the same customers as the full query, but reads only id, number and the two address
    /// texts.
    /// </summary>
    public async Task<List<IdCodeDescription>> Handle(CustomerListQuery request, CancellationToken cancellationToken)
    {
        return await (await GetCustomerQueryWithFilters(request, cancellationToken))
            .Select(q => new IdCodeDescription
            {
                Id = q.ID,
                Code = q.Nummer.ToString(),
                Description = CommonHelper.CombineStringsIfNotSame(q.Adressen.Suchbegriff, q.Adressen.Bezeichnung)
            })
            .ToListAsync(cancellationToken);
    }

    public async Task<List<CustomerDto>> Handle(CustomerQuery request, CancellationToken cancellationToken)
    {
        // Read again for the classification lookups below; the filter builder has already thrown
        // by this point if it is blank.
        var companyId = _currentUserResolverService.GetCompanyID();
        var language = _currentUserResolverService.GetUserLanguage();

        var query = await GetCustomerQueryWithFilters(request, cancellationToken);

        // Linked records that are missing become null, except Country and Currency, which become
        // an empty string. Account, User and CompanyGroup carry only their id here; their codes
        // and descriptions are filled in after the batched lookups.
        var results = await query.Select(q => new CustomerDto
        {
            Id = q.ID,
            CompanyId = q.FirmaID,
            Number = q.Nummer,
            AddressId = q.AdrID,
            Searchtext = q.Adressen.Suchbegriff,
            Description = q.Adressen.Bezeichnung,
            Description2 = q.Adressen.Zusatz,
            Salutation = q.Adressen.AnredeAdresse,
            LetterSalutation = q.Adressen.AnredeBrief,
            Street = q.Adressen.Strasse,
            StreetNumber = q.Adressen.Hausnummer,
            PostalCode = q.Adressen.PLZ,
            Town = q.Adressen.Ort,
            Province = q.Adressen.Provinz,
            District = q.Adressen.Bezirk,
            Building = q.Adressen.Gebaeude,
            ProvinceInternational = q.Adressen.ProvinzInternational,
            Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
            Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
            Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
            Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
            EmailPEC = q.Adressen.EMailPEC,
            Url = q.Adressen.Url,
            Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
            IsoVatnumber = new IsoVatnumber
            {
                VatNumber = q.Adressen.MwStNr,
                Isocode = q.Adressen.IsoNr
            },
            Taxnumber = q.Adressen.SteuerNr,
            MapLat = q.Adressen.MapLat,
            MapLong = q.Adressen.MapLong,
            CompanyGroup = !string.IsNullOrWhiteSpace(q.Adressen.FirmenGrpID) ? new IdCodeDescription { Id = q.Adressen.FirmenGrpID } : null,
            Legalform = (Legalformtype?)q.Rechtsform,
            Origin = (Origintype?)q.Herkunft,
            VatCalculation = (VatCalculationtype?)q.MwStBerechnung,
            Agent = q.Vertreter_Vertrid != null ? new IdCodeDescription { Id = q.Vertrid, Code = q.Vertreter_Vertrid.Kode.Trim(), Description = q.Vertreter_Vertrid.Adressen.Bezeichnung } : null,
            Agent2 = q.Vertreter_VertrID2 != null ? new IdCodeDescription { Id = q.VertrID2, Code = q.Vertreter_VertrID2.Kode.Trim(), Description = q.Vertreter_VertrID2.Adressen.Bezeichnung } : null,
            Agent3 = q.Vertreter_VertrID3 != null ? new IdCodeDescription { Id = q.VertrID3, Code = q.Vertreter_VertrID3.Kode.Trim(), Description = q.Vertreter_VertrID3.Adressen.Bezeichnung } : null,
            Agent4 = q.Vertreter_VertrID4 != null ? new IdCodeDescription { Id = q.VertrID4, Code = q.Vertreter_VertrID4.Kode.Trim(), Description = q.Vertreter_VertrID4.Adressen.Bezeichnung } : null,
            Agent5 = q.Vertreter_VertrID5 != null ? new IdCodeDescription { Id = q.VertrID5, Code = q.Vertreter_VertrID5.Kode.Trim(), Description = q.Vertreter_VertrID5.Adressen.Bezeichnung } : null,
            Currency = q.Waehrungen != null ? q.Waehrungen.Kode.Trim() : "",
            PaymentMethod = q.Zahlungsarten != null ? new IdCode { Id = q.ZartID, Code = q.Zahlungsarten.Kode.Trim() } : null,
            ShipmentMethod = q.Versandarten_VersartID != null ? new IdCode { Id = q.VersartID, Code = q.Versandarten_VersartID.Kode.Trim() } : null,
            ShipmentMedium = q.Versandmittel_VersmittelID != null ? new IdCode { Id = q.VersmittelID, Code = q.Versandmittel_VersmittelID.Kode.Trim() } : null,
            Vat = q.MwStKodes != null ? new IdCode { Id = q.MwStID, Code = q.MwStKodes.Kode.Trim() } : null,
            TaxGroup = q.Steuergruppen != null ? new IdCode { Id = q.StGrpID, Code = q.Steuergruppen.Kode.Trim() } : null,
            CustomerIdInvoice = q.KunRechnTraegerID,
            NumberInvoiceCopies = q.Rechnungskopien,
            CustomerAccountNumber = q.Kontonummer,
            Account = !string.IsNullOrWhiteSpace(q.KontoID) ? new IdCode { Id = q.KontoID } : null,
            RecipientCodePA = q.CodiceDestinario,
            RecipientCodeB2B = q.CodiceDestinarioB2B,
            RecipientCodeB2BPECMail = q.CodiceDestinarioB2BPec,
            ReferenceAdministration = q.RiferimentoAmministrazione,
            SplitPayment = q.MwstSplitPayment,
            RecipientSendElectronically = (RecipientSendElectronicallytype)q.EVAn,
            InvoiceSendElectronically = q.EVRechnung,
            InvoiceSendElectronicallyViaPec = q.EVRechnungUeberPEC,
            InvoiceSendElectronicallyEmail = q.EVRechnungEMail,
            SendDemandsForPayments = q.EVZahlungsdok,
            SendDemandsForPaymentsEmail = q.EVZahlungsdokEMail,
            SendDunnings = q.EVMahnung,
            SendDunningsEmail = q.EVMahnungEMail,
            SendTicketsActivities = q.EVTicketsAktivitaten,
            SendTicketsActivitiesEmail = q.EVTicketsAktivitatenEMail,
            Birthday = q.Geburtsdatum,
            Birthplace = q.Geburtsort,
            CountryOfBirth = q.Landesbezeichnungen_KunGeburtsLandID != null ? q.Landesbezeichnungen_KunGeburtsLandID.Kode.Trim() : null,
            CountryOfLegalAgent = q.Landesbezeichnungen_LandIDGesVertr != null ? q.Landesbezeichnungen_LandIDGesVertr.Kode.Trim() : null,
            Iban = q.IBAN,
            Note = q.Bemerkung,
            Abbreviation = q.Kuerzel,
            CodeOld = q.KodeAlt,
            Abc = q.ABC,
            Since = q.KundeSeit,
            PrintPriceOnDeliveryNote = (PriceprintOnBillOfDeliverytype?)q.PreisDruckLfs,
            PrintRemainingOnInvoiceOrBill = q.Restposten,
            PartialDeliveryAllowed = q.TeillieferungErlaubt,
            DunningGroup = q.KundenMahngruppen != null ? new IdCode { Id = q.MahnGruppenID, Code = q.KundenMahngruppen.Kode.Trim() } : null,
            CreditLimit = q.Kreditlimit,
            NoteOfFidoControl = q.KreditlimitBemerkung,
            Freighter = q.Fraechter != null ? new IdCode { Id = q.FraID, Code = q.Fraechter.Kode.Trim() } : null,
            PriceKey = q.PreisSchluessel != null ? new IdCode { Id = q.PreisSchlID, Code = q.PreisSchluessel.Kode.Trim() } : null,
            DeliveryCondition = q.Lieferbedingungen != null ? new IdCode { Id = q.LiefBedID, Code = q.Lieferbedingungen.Kode.Trim() } : null,
            ProposalDocument = (ProposalDocumentType)q.DokVorschlag,
            Firstname = q.Vorname,
            Surname = q.Nachname,
            FidoCheck = (FidoCheckType)q.FidoKontrolle,
            FidoCheckInfo = q.FidoKontrolleText,
            SaleBlockedFrom = q.VerkaufGesperrt,
            DisplayLineDiscounts = q.RabatteAnzeigen,
            CreateDeliveryNoteBlocked = q.SperreErstellenLieferschein,
            User = !string.IsNullOrWhiteSpace(q.BenID) ? new IdCode { Id = q.BenID } : null,
            Inactive = q.Inaktiv,
            LockedSince = q.Gesperrt,
            CreateDate = q.CreateDate,
            UpdateDate = q.UpdateDate,
            OpeningHours = q.OeffnungsZeiten,
            InvoiceDiscount1 = (decimal?)q.RechnungsRabatt1,
            InvoiceDiscount2 = (decimal?)q.RechnungsRabatt2,
            InvoiceDiscount3 = (decimal?)q.RechnungsRabatt3,
            InvoiceDiscount4 = (decimal?)q.RechnungsRabatt4,
            InvoiceDiscount5 = (decimal?)q.RechnungsRabatt5,
            ReverseCharge = q.MwstAufschub,
            XInvoiceReferenceId = q.XRecLeitwegID,
            XInvoiceEmail = q.XRecEMail,
            Bank = q.Banken != null ? new IdCode { Id = q.BankID, Code = q.Banken.Kode.Trim() } : null,
            CreateOfferBlocked = q.SperreErstellenAngebot,
            CreateOrderBlocked = q.SperreErstellenAuftrag,
            CreateInvoiceBlocked = q.SperreErstellenRechnung,
            CreateTicketBlocked = q.SperreErstellenTicket,
            CreatePackingListBlocked = q.SperreErstellenLadeliste,
            CreateCashReceiptBlocked = q.SperreErstellenKassenbeleg,
            Statistic = q.Statistik,
            ExcludeFromActualTaxation = q.OhneIstBesteuerung,
            EntryCustomerSupplierList = (EntryCustomerSupplierListType?)q.EintragKunLiefListe,
            CalculateExpenses = q.SpesenBerech,
            ExemptFromStampTax = q.VonStempelsteuerBefreit,
            ChargeStampTax = (ChargeStampTaxType?)q.StempelsteuerAnlasten,
            ReturnProductsAllowed = q.RetourenErlaubt,
            SummaryInvoice = (SummaryInvoiceType?)q.SammelRechn,
            InvoicePeriod = (InvoicePeriodtype?)q.FakturierPeriode,
            PricesIncludingVat = (PricesIncludingVatType?)q.PreisInklusive,
            TypeOfConsignment = (TypeOfConsignmentType?)q.KommissionierArt,
            ControlMinimumPrice = q.KontrolleMindestVKPreis,
            ElectronicDispatchStatusQuery = (ElectronicDispatchStatusQueryType?)q.EVStatus,
            ElectronicDispatchDateAnswerCustomer = q.EvDatum,
            ElectronicDispatchContactPerson = q.EVBezugsperson,
            ElectronicDispatchSupportEmail = q.SupportEMail,
            ElectronicDispatchSafetyDataSheetEmail = q.EVSDBEMail,
            ControlOpenItemsAndCreditLimits = q.KreditlimitPruefen
        }).ToListAsync(cancellationToken);

        // With no customers, every lookup below is skipped.
        if (results.Count == 0)
        {
            return results;
        }

        var customerIds = results.Select(q => q.Id).Distinct().ToList();

        // The price list is the first level code of the customer's classification whose
        // definition is flagged as customer price list.
        var priceListClassificationDefinitionId = await _context.KlassifizierungsDef.Where(q => q.FirmaID == companyId && q.PreisListeKunde == true).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
        // Stays empty when no definition is flagged, so no customer gets a PriceList.
        var priceLists = new Dictionary<string, string>();
        if (!string.IsNullOrWhiteSpace(priceListClassificationDefinitionId))
        {
            // Grouped in memory; a customer with several classifications under that definition
            // gets the Kode1 of the first row read.
            priceLists = (await _context.KundenKlassifizierung.Where(q => customerIds.Contains(q.KunID) && q.Klassifizierungen.KlaDefID == priceListClassificationDefinitionId)
                .Select(q => new { q.KunID, q.Klassifizierungen.Kode1 })
                .ToListAsync(cancellationToken))
                .GroupBy(q => q.KunID)
                .ToDictionary(q => q.Key, q => q.First().Kode1);
        }

        // The account code is the account number of the current business year.
        var accountIds = results.Where(q => q.Account != null).Select(q => q.Account.Id).Distinct().ToList();
        var currentYear = $"{DateTime.Today.Year}{DateTime.Today.Year}";
        // Accounts with no number for the current year keep a null Code. When several rows match,
        // the first one read is used.
        var accounts = (await _context.KontenNummern.Where(q => accountIds.Contains(q.KontoID) && q.BJahr == currentYear)
            .Select(q => new { q.KontoID, q.Nummer })
            .ToListAsync(cancellationToken))
            .GroupBy(q => q.KontoID)
            .ToDictionary(q => q.Key, q => q.First().Nummer);

        var userIds = results.Where(q => q.User != null).Select(q => q.User.Id).Distinct().ToList();
        var users = await _userContext.Benutzer.Where(q => userIds.Contains(q.ID))
            .Select(q => new { q.ID, q.Kode })
            .ToDictionaryAsync(q => q.ID, q => q.Kode, cancellationToken);

        var companyGroupIds = results.Where(q => q.CompanyGroup != null).Select(q => q.CompanyGroup.Id).Distinct().ToList();
        // Builds the full company group record, with the description picked by the user's language
        // from the three stored descriptions.
        var companyGroups = await _context.FirmenGruppen.Where(q => companyGroupIds.Contains(q.ID))
            .Select(q => new { q.ID, data = new IdCodeDescription { Id = q.ID, Code = q.Kode.Trim(), Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3) } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

        var additionalFields = new List<AdditionalFieldDto>();
        var classifications = new List<ClassificationDto>();
        // Customer ids go in chunks of 500, and each chunk sends one additional field query and
        // one classification read. A null classification result counts as empty.
        foreach (var item in CommonHelper.SplitStringList(customerIds, 500))
        {
            additionalFields.AddRange(await _mediator.Send(new AdditionalFieldQuery
            {
                FkIds = item,
                Type = AdditionalfieldType.Kunden
            }, cancellationToken));

            classifications.AddRange(await ClassificationHelper.ReadList(_context, _viewContext, companyId, ClassificationFkType.Customer, null, item, language) ?? new());
        }

        foreach (var customer in results)
        {
            // Coordinates are rounded to 7 decimals, for example 46.49876543 becomes 46.4987654;
            // zero or null values are left as read.
            if (customer.MapLat != null && customer.MapLat != 0) customer.MapLat = Math.Round(customer.MapLat.Value, 7);
            if (customer.MapLong != null && customer.MapLong != 0) customer.MapLong = Math.Round(customer.MapLong.Value, 7);

            // A blank price list code leaves PriceList unset; any other code is trimmed.
            if (priceLists.TryGetValue(customer.Id, out var priceList) && !string.IsNullOrWhiteSpace(priceList))
                customer.PriceList = priceList.Trim();

            if (customer.Account != null && accounts.TryGetValue(customer.Account.Id, out var accountNumber))
                customer.Account.Code = accountNumber?.Trim();

            if (customer.User != null && users.TryGetValue(customer.User.Id, out var userCode))
                customer.User.Code = userCode?.Trim();

            // The id-only placeholder is replaced by the loaded record. If the group is not found,
            // the placeholder with the id stays.
            if (customer.CompanyGroup != null && companyGroups.TryGetValue(customer.CompanyGroup.Id, out var companyGroup))
                customer.CompanyGroup = companyGroup;

            // Each customer scans both lists in full, keeping the entries whose FkId equals its
            // id.
            customer.Additionalfields = additionalFields.Where(q => q.FkId == customer.Id).ToList();
            customer.Classifications = classifications.Where(q => q.FkId == customer.Id).ToList();
        }

        return results;
    }
}
