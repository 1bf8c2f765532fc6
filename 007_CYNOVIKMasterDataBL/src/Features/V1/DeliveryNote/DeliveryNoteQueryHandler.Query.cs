/*
 * Answers a DeliveryNoteQuery by loading the matching delivery note rows and turning each into a
 * DeliveryNoteDto whose references hold only ids, then filling those references in bulk. After the
 * main list is materialized, the ids of each reference kind are gathered across all rows. Each
 * kind is loaded once into a dictionary keyed by id, and a final loop swaps every stub for its
 * loaded object. VAT lines come from a raw, parameterized SQL query, while movements and
 * additional fields come from other requests sent through mediator. The company id and user
 * language read at the start feed the document state filter and the language-dependent
 * descriptions.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Dtos;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Documentstate;
using CYNOVIK.MasterData.BL.Features.V0.Vat;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.Base.Common;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

public partial class DeliveryNoteQueryHandler :
    IRequestHandler<DeliveryNoteQuery, List<DeliveryNoteDto>>,
    IRequestHandler<DeliveryNoteListQuery, List<IdCodeDescription>>,
    IRequestHandler<DeliveryNoteCountQuery, long>
{
    /// <summary>
    /// Returns an empty list unchanged when nothing matches. Otherwise each reference kind costs
    /// one extra query, whatever the row count; only the additional field requests grow, one per
    /// chunk of document ids.
    /// </summary>
    public async Task<List<DeliveryNoteDto>> Handle(DeliveryNoteQuery request, CancellationToken cancellationToken)
    {
        // Both values are read once and captured by the query lambdas below. In this method the
        // language picks description columns, and the company id only filters document states.
        var companyId = fmc.GetCompanyID();
        var language = fmc.GetUserLanguage();

        // Throws through the guard library when the company id is null, empty or whitespace,
        // before any query runs.
        Guard.Against.NullOrWhiteSpace(companyId);

        // The returned query is not run here; the Select and ToListAsync below translate and
        // execute it.
        var deliveryNoteQuery = GetDeliveryNoteQueryWithFilters(request, cancellationToken);

        // Every reference is projected as a stub carrying only its id, or as null when the foreign
        // key column is null or empty, so one flat query is enough. The stubs are replaced in the
        // loop further down. AmountIncludingVat is the VAT base plus the VAT amount. Both delivery
        // condition amounts take the inclusive column when Dokpreiseingabeinkl is true, and the
        // exclusive one otherwise. Language is trimmed, or empty when blank. Movements and Taxes
        // start empty and are overwritten per note later.
        var result = await deliveryNoteQuery.Select(q => new DeliveryNoteDto
        {
            Id = q.Vklfsid,
            DocumentId = q.Dokid,
            Customer = string.IsNullOrEmpty(q.Kunid)
                ? null
                : new DeliveryNoteCustomerDto { Id = q.Kunid },
            InvoiceCustomer = string.IsNullOrEmpty(q.Kunrechntraegerid)
                ? null
                : new DeliveryNoteCustomerDto { Id = q.Kunrechntraegerid },
            ShippingAddress = string.IsNullOrEmpty(q.Kzusadrid)
                ? null
                : new DeliveryNoteShippingAddressDto { Id = q.Kzusadrid },
            Contact = string.IsNullOrEmpty(q.Kontaktid)
                ? null
                : new IdCodeDescription { Id = q.Kontaktid },
            Currency = string.IsNullOrEmpty(q.Waehrid)
                ? null
                : new IdCodeDescription { Id = q.Waehrid },
            Agent = string.IsNullOrEmpty(q.Vertrid)
                ? null
                : new IdCodeDescription { Id = q.Vertrid },
            Agent2 = string.IsNullOrEmpty(q.Vertrid2)
                ? null
                : new IdCodeDescription { Id = q.Vertrid2 },
            DocumentState = string.IsNullOrEmpty(q.Dokzustandid)
                ? null
                : new DocumentstateDto { Id = q.Dokzustandid },
            PaymentType = string.IsNullOrEmpty(q.Zartid)
                ? null
                : new IdCodeDescription { Id = q.Zartid },
            Employee = string.IsNullOrEmpty(q.Mitarbid)
                ? null
                : new IdCodeDescription { Id = q.Mitarbid },

            Number = q.Vkkey,
            DocumentDate = q.Dokdatum,
            PaymentFromDate = q.Dokzartabdatum,
            Comment = q.Dokbemerkung,
            Cig = q.Dokcig,
            Cup = q.Dokcup,
            DeliveryExpenses = q.Doklieferspesenow,
            PackagingExpenses = q.Dokverpackspesenow,
            BankCharges = q.Dokbankspesenow,
            TotalInvoiceDiscount = q.Dokrechnrabattbetragow,
            Weight = q.Dokgewicht,
            WeightUnit = q.Dokgewichteinheit,
            Volume = q.Dokvolumen,
            VolumeUnit = q.Dokvolumeneinheit,
            Dec = q.Dokdec,
            Rup = q.Dokrup,
            NumberPackages = q.Dokanzahlkolli,
            IncludingVat = (bool?)q.Dokpreiseingabeinkl,
            Amount = q.Dokmwstgrundlageow,
            AmountVat = q.Dokmwstbetragow,
            AmountIncludingVat = q.Dokmwstgrundlageow + q.Dokmwstbetragow,
            ConversionRate = q.Dokkursdivi,
            Language = string.IsNullOrWhiteSpace(q.Dokkorrsprid) ? "" : q.Dokkorrsprid.Trim(),

            Movements = new(),

            Freighter = string.IsNullOrEmpty(q.Fraid1)
                ? null
                : new IdCode { Id = q.Fraid1 },
            InvoiceTemplate = string.IsNullOrEmpty(q.Fakschabid)
                ? null
                : new IdCode { Id = q.Fakschabid },
            Project = string.IsNullOrEmpty(q.Prjid)
                ? null
                : new IdCode { Id = q.Prjid },
            TransportReason = string.IsNullOrEmpty(q.Vktransportid)
                ? null
                : new IdCode { Id = q.Vktransportid },

            PackagingType = q.Dokverpackart,
            ShipmentMedium = string.IsNullOrEmpty(q.Versmittelid)
                ? null
                : new IdCode { Id = q.Versmittelid },
            ShipmentMethod = string.IsNullOrEmpty(q.Versartid)
                ? null
                : new IdCode { Id = q.Versartid },
            Deposit = string.IsNullOrEmpty(q.Depotid)
                ? null
                : new IdCode { Id = q.Depotid },
            DeliveryCondition = string.IsNullOrEmpty(q.Liefbedid)
                ? null
                : new IdCode { Id = q.Liefbedid },
            DeliveryCondition2 = string.IsNullOrEmpty(q.Liefbedid2)
                ? null
                : new IdCode { Id = q.Liefbedid2 },

            InvoiceEuType = (InvoiceEUType?)q.Doktypeurechnung,
            Payment = (decimal?)q.Dokzahlungsbetragow,
            DocumentGroup = string.IsNullOrEmpty(q.Dokgruppeid)
                ? null
                : new IdCode { Id = q.Dokgruppeid },
            PriceKey = string.IsNullOrEmpty(q.Preisschlid)
                ? null
                : new IdCode { Id = q.Preisschlid },
            AbsoluteInvoiceDiscount = (decimal?)q.Dokrechnungsrabattabsow,
            DeliveryConditionAmount = (decimal?)(q.Dokpreiseingabeinkl
                ? q.Dokliefbedwertinklow
                : q.Dokliefbedwertow),
            DeliveryConditionAmount2 = (decimal?)(q.Dokpreiseingabeinkl
                ? q.Dokliefbedwertinklow2
                : q.Dokliefbedwertow2),

            Taxes = new()
        }).ToListAsync(cancellationToken);

        // A null list compares as not greater than zero, so both a null and an empty result return
        // here and none of the lookup queries run.
        if (!(result?.Count > 0))
            return result;

        // Ids are gathered per reference kind and de-duplicated, so each kind can be loaded with
        // one query whose Contains call translates to an IN list.
        var currencyIds = result.Where(q => q.Currency != null).Select(q => q.Currency!.Id).Distinct().ToList();
        var invoiceTemplateIds =
            result.Where(q => q.InvoiceTemplate != null).Select(q => q.InvoiceTemplate!.Id).Distinct().ToList();
        var freighterIds = result.Where(q => q.Freighter != null).Select(q => q.Freighter!.Id).Distinct().ToList();
        var transportReasonIds = result.Where(q => q.TransportReason != null).Select(q => q.TransportReason!.Id)
            .Distinct().ToList();
        var shipmentMediumIds =
            result.Where(q => q.ShipmentMedium != null).Select(q => q.ShipmentMedium!.Id).Distinct().ToList();
        var shipmentMethodIds =
            result.Where(q => q.ShipmentMethod != null).Select(q => q.ShipmentMethod!.Id).Distinct().ToList();
        // The ids of both agents are collected, since Agent2 is resolved from the same dictionary
        // further down.
        var agentIds = result.Where(q => q.Agent != null).Select(q => q.Agent!.Id)
            .Concat(result.Where(q => q.Agent2 != null).Select(q => q.Agent2!.Id)).Distinct().ToList();
        var projectIds = result.Where(q => q.Project != null).Select(q => q.Project!.Id).Distinct().ToList();
        var depositIds = result.Where(q => q.Deposit != null).Select(q => q.Deposit!.Id).Distinct().ToList();
        var deliveryConditionIds =
            result.Where(q => q.DeliveryCondition != null).Select(q => q.DeliveryCondition!.Id).Distinct().ToList();
        // Ids of the second delivery condition are appended to the same list so one dictionary
        // serves both fields. An id used by both fields appears twice, which Contains tolerates.
        deliveryConditionIds.AddRange(result.Where(q => q.DeliveryCondition2 != null)
            .Select(q => q.DeliveryCondition2!.Id).Distinct().ToList());
        var documentGroupIds = result.Where(q => q.DocumentGroup != null).Select(q => q.DocumentGroup!.Id).Distinct()
            .ToList();
        var priceKeyIds = result.Where(q => q.PriceKey != null).Select(q => q.PriceKey!.Id).Distinct().ToList();
        var paymentTypeIds =
            result.Where(q => q.PaymentType != null).Select(q => q.PaymentType!.Id).Distinct().ToList();
        var responsiblePersonIds =
            result.Where(q => q.Employee != null).Select(q => q.Employee!.Id).Distinct().ToList();

        // Each lookup becomes a dictionary from id to display object, and ToDictionaryAsync throws
        // if two rows share an id. Currency descriptions follow the user language: Italian reads
        // Bezeichnung3, English reads Bezeichnung2, and any other language reads Bezeichnung1.
        var currencies = await flx.Waehrungen.Where(q => currencyIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCodeDescription { Id = q.ID, Code = q.Kode, Description = language == UserLanguage.Italian ? q.Bezeichnung3 : language == UserLanguage.English ? q.Bezeichnung2 : q.Bezeichnung1 } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        // Invoice templates, like the other IdCode lookups below, carry only id and code, with no
        // description.
        var invoiceTemplates = await fly.FakturierSchablonen.Where(q => invoiceTemplateIds.Contains(q.ID))
            .Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        var freighters = await flx.Fraechter.Where(q => freighterIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        var transportReasons = await fly.VKTransportgruende.Where(q => transportReasonIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        var shipmentMediums = await flx.Versandmittel.Where(q => shipmentMediumIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        var shipmentMethods = await flx.Versandarten.Where(q => shipmentMethodIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        // One dictionary answers both Agent and Agent2. The description comes from the agent's
        // linked address.
        var agents = await flx.Vertreter.Where(q => agentIds.Contains(q.ID)).Select(q =>
                new
                {
                    q.ID,
                    data = new IdCodeDescription { Id = q.ID, Code = q.Kode, Description = q.Adressen.Bezeichnung }
                })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        // Projects are keyed by Prjid and coded by Prjkey instead of ID and Kode. The Prjid value
        // stored in Project.Id by the main projection is what the loop looks up.
        var projects = await fma.ViewProjekte.Where(q => projectIds.Contains(q.Prjid)).Select(q =>
                new { q.Prjid, data = new IdCode { Id = q.Prjid, Code = q.Prjkey } })
            .ToDictionaryAsync(q => q.Prjid, q => q.data, cancellationToken);
        var depots = await flx.Depots.Where(q => depositIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        // Loaded once for both DeliveryCondition and DeliveryCondition2 from the merged id list.
        var deliveryConditions = await flx.Lieferbedingungen.Where(q => deliveryConditionIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        var documentGroups = await fly.DokumenteGruppen.Where(q => documentGroupIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        var priceKeys = await flx.PreisSchluessel.Where(q => priceKeyIds.Contains(q.ID)).Select(q =>
                new { q.ID, data = new IdCode { Id = q.ID, Code = q.Kode } })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        // Payment types use the short description columns, chosen by language in the same order as
        // currencies.
        var paymentTypes = await flx.Zahlungsarten.Where(q => paymentTypeIds.Contains(q.ID)).Select(q =>
                new
                {
                    q.ID,
                    data = new IdCodeDescription { Id = q.ID, Code = q.Kode, Description = language == UserLanguage.Italian ? q.KurzBez3 : language == UserLanguage.English ? q.KurzBez2 : q.KurzBez1 }
                })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        // Employee descriptions are the first name, a space and the last name.
        var responsiblePersons = await flx.Mitarbeiter.Where(q => responsiblePersonIds.Contains(q.ID)).Select(q =>
                new
                {
                    q.ID,
                    data = new IdCodeDescription
                        { Id = q.ID, Code = q.Kode, Description = string.Format("{0} {1}", q.Vorname, q.Nachname) }
                })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        
        // Unlike the other lookups, document states are loaded for the whole company rather than
        // by collected ids. They are kept as a list and searched one by one per note. The
        // description comes from CommonHelper.GetLanguageDescription over the three language
        // columns.
        var documentStatesDb = await flx.DokumenteZustaende.Where(q => q.FirmaID == companyId)
            .Select(q => new DocumentstateDto()
            {
                Id = q.ID,
                Code = q.Kode,
                Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1,
                    q.Bezeichnung2, q.Bezeichnung3),
                State = q.Status,
            }).ToListAsync(cancellationToken);

        // Contacts use their Bezeichnung as the code and first plus last name as the description.
        var contactIds = result.Where(q => q.Contact != null).Select(q => q.Contact!.Id).Distinct().ToList();
        var contacts = await flx.Kontakte.Where(q => contactIds.Contains(q.ID)).Select(q =>
                new
                {
                    q.ID,
                    data = new IdCodeDescription
                        { Id = q.ID, Code = q.Bezeichnung, Description = string.Format("{0} {1}", q.Vorname, q.Nachname) }
                })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

        // Customer and invoice customer ids are merged before Distinct, so a customer appearing in
        // both roles is loaded once and one dictionary serves both fields.
        var customerIds = result.Where(q => q.Customer != null).Select(q => q.Customer!.Id).ToList()
            .Concat(result.Where(q => q.InvoiceCustomer != null).Select(q => q.InvoiceCustomer!.Id).ToList())
            .Distinct().ToList();

        // Country and currency codes fall back to an empty string when the related row is missing,
        // and are trimmed either way. Language is trimmed, or empty when blank. Email, phone and
        // fax text is turned into lists by the helper classes.
        var customers = await flx.Kunden.Where(q => customerIds.Contains(q.ID))
            .Select(q => new
            {
                q.ID,
                data = new DeliveryNoteCustomerDto()
                {
                    Id = q.ID,
                    Number = q.Nummer,
                    Description = q.Adressen.Bezeichnung,
                    Optional = q.Adressen.Zusatz,
                    Street = q.Adressen.Strasse,
                    StreetNumber = q.Adressen.Hausnummer,
                    PostalCode = q.Adressen.PLZ,
                    Town = q.Adressen.Ort,
                    Province = q.Adressen.Provinz,
                    Country = (q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode : "") !
                        .Trim(),
                    Currency = (q.Waehrungen != null ? q.Waehrungen.Kode : "")!.Trim(),
                    Language = (string.IsNullOrWhiteSpace(q.Adressen.KorrSprID)
                        ? ""
                        : q.Adressen.KorrSprID!.Trim()),
                    IsoVatNumber = new IsoVatnumber()
                    {
                        VatNumber = q.Adressen.MwStNr,
                        Isocode = q.Adressen.IsoNr
                    },
                    TaxNumber = q.Adressen.SteuerNr,
                    Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                    EmailPEC = q.Adressen.EMailPEC,
                    Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                    Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                    Url = q.Adressen.Url,
                }
            })
            .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

        // Starts empty so the TryGetValue in the loop works when no note has a shipping address.
        // This is the only lookup that skips its query for an empty id list; the others run with
        // an empty list.
        var shippingAddress = new Dictionary<string, DeliveryNoteShippingAddressDto>();
        var shippingAddressIds = result.Where(q => q.ShippingAddress != null).Select(q => q.ShippingAddress!.Id).Distinct().ToList();
        if (shippingAddressIds.Count > 0)
        {
            // Uses the same address mapping as customers, plus the Vorschlag flag as
            // DefaultShippingAddress, and no currency.
            shippingAddress = await flx.KundenZusatzAdressen.Where(q => shippingAddressIds.Contains(q.ID))
                .Select(q => new
                {
                    q.ID,
                    data = new DeliveryNoteShippingAddressDto()
                    {
                        Id = q.ID,
                        DefaultShippingAddress = q.Vorschlag,
                        Description = q.Adressen.Bezeichnung,
                        Optional = q.Adressen.Zusatz,
                        Street = q.Adressen.Strasse,
                        StreetNumber = q.Adressen.Hausnummer,
                        PostalCode = q.Adressen.PLZ,
                        Town = q.Adressen.Ort,
                        Province = q.Adressen.Provinz,
                        Country = (q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode : "")!.Trim(),
                        Language = (string.IsNullOrWhiteSpace(q.Adressen.KorrSprID)
                            ? ""
                            : q.Adressen.KorrSprID!.Trim()),
                        IsoVatNumber = new IsoVatnumber()
                        {
                            VatNumber = q.Adressen.MwStNr,
                            Isocode = q.Adressen.IsoNr
                        },
                        TaxNumber = q.Adressen.SteuerNr,
                        Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                        EmailPEC = q.Adressen.EMailPEC,
                        Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                        Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                        Url = q.Adressen.Url,
                    }
                })
                .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
        }

                // Note ids feed the movement request, and document ids feed the VAT and additional
                // field lookups. The document id list is not de-duplicated.
                var deliveryNoteIds = result.Select(q => q.Id).ToList();
                var deliveryNoteDocumentIds = result.Select(q => q.DocumentId).ToList();
                // All note ids go into one DeliveryNoteMovementQuery. The returned movements are
                // split per note by DeliveryNoteId in the loop.
                var deliveryNoteMovement = await mediator.Send(new DeliveryNoteMovementQuery
                {
                    DeliveryNoteIds = deliveryNoteIds
                }, cancellationToken);

                // Maps the user language to the suffix of the VAT description column, so English
                // selects Mwstbezeichnung2 and any unlisted language falls back to 1. Only these
                // fixed literals are interpolated into the SQL text.
                var sqlLanguage = language switch
                {
                    UserLanguage.German => "1",
                    UserLanguage.English => "2",
                    UserLanguage.Italian => "3",
                    _ => "1"
                };
                
                // Column aliases must match the property names of TaxSalesTemp, which SqlQueryRaw
                // maps by name. AmountVatIncluded is computed in SQL as base plus VAT.
                var sql = $@"select Vkmwsttabellen.Dokid as DocumentId, Vkmwsttabellen.Mwstid as Id, Mwstkodes.Mwstkode as Code, 
                                    Mwstkodes.Mwstbezeichnung{sqlLanguage} as Description, Mwstkodes.Mwstprozent as Percent, 
                                    Vkmwsttabellen.Mwsttabgrundlageow as Amount, Vkmwsttabellen.Mwsttabmwstbetragow as AmountVat, 
                                    Vkmwsttabellen.Mwsttabgrundlageow + Vkmwsttabellen.Mwsttabmwstbetragow as AmountVatIncluded 
                                    from Vkmwsttabellen
                                    inner join Mwstkodes on Vkmwsttabellen.Mwstid = Mwstkodes.Mwstid";

                // Every document id becomes a bound parameter. Each chunk from SplitStringList
                // (size 500) gets its own IN list, and the lists are joined with OR inside one
                // pair of parentheses.
                var sqlWhere = "";
                var sqlParameters = new List<object>();

                foreach (var documentIdsChunk in CommonHelper.SplitStringList(deliveryNoteDocumentIds, 500))
                {
                    var placeholders = new List<string>();
                    foreach (var documentId in documentIdsChunk)
                    {
                        // The doubled braces escape to literal braces, giving {0}, {1} and so on.
                        // Count is read before Add, so numbering is zero-based and continues
                        // across chunks.
                        placeholders.Add($"{{{sqlParameters.Count}}}");
                        sqlParameters.Add(documentId);
                    }

                    // Only the first chunk opens the parenthesis, and the closing one is appended
                    // once after the loop. With two chunks of two ids, the clause becomes
                    // (Vkmwsttabellen.Dokid in ({0},{1}) or Vkmwsttabellen.Dokid in ({2},{3})).
                    if (string.IsNullOrWhiteSpace(sqlWhere))
                        sqlWhere = $"(Vkmwsttabellen.Dokid in ({string.Join(",", placeholders)})";
                    else
                        sqlWhere += $" or Vkmwsttabellen.Dokid in ({string.Join(",", placeholders)})";
                }

                sqlWhere += ")";
                sql += $" where {sqlWhere}";

                // The {n} placeholders are turned into database parameters taken from
                // sqlParameters in order, so the document ids are not spliced into the SQL text.
                var taxSales = await flz.Database.SqlQueryRaw<TaxSalesTemp>(sql, sqlParameters.ToArray()).ToListAsync(cancellationToken);

                // Additional fields of type Sales are requested per chunk of document ids and
                // gathered into one list, then matched to notes by FkId in the loop.
                var additionalfields = new List<AdditionalFieldDto>();
                foreach (var ids in CommonHelper.SplitStringList(deliveryNoteDocumentIds, 500))
                {
                    // The fully qualified name selects the V1 AdditionalFieldQuery. Each call's
                    // results are appended in chunk order.
                    var resultAdditionalField = await mediator.Send(new CYNOVIK.MasterData.BL.Features.V1.AdditionalField.AdditionalFieldQuery()
                    {
                        FkIds = ids,
                        Type = AdditionalfieldType.Sales
                    }, cancellationToken);
                    additionalfields.AddRange(resultAdditionalField);
                }
                
                // Each stub is replaced only when its lookup found the id. Otherwise the object
                // holding just the id stays, so a missing row never turns these references into
                // null.
                foreach (var deliveryNote in result)
                {
                    if (deliveryNote.Currency != null)
                    {
                        if (currencies.TryGetValue(deliveryNote.Currency.Id, out var value))
                            deliveryNote.Currency = value;
                    }

                    if (deliveryNote.Customer != null)
                    {
                        if (customers.TryGetValue(deliveryNote.Customer.Id, out var customer))
                            deliveryNote.Customer = customer;
                    }

                    // The invoice customer reads the same dictionary, so when both roles hold the
                    // same id they end up sharing one DTO instance.
                    if (deliveryNote.InvoiceCustomer != null)
                    {
                        if (customers.TryGetValue(deliveryNote.InvoiceCustomer.Id, out var customerInvoice))
                            deliveryNote.InvoiceCustomer = customerInvoice;
                    }
                    
                    if (deliveryNote.ShippingAddress != null)
                    {
                        if (shippingAddress.TryGetValue(deliveryNote.ShippingAddress.Id, out var sAddress))
                            deliveryNote.ShippingAddress = sAddress;
                    }
                    
                    if (deliveryNote.Contact != null)
                    {
                        if (contacts.TryGetValue(deliveryNote.Contact.Id, out var contact))
                            deliveryNote.Contact = contact;
                    }

                    if (deliveryNote.Agent != null)
                    {
                        if (agents.TryGetValue(deliveryNote.Agent.Id, out var agent))
                            deliveryNote.Agent = agent;
                    }

                    if (deliveryNote.Agent2 != null)
                    {
                        // Agent2 reads the same dictionary as Agent, so equal ids give both fields
                        // the same instance.
                        if (agents.TryGetValue(deliveryNote.Agent2.Id, out var agent))
                            deliveryNote.Agent2 = agent;
                    }
                    
                    // Here a state absent from the company's list becomes null, whereas every
                    // other reference keeps its id-only stub.
                    if (deliveryNote.DocumentState != null)
                        deliveryNote.DocumentState =
                            documentStatesDb.FirstOrDefault(q => q.Id == deliveryNote.DocumentState.Id);
                    
                    if (deliveryNote.PaymentType != null)
                    {
                        if (paymentTypes.TryGetValue(deliveryNote.PaymentType.Id, out var paymentType))
                            deliveryNote.PaymentType = paymentType;    
                    }

                    if (deliveryNote.Employee != null)
                    {
                        if (responsiblePersons.TryGetValue(deliveryNote.Employee.Id, out var responsiblePerson))
                            deliveryNote.Employee = responsiblePerson;    
                    }
                
                    if (deliveryNote.InvoiceTemplate != null)
                    {
                        if (invoiceTemplates.TryGetValue(deliveryNote.InvoiceTemplate.Id, out var invoiceTemplate))
                            deliveryNote.InvoiceTemplate = invoiceTemplate;    
                    }

                    if (deliveryNote.Freighter != null)
                    {
                        if (freighters.TryGetValue(deliveryNote.Freighter.Id, out var freighter))
                            deliveryNote.Freighter = freighter;    
                    }
                    
                    if (deliveryNote.ShipmentMedium != null)
                    {
                        if (shipmentMediums.TryGetValue(deliveryNote.ShipmentMedium.Id, out var destination))
                            deliveryNote.ShipmentMedium = destination;    
                    }
                    
                    if (deliveryNote.ShipmentMethod != null)
                    {
                        if (shipmentMethods.TryGetValue(deliveryNote.ShipmentMethod.Id, out var destination))
                            deliveryNote.ShipmentMethod = destination;    
                    }
                    
                    if (deliveryNote.Project != null)
                    {
                        if (projects.TryGetValue(deliveryNote.Project.Id, out var project))
                            deliveryNote.Project = project;    
                    }
                    
                    if (deliveryNote.TransportReason != null)
                    {
                        if (transportReasons.TryGetValue(deliveryNote.TransportReason.Id, out var destination))
                            deliveryNote.TransportReason = destination;    
                    }
                    
                    if (deliveryNote.Deposit != null)
                    {
                        if (depots.TryGetValue(deliveryNote.Deposit.Id, out var destination))
                            deliveryNote.Deposit = destination;    
                    }
                    
                    if (deliveryNote.DeliveryCondition != null)
                    {
                        if (deliveryConditions.TryGetValue(deliveryNote.DeliveryCondition.Id, out var destination))
                            deliveryNote.DeliveryCondition = destination;    
                    }
                    
                    if (deliveryNote.DeliveryCondition2 != null)
                    {
                        if (deliveryConditions.TryGetValue(deliveryNote.DeliveryCondition2.Id, out var destination))
                            deliveryNote.DeliveryCondition2 = destination;    
                    }
                    
                    if (deliveryNote.DocumentGroup != null)
                    {
                        if (documentGroups.TryGetValue(deliveryNote.DocumentGroup.Id, out var destination))
                            deliveryNote.DocumentGroup = destination;    
                    }
                    
                    if (deliveryNote.PriceKey != null)
                    {
                        if (priceKeys.TryGetValue(deliveryNote.PriceKey.Id, out var destination))
                            deliveryNote.PriceKey = destination;    
                    }
                    
                    // Matches on DocumentId, because the additional fields were requested by
                    // document id, not by note id.
                    deliveryNote.Additionalfields = additionalfields?.Where(q => q.FkId == deliveryNote.DocumentId).ToList();
                    
                    // VAT rows are matched by DocumentId and reshaped into TaxSalesDto with a
                    // nested VatDto. A note without VAT rows gets an empty list.
                    deliveryNote.Taxes = taxSales.Where(q => q.DocumentId == deliveryNote.DocumentId).Select(q =>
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
                    
                    // Movements are matched on the note Id, not the document id. If the movement
                    // request returned null, Movements becomes null instead of the empty list set
                    // in the projection.
                    deliveryNote.Movements = deliveryNoteMovement?.Where(q => q.DeliveryNoteId == deliveryNote.Id).ToList();
                
                }
        
        return result;
    }
}
