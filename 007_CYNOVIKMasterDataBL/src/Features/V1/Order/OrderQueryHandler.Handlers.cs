/*
 * Reads sales orders of the current company from the ViewAuftraege_Dokumente view through three
 * MediatR queries: a filtered id/code list, a count, and full OrderDto records. All three start
 * from GetOrderQueryWithFilters, which builds the filtered view query. The full query first turns
 * each row into a DTO whose references hold only ids. It then loads each kind of referenced record
 * once, for all distinct ids, into dictionaries, gets movement lines and additional fields through
 * the mediator and VAT rows through raw SQL, and at the end fills each order from these
 * collections in memory.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Dtos;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Vat;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using CYNOVIK.MasterData.BL.Features.V1.DocumentState;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Order;

/// <summary>
/// Order query handler: the bodies of the handlers that OrderQueryHandler.cs declares, over the
/// order documents view, in the same way as the offer and delivery note query handlers.
/// </summary>
public partial class OrderQueryHandler :
    IRequestHandler<OrderQuery, List<OrderDto>>,
    IRequestHandler<OrderListQuery, List<IdCodeDescription>>,
    IRequestHandler<OrderCountQuery, long>
{
    /// <summary>
    /// The read-only master data and sales contexts serve the lookups, and the view context serves
    /// the order rows and projects. The writable sales context only runs the raw VAT query.
    /// </summary>
    private readonly IMediator mediator;
    private readonly MasterDataContextReadOnly masterDataContextReadOnly;
    private readonly SalesContextReadOnly salesContextReadOnly;
    private readonly SalesContext salesContext;
    private readonly ViewContext viewContext;
    private readonly ICurrentUserResolverService currentUserResolverService;

    public OrderQueryHandler(
        IMediator mediator,
        MasterDataContextReadOnly masterDataContextReadOnly,
        SalesContextReadOnly salesContextReadOnly,
        SalesContext salesContext,
        ViewContext viewContext,
        ICurrentUserResolverService currentUserResolverService)
    {
        this.mediator = mediator;
        this.masterDataContextReadOnly = masterDataContextReadOnly;
        this.salesContextReadOnly = salesContextReadOnly;
        this.salesContext = salesContext;
        this.viewContext = viewContext;
        this.currentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Orders of the current company, narrowed by the filters given in the request.
    /// </summary>
    private async Task<IQueryable<ViewAuftraege_DokumenteDb>> GetOrderQueryWithFilters(OrderBaseQuery request, CancellationToken cancellationToken)
    {
        // Builds the view query for the current company. The company id goes in as the {0}
        // parameter, and a null id is passed as an empty string.
        var companyId = currentUserResolverService.GetCompanyID();
        var sql = "Select * from ViewAuftraege_Dokumente where ViewAuftraege_Dokumente.firmaid = {0}";
        // AdditionalWhere is raw SQL text added inside parentheses, so an OR inside it stays bound
        // to the company filter. Its braces are doubled because FromSqlRaw reads {n} as a
        // parameter placeholder; for example x = {0} becomes x = {{0}} and reaches the database as
        // the literal {0}.
        if (!string.IsNullOrWhiteSpace(request.AdditionalWhere))
        {
            sql += " and (" + request.AdditionalWhere.Replace("{", "{{").Replace("}", "}}") + ")";
        }

        IQueryable<ViewAuftraege_DokumenteDb> query = viewContext.ViewAuftraege_Dokumente.FromSqlRaw(sql, companyId ?? string.Empty);

        // The other filters are added as LINQ on top of the raw SQL and combine with AND; Id and
        // DokId must match exactly.
        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            query = query.Where(q => q.Aufid == request.Id);
        }

        if (!string.IsNullOrWhiteSpace(request.DokId))
        {
            query = query.Where(q => q.Dokid == request.DokId);
        }

        // A date bound equal to DateTime.MinValue counts as not given. A bound that is given is
        // inclusive.
        if (request.From != null && request.From.Value > DateTime.MinValue)
        {
            query = query.Where(q => q.Dokdatum >= request.From.Value);
        }

        if (request.Until != null && request.Until.Value > DateTime.MinValue)
        {
            query = query.Where(q => q.Dokdatum <= request.Until.Value);
        }

        // DeliveryFrom and DeliveryUntil filter on Auftermindatum, while From and Until filter on
        // Dokdatum.
        if (request.DeliveryFrom != null && request.DeliveryFrom.Value > DateTime.MinValue)
        {
            query = query.Where(q => q.Auftermindatum >= request.DeliveryFrom.Value);
        }

        if (request.DeliveryUntil != null && request.DeliveryUntil.Value > DateTime.MinValue)
        {
            query = query.Where(q => q.Auftermindatum <= request.DeliveryUntil.Value);
        }

        // The requested state is a document state status number (DokumenteZustaende.Status), so
        // only orders whose document state of this company carries that status are kept.
        if (request.State != null)
        {
            // The matching state ids are loaded first from the master data context, which is
            // separate from the view context. The list then becomes an IN filter, so when no state
            // of the company has the status, no order passes.
            var state = (int)request.State.Value;
            var documentStateIds = await masterDataContextReadOnly.DokumenteZustaende
                .Where(q => q.FirmaID == companyId && q.Status == state)
                .Select(q => q.ID)
                .ToListAsync(cancellationToken);
            query = query.Where(q => documentStateIds.Contains(q.Dokzustandid));
        }

        return query;
    }

    /// <summary>
    /// Returns Aufid as id, Aufkey as code and Dokdatum turned into text as description, sorted by
    /// Aufkey.
    /// </summary>
    public async Task<List<IdCodeDescription>> Handle(OrderListQuery request, CancellationToken cancellationToken)
    {
        return await (await GetOrderQueryWithFilters(request, cancellationToken))
            .Select(q => new IdCodeDescription
            {
                Id = q.Aufid,
                Code = q.Aufkey,
                Description = q.Dokdatum.ToString()
            })
            .OrderBy(q => q.Code)
            .ToListAsync(cancellationToken);
    }

    /// <summary>
    /// Counts with the same filters as the list and returns the count as a 64-bit number.
    /// </summary>
    public async Task<long> Handle(OrderCountQuery request, CancellationToken cancellationToken)
    {
        return await (await GetOrderQueryWithFilters(request, cancellationToken)).LongCountAsync(cancellationToken);
    }

    /// <summary>
    /// Builds full order records. The company id is read again here and must not be blank, because
    /// the document states below are filtered by it.
    /// </summary>
    public async Task<List<OrderDto>> Handle(OrderQuery request, CancellationToken cancellationToken)
    {
        var companyId = currentUserResolverService.GetCompanyID();
        // The user language chooses the description columns, both in the lookups and in the VAT
        // SQL.
        var language = currentUserResolverService.GetUserLanguage();

        Guard.Against.NullOrWhiteSpace(companyId);

        // The filtered view query is not run yet; it runs once, in the projection below.
        var orderQuery = await GetOrderQueryWithFilters(request, cancellationToken);

        // Each reference is first filled with its id alone, or null when the foreign key is
        // empty; the lookups further down replace these stubs with full records.
        var result = await orderQuery.Select(q => new OrderDto
        {
            Id = q.Aufid,
            DocumentId = q.Dokid,
            Number = q.Aufkey,
            DocumentDate = q.Dokdatum,
            Customer = string.IsNullOrEmpty(q.Kunid)
                ? null
                : new OrderCustomerDto { Id = q.Kunid },
            InvoiceCustomer = string.IsNullOrEmpty(q.Kunrechntraegerid)
                ? null
                : new OrderCustomerDto { Id = q.Kunrechntraegerid },
            ShippingAddress = string.IsNullOrEmpty(q.Kzusadrid)
                ? null
                : new OrderShippingAddressDto { Id = q.Kzusadrid },
            Contact = string.IsNullOrEmpty(q.Kontaktid)
                ? null
                : new IdCodeDescription { Id = q.Kontaktid },
            Agent = string.IsNullOrEmpty(q.Vertrid)
                ? null
                : new IdCodeDescription { Id = q.Vertrid },
            Agent2 = string.IsNullOrEmpty(q.Vertrid2)
                ? null
                : new IdCodeDescription { Id = q.Vertrid2 },
            Currency = string.IsNullOrEmpty(q.Waehrid)
                ? null
                : new IdCodeDescription { Id = q.Waehrid },
            DocumentState = string.IsNullOrEmpty(q.Dokzustandid)
                ? null
                : new DocumentStateDto { Id = q.Dokzustandid },
            Done = q.Auferledigt != 0,
            PaymentType = string.IsNullOrEmpty(q.Zartid)
                ? null
                : new IdCodeDescription { Id = q.Zartid },
            PaymentFromDate = q.Dokzartabdatum,
            Employee = string.IsNullOrEmpty(q.Mitarbid)
                ? null
                : new IdCodeDescription { Id = q.Mitarbid },
            DeliveryDate = q.Auftermindatum,
            DesiredDate = q.Aufwunschtermindatum,
            ConfirmationDate = q.Aufbestaetigttermindatum,
            Comment = q.Dokbemerkung,
            CustomerOrderDate = q.Aufkunauftragdatum,
            CustomerOrderNumber = q.Aufkunauftragnummer,
            Subject = q.Aufbetreff,
            Cig = q.Dokcig,
            Cup = q.Dokcup,
            DeliveryExpenses = q.Doklieferspesenow,
            DeliveryExpensesVatIncluded = q.Doklieferspeseninklow,
            PackagingExpenses = q.Dokverpackspesenow,
            PackagingExpensesVatIncluded = q.Dokverpackspeseninklow,
            BankCharges = q.Dokbankspesenow,
            BankChargesVatIncluded = q.Dokbankspeseninklow,
            TotalInvoiceDiscount = q.Dokrechnrabattbetragow,
            TotalInvoiceDiscountVatIncluded = q.Dokrechnrabattbetraginklow,
            Project = string.IsNullOrEmpty(q.Prjid)
                ? null
                : new IdCode { Id = q.Prjid },
            Rup = q.Dokrup,
            Dec = q.Dokdec,
            PartialDeliveryAllowed = q.Aufteillieferungerlaubt,
            IncludingVat = (bool?)q.Dokpreiseingabeinkl,
            Register = string.IsNullOrEmpty(q.Aufregid)
                ? null
                : new IdCode { Id = q.Aufregid },
            ShipmentMethod = string.IsNullOrEmpty(q.Versartid)
                ? null
                : new IdCode { Id = q.Versartid },
            ShipmentMedium = string.IsNullOrEmpty(q.Versmittelid)
                ? null
                : new IdCode { Id = q.Versmittelid },
            Freighter = string.IsNullOrEmpty(q.Fraid1)
                ? null
                : new IdCode { Id = q.Fraid1 },
            TransportReason = string.IsNullOrEmpty(q.Vktransportid)
                ? null
                : new IdCode { Id = q.Vktransportid },
            PackagingType = q.Dokverpackart,
            Amount = q.Dokmwstgrundlageow,
            AmountVat = q.Dokmwstbetragow,
            AmountIncludingVat = q.Dokmwstgrundlageow + q.Dokmwstbetragow,
            QuantityDelivered = q.Aufmengegeliefert,
            Language = string.IsNullOrWhiteSpace(q.Dokkorrsprid) ? "" : q.Dokkorrsprid.Trim(),
            NumberPackages = q.Dokanzahlkolli,
            Weight = q.Dokgewicht,
            WeightUnit = q.Dokgewichteinheit,
            Volume = q.Dokvolumen,
            VolumeUnit = q.Dokvolumeneinheit,
            ConversionRate = q.Dokkursdivi,
            Deposit = string.IsNullOrEmpty(q.Depotid)
                ? null
                : new IdCode { Id = q.Depotid },
            AbsoluteInvoiceDiscount = (decimal?)q.Dokrechnungsrabattabsow,
            DocumentGroup = string.IsNullOrEmpty(q.Dokgruppeid)
                ? null
                : new IdCode { Id = q.Dokgruppeid },
            PriceKey = string.IsNullOrEmpty(q.Preisschlid)
                ? null
                : new IdCode { Id = q.Preisschlid },
            DeliveryCondition = string.IsNullOrEmpty(q.Liefbedid)
                ? null
                : new IdCode { Id = q.Liefbedid },
            DeliveryCondition2 = string.IsNullOrEmpty(q.Liefbedid2)
                ? null
                : new IdCode { Id = q.Liefbedid2 },
            DeliveryConditionAmount = (decimal?)(q.Dokpreiseingabeinkl
                ? q.Dokliefbedwertinklow
                : q.Dokliefbedwertow),
            DeliveryConditionAmount2 = (decimal?)(q.Dokpreiseingabeinkl
                ? q.Dokliefbedwertinklow2
                : q.Dokliefbedwertow2),
            InvoiceEuType = (InvoiceEUType?)q.Doktypeurechnung,
            Payment = (decimal?)q.Dokzahlungsbetragow,

            Taxes = new(),
            Movements = new()
        }).ToListAsync(cancellationToken);

        // With no matching orders, the method returns before any master data lookups.
        if (!(result?.Count > 0))
            return result;

        // Each reference type gets its distinct ids, so each table is queried once for all orders.
        // Agent and Agent2 share one list, as do DeliveryCondition and DeliveryCondition2, because
        // each pair points into the same table.
        var currencyIds = result.Where(q => q.Currency != null).Select(q => q.Currency.Id).Distinct().ToList();
        var registerIds = result.Where(q => q.Register != null).Select(q => q.Register.Id).Distinct().ToList();
        var freighterIds = result.Where(q => q.Freighter != null).Select(q => q.Freighter.Id).Distinct().ToList();
        var transportReasonIds = result.Where(q => q.TransportReason != null).Select(q => q.TransportReason.Id).Distinct().ToList();
        var shipmentMediumIds = result.Where(q => q.ShipmentMedium != null).Select(q => q.ShipmentMedium.Id).Distinct().ToList();
        var shipmentMethodIds = result.Where(q => q.ShipmentMethod != null).Select(q => q.ShipmentMethod.Id).Distinct().ToList();
        var agentIds = result.Where(q => q.Agent != null).Select(q => q.Agent.Id)
            .Concat(result.Where(q => q.Agent2 != null).Select(q => q.Agent2.Id)).Distinct().ToList();
        var projectIds = result.Where(q => q.Project != null).Select(q => q.Project.Id).Distinct().ToList();
        var depositIds = result.Where(q => q.Deposit != null).Select(q => q.Deposit.Id).Distinct().ToList();
        var deliveryConditionIds = result.Where(q => q.DeliveryCondition != null).Select(q => q.DeliveryCondition.Id)
            .Concat(result.Where(q => q.DeliveryCondition2 != null).Select(q => q.DeliveryCondition2.Id)).Distinct().ToList();
        var documentGroupIds = result.Where(q => q.DocumentGroup != null).Select(q => q.DocumentGroup.Id).Distinct().ToList();
        var priceKeyIds = result.Where(q => q.PriceKey != null).Select(q => q.PriceKey.Id).Distinct().ToList();
        var paymentTypeIds = result.Where(q => q.PaymentType != null).Select(q => q.PaymentType.Id).Distinct().ToList();
        var employeeIds = result.Where(q => q.Employee != null).Select(q => q.Employee.Id).Distinct().ToList();
        var contactIds = result.Where(q => q.Contact != null).Select(q => q.Contact.Id).Distinct().ToList();

        // Each lookup turns its id list into an IN filter and returns a dictionary keyed by id.
        // For currencies and payment types, CommonHelper.GetLanguageDescription gets the user
        // language and the three description columns to pick from.
        var currencies = await masterDataContextReadOnly.Waehrungen.Where(q => currencyIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCodeDescription { Id = q.ID, Code = q.Kode, Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3) } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        // Registers, freighters, shipment media and methods, depots, delivery conditions, document
        // groups and price keys carry only id and code.
        var registers = await masterDataContextReadOnly.Register.Where(q => registerIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        var freighters = await masterDataContextReadOnly.Fraechter.Where(q => freighterIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        // Transport reasons and document groups come from the sales context; the other lookups use
        // master data.
        var transportReasons = await salesContextReadOnly.VKTransportgruende.Where(q => transportReasonIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        var shipmentMediums = await masterDataContextReadOnly.Versandmittel.Where(q => shipmentMediumIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        var shipmentMethods = await masterDataContextReadOnly.Versandarten.Where(q => shipmentMethodIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        // An agent's description is taken from its linked address record (Adressen.Bezeichnung).
        var agents = await masterDataContextReadOnly.Vertreter.Where(q => agentIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCodeDescription { Id = q.ID, Code = q.Kode, Description = q.Adressen.Bezeichnung } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        // Projects are read from the ViewProjekte view, keyed by Prjid, with Prjkey as code.
        var projects = await viewContext.ViewProjekte.Where(q => projectIds.Contains(q.Prjid)).Select(q =>
                new { q.Prjid, data = new IdCode { Id = q.Prjid, Code = q.Prjkey } })
            .ToDictionaryAsync(q => q.Prjid, q => q.data, cancellationToken);
        var depots = await masterDataContextReadOnly.Depots.Where(q => depositIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        var deliveryConditions = await masterDataContextReadOnly.Lieferbedingungen.Where(q => deliveryConditionIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        var documentGroups = await salesContextReadOnly.DokumenteGruppen.Where(q => documentGroupIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        var priceKeys = await masterDataContextReadOnly.PreisSchluessel.Where(q => priceKeyIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        var paymentTypes = await masterDataContextReadOnly.Zahlungsarten.Where(q => paymentTypeIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCodeDescription { Id = q.ID, Code = q.Kode, Description = CommonHelper.GetLanguageDescription(language, q.KurzBez1, q.KurzBez2, q.KurzBez3) } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        // Employee and contact descriptions join first and last name with one space. For contacts,
        // the Bezeichnung column is used as the code.
        var employees = await masterDataContextReadOnly.Mitarbeiter.Where(q => employeeIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCodeDescription { Id = q.ID, Code = q.Kode, Description = string.Format("{0} {1}", q.Vorname, q.Nachname) } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        var contacts = await masterDataContextReadOnly.Kontakte.Where(q => contactIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCodeDescription { Id = q.ID, Code = q.Bezeichnung, Description = string.Format("{0} {1}", q.Vorname, q.Nachname) } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

        // Document states are loaded for the whole company and matched by id.
        var documentStates = await masterDataContextReadOnly.DokumenteZustaende.Where(q => q.FirmaID == companyId)
            .Select(q => new DocumentStateDto
            {
                Id = q.ID,
                Code = q.Kode,
                Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                State = (DocumentStateType)q.Status
            }).ToListAsync(cancellationToken);

        // Ordering customers and invoice customers share one query and one dictionary.
        var customerIds = result.Where(q => q.Customer != null).Select(q => q.Customer.Id)
            .Concat(result.Where(q => q.InvoiceCustomer != null).Select(q => q.InvoiceCustomer.Id))
            .Distinct().ToList();

        // Each customer's address fields come from its Adressen record. Country and currency codes
        // are trimmed and become an empty string when the related record is missing. E-mail, phone
        // and fax values are turned into lists by their helpers.
        var customers = await masterDataContextReadOnly.Kunden.Where(q => customerIds.Contains(q.ID))
            .Select(q => new
            {
                q.ID,
                data = new OrderCustomerDto
                {
                    Id = q.ID,
                    Number = q.Nummer,
                    Description = q.Adressen.Bezeichnung,
                    Description2 = q.Adressen.Zusatz,
                    Street = q.Adressen.Strasse,
                    StreetNumber = q.Adressen.Hausnummer,
                    PostalCode = q.Adressen.PLZ,
                    Town = q.Adressen.Ort,
                    Province = q.Adressen.Provinz,
                    Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                    Currency = q.Waehrungen != null ? q.Waehrungen.Kode.Trim() : "",
                    Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                    IsoVatNumber = new IsoVatnumber
                    {
                        VatNumber = q.Adressen.MwStNr,
                        Isocode = q.Adressen.IsoNr
                    },
                    TaxNumber = q.Adressen.SteuerNr,
                    Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                    EmailPEC = q.Adressen.EMailPEC,
                    Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                    Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                    Url = q.Adressen.Url
                }
            })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

        // Starts as an empty dictionary, so the lookup loop still works when no order has a
        // shipping address; the query runs only when at least one id exists.
        var shippingAddresses = new Dictionary<string, OrderShippingAddressDto>();
        var shippingAddressIds = result.Where(q => q.ShippingAddress != null).Select(q => q.ShippingAddress.Id).Distinct().ToList();
        if (shippingAddressIds.Count > 0)
        {
            shippingAddresses = await masterDataContextReadOnly.KundenZusatzAdressen.Where(q => shippingAddressIds.Contains(q.ID))
                .Select(q => new
                {
                    q.ID,
                    data = new OrderShippingAddressDto
                    {
                        Id = q.ID,
                        DefaultShippingAddress = q.Vorschlag,
                        Description = q.Adressen.Bezeichnung,
                        Description2 = q.Adressen.Zusatz,
                        Street = q.Adressen.Strasse,
                        StreetNumber = q.Adressen.Hausnummer,
                        PostalCode = q.Adressen.PLZ,
                        Town = q.Adressen.Ort,
                        Province = q.Adressen.Provinz,
                        Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                        Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                        IsoVatNumber = new IsoVatnumber
                        {
                            VatNumber = q.Adressen.MwStNr,
                            Isocode = q.Adressen.IsoNr
                        },
                        TaxNumber = q.Adressen.SteuerNr,
                        Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                        EmailPEC = q.Adressen.EMailPEC,
                        Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                        Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                        Url = q.Adressen.Url
                    }
                })
                .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        }

        // orderIds and orderDocumentIds follow the order of result and are not deduplicated.
        var orderIds = result.Select(q => q.Id).ToList();
        var orderDocumentIds = result.Select(q => q.DocumentId).ToList();

        // Movement lines for all orders are fetched in one request by order id.
        var orderMovements = await mediator.Send(new OrderMovementQuery
        {
            OrderIds = orderIds
        }, cancellationToken);

        // Maps the user language to the column suffix of the VAT code descriptions, as the
        // delivery note query does; only these fixed values reach the SQL text.
        var sqlLanguage = language switch
        {
            UserLanguage.German => "1",
            UserLanguage.English => "2",
            UserLanguage.Italian => "3",
            _ => "1"
        };

        // The column aliases must match the property names of OrderTaxSalesTemp, because
        // SqlQueryRaw maps result columns to properties by name. The language suffix picks
        // Mwstbezeichnung1, 2 or 3.
        var sql = $@"select Vkmwsttabellen.Dokid as DocumentId, Vkmwsttabellen.Mwstid as Id, Mwstkodes.Mwstkode as Code, 
                            Mwstkodes.Mwstbezeichnung{sqlLanguage} as Description, Mwstkodes.Mwstprozent as Percent, 
                            Vkmwsttabellen.Mwsttabgrundlageow as Amount, Vkmwsttabellen.Mwsttabmwstbetragow as AmountVat, 
                            Vkmwsttabellen.Mwsttabgrundlageow + Vkmwsttabellen.Mwsttabmwstbetragow as AmountVatIncluded 
                            from Vkmwsttabellen
                            inner join Mwstkodes on Vkmwsttabellen.Mwstid = Mwstkodes.Mwstid";

        var sqlWhere = "";
        var sqlParameters = new List<object>();

        // The document ids go in as parameters, in chunks of 500 per IN list.
        foreach (var documentIdsChunk in CommonHelper.SplitStringList(orderDocumentIds, 500))
        {
            // Each id gets a placeholder numbered by the running parameter count, so the numbers
            // go on across chunks. If the chunks hold 500, 500 and 200 ids, they use {0} to {499},
            // {500} to {999} and {1000} to {1199}.
            var placeholders = new List<string>();
            foreach (var documentId in documentIdsChunk)
            {
                // The triple braces in the interpolated string give literal braces around the
                // number, for example {3}.
                placeholders.Add($"{{{sqlParameters.Count}}}");
                sqlParameters.Add(documentId);
            }

            // The first chunk opens a parenthesis and later chunks join with OR. The parenthesis
            // is closed after the loop, so the condition reads (Dokid in (...) or Dokid in (...)).
            if (string.IsNullOrWhiteSpace(sqlWhere))
                sqlWhere = $"(Vkmwsttabellen.Dokid in ({string.Join(",", placeholders)})";
            else
                sqlWhere += $" or Vkmwsttabellen.Dokid in ({string.Join(",", placeholders)})";
        }

        sqlWhere += ")";
        sql += $" where {sqlWhere}";

        // The document ids reach the database as parameters through the sales context's
        // connection.
        var taxSales = await salesContext.Database.SqlQueryRaw<OrderTaxSalesTemp>(sql, sqlParameters.ToArray()).ToListAsync(cancellationToken);

        // Additional fields of type Sales are asked for in chunks of 500 document ids and gathered
        // into one list, which is later matched by FkId.
        var additionalfields = new List<AdditionalFieldDto>();
        foreach (var ids in CommonHelper.SplitStringList(orderDocumentIds, 500))
        {
            var resultAdditionalField = await mediator.Send(new AdditionalFieldQuery
            {
                FkIds = ids,
                Type = AdditionalfieldType.Sales
            }, cancellationToken);
            additionalfields.AddRange(resultAdditionalField);
        }

        // Each lookup replaces the stub only when the dictionary holds the id; otherwise the
        // id-only object stays.
        foreach (var order in result)
        {
            if (order.Currency != null && currencies.TryGetValue(order.Currency.Id, out var currency))
                order.Currency = currency;

            if (order.Customer != null && customers.TryGetValue(order.Customer.Id, out var customer))
                order.Customer = customer;

            if (order.InvoiceCustomer != null && customers.TryGetValue(order.InvoiceCustomer.Id, out var invoiceCustomer))
                order.InvoiceCustomer = invoiceCustomer;

            if (order.ShippingAddress != null && shippingAddresses.TryGetValue(order.ShippingAddress.Id, out var shippingAddress))
                order.ShippingAddress = shippingAddress;

            if (order.Contact != null && contacts.TryGetValue(order.Contact.Id, out var contact))
                order.Contact = contact;

            if (order.Agent != null && agents.TryGetValue(order.Agent.Id, out var agent))
                order.Agent = agent;

            if (order.Agent2 != null && agents.TryGetValue(order.Agent2.Id, out var agent2))
                order.Agent2 = agent2;

            // Unlike the other references, DocumentState becomes null when no state of the company
            // has the id. FirstOrDefault gives null there, where the dictionary lookups would keep
            // the stub.
            if (order.DocumentState != null)
                order.DocumentState = documentStates.FirstOrDefault(q => q.Id == order.DocumentState.Id);

            if (order.PaymentType != null && paymentTypes.TryGetValue(order.PaymentType.Id, out var paymentType))
                order.PaymentType = paymentType;

            if (order.Employee != null && employees.TryGetValue(order.Employee.Id, out var employee))
                order.Employee = employee;

            if (order.Register != null && registers.TryGetValue(order.Register.Id, out var register))
                order.Register = register;

            if (order.Freighter != null && freighters.TryGetValue(order.Freighter.Id, out var freighter))
                order.Freighter = freighter;

            if (order.ShipmentMedium != null && shipmentMediums.TryGetValue(order.ShipmentMedium.Id, out var shipmentMedium))
                order.ShipmentMedium = shipmentMedium;

            if (order.ShipmentMethod != null && shipmentMethods.TryGetValue(order.ShipmentMethod.Id, out var shipmentMethod))
                order.ShipmentMethod = shipmentMethod;

            if (order.Project != null && projects.TryGetValue(order.Project.Id, out var project))
                order.Project = project;

            if (order.TransportReason != null && transportReasons.TryGetValue(order.TransportReason.Id, out var transportReason))
                order.TransportReason = transportReason;

            if (order.Deposit != null && depots.TryGetValue(order.Deposit.Id, out var depot))
                order.Deposit = depot;

            if (order.DeliveryCondition != null && deliveryConditions.TryGetValue(order.DeliveryCondition.Id, out var deliveryCondition))
                order.DeliveryCondition = deliveryCondition;

            if (order.DeliveryCondition2 != null && deliveryConditions.TryGetValue(order.DeliveryCondition2.Id, out var deliveryCondition2))
                order.DeliveryCondition2 = deliveryCondition2;

            if (order.DocumentGroup != null && documentGroups.TryGetValue(order.DocumentGroup.Id, out var documentGroup))
                order.DocumentGroup = documentGroup;

            if (order.PriceKey != null && priceKeys.TryGetValue(order.PriceKey.Id, out var priceKey))
                order.PriceKey = priceKey;

            // Additional fields and taxes are matched by DocumentId, movements by the order's Id.
            order.Additionalfields = additionalfields.Where(q => q.FkId == order.DocumentId).ToList();

            // Each VAT row of the order's document becomes one TaxSalesDto, and a document with no
            // VAT rows gets an empty list.
            order.Taxes = taxSales.Where(q => q.DocumentId == order.DocumentId).Select(q =>
                new TaxSalesDto
                {
                    Vat = new VatDto
                    {
                        Id = q.Id,
                        Code = q.Code,
                        Description = q.Description,
                        Percent = q.Percent
                    },
                    AmountVat = q.AmountVat,
                    Amount = q.Amount,
                    AmountVatIncluded = q.AmountVatIncluded
                }).ToList();

            // If the movement query returns null, Movements is set to null for every order instead
            // of an empty list.
            order.Movements = orderMovements?.Where(q => q.OrderId == order.Id).ToList();
        }

        return result;
    }

    /// <summary>
    /// One row of the VAT table query: the VAT code of a document with its amounts.
    /// </summary>
    private class OrderTaxSalesTemp
    {
        /// <summary>
        /// There is one property per SQL column alias. Percent is read as double and the amounts as
        /// decimal, so the database column types must convert to these.
        /// </summary>
        public string DocumentId { get; set; }
        public string Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public double Percent { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountVat { get; set; }
        public decimal AmountVatIncluded { get; set; }
    }
}
