/*
 * Answers an OrderQuery by loading the requested orders and filling in their positions and the
 * master data they reference, in the caller's language. The handler first reads the orders. It
 * then runs a fixed series of awaited lookups; each is a local function that reads the captured
 * orders list to collect the ids it needs. Finally it walks the orders once to attach positions,
 * extra position values from a named view, and the looked-up records. German requests read base
 * columns directly, other languages left-join description tables, and customers and shipping
 * addresses are resolved only for German. The order objects loaded first are changed in place and
 * returned.
 */
using Ardalis.GuardClauses;
using JalraRo.Common.Domain;
using JalraRo.Common.Extensions;
using JalraRo.Common.Repositories;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Features.Agent;
using CYNOVIK.MasterData.BL.Features.Currency;
using CYNOVIK.MasterData.BL.Features.Documentstate;
using CYNOVIK.MasterData.BL.Features.Employee;
using CYNOVIK.MasterData.BL.Features.ImportantInformation;
using CYNOVIK.MasterData.BL.Features.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.PaymentType;
using CYNOVIK.MasterData.BL.Features.TransactionType;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Order;

/// <summary>
/// MediatR handler for OrderQuery. The result holds one entry per requested id that has a row in
/// the order table; ids with no row are simply absent. Nothing is created or saved.
/// </summary>
public class OrderQueryHandler : IRequestHandler<OrderQuery, List<OrderDto>>
{
    /// <summary>
    /// Read-only master data context. Every EF Core query in the handler runs on it, except the
    /// named view query.
    /// </summary>
    private readonly MasterDataContextReadOnly _Context;
    /// <summary>
    /// Context that provides FillAllAsync, used only for the named position view that supplies the
    /// extra position values.
    /// </summary>
    private readonly ViewContext _ViewContext;
    /// <summary>
    /// Source of the current user. Only its CompanyId is read, and it scopes the name functions
    /// used in the customer and shipping address lookups.
    /// </summary>
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    /// <summary>
    /// The three dependencies are stored without any checks and are only used inside Handle.
    /// </summary>
    public OrderQueryHandler(MasterDataContextReadOnly context, ViewContext viewContext,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _ViewContext = viewContext;
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Call order matters here. The local lookup functions below read the captured orders, language
    /// and companyId variables, so they may only run after orders has been loaded, as done here.
    /// All awaits run one after another, because EF Core does not support parallel operations on a
    /// single context instance.
    /// </summary>
    public async Task<List<OrderDto>> Handle(OrderQuery request, CancellationToken cancellationToken)
    {
        // Read once per request and captured by GetCustomersAsync and GetShippingAddressesAsync
        // for their name functions.
        var companyId = _CurrentUserResolverService.GetCurrentUser().CompanyId;

        // The converted language decides, in every lookup, whether base columns are read directly
        // (German) or joined with a description table. It is also the switch that turns the
        // customer and shipping address lookups off.
        var language = UserLanguageConverter.GetUserLanguage(request.Language);
        // Loads only the orders whose Id is in request.Ids. This list is returned as is, so its
        // entries are OrderDto objects. Their nested references are read by Id below to build the
        // lookup keys.
        var orders = await _Context.Order.Where(q => request.Ids.Contains(q.Id))
            .ToListAsync(cancellationToken);

        // Document states come back as a list rather than a dictionary and are matched in the loop
        // with FirstOrDefault.
        var documentstates = await GetDocumentstatesAsync();
        // This and the next three lookups each return a dictionary keyed by record Id. Each is
        // built only from rows that have no end date and are referenced by at least one loaded
        // order.
        var currencyDictionary = await GetCurrenciesAsync();
        var agentDictionary = await GetAgentsAsync();
        var paymentTypeDictionary = await GetPaymentTypesAsync();
        // Holds employees keyed by Id; the loop uses it to replace each order's ResponsiblePerson.
        var responsiblePersonResult = await GetEmployeesAsync();
        // Null for any language other than German. In that case the loop keeps whatever Customer
        // the orders were loaded with.
        var customerResult = await GetCustomersAsync();
        // Null outside German as well, which leaves each order's loaded Shippingaddress untouched.
        var shippingaddressResult = await GetShippingAddressesAsync();
        // Only ids that actually matched an order are used from here on. For a request of A, B and
        // C where only A and C exist, positions and view rows are fetched for A and C alone.
        var orderIds = orders.Select(q => q.Id).ToList();
        // Loads every position of the loaded orders in one query and projects it straight into
        // OrderDetailDto, so EF Core tracks no entity. The measurement unit is filled only when
        // the request's Includes contains Measurementunit and the position has a unit. Otherwise
        // it stays null, even if a unit exists.
        var orderDetailDtos = await _Context.Orderdetails.Where(q => orderIds.Contains(q.OrderId))
            .Select(q => new OrderDetailDto
            {
                Id = q.Id,
                OrderId = q.OrderId,
                Pos = q.Pos,
                Artno = q.Artno,
                Mengenid = q.Mengenid,
                Quantity1 = q.Quantity1,
                Price = q.Price,
                Vk = q.Vk,
                Vkeh = q.Vkeh,
                Rekbetr = q.Rekbetr,
                Mwstsatz = q.Mwstsatz,
                Mwstbetr = q.Mwstbetr,
                Fkwert = q.Fkwert,
                Waehrid = q.Waehrid,
                Fremdsprachtext = q.Fremdsprachtext,
                Termindat = q.Termindat,
                Lastchange = q.Lastchange,
                Datum = q.Datum,
                Langtext = q.Langtext,
                Hauswaehr = q.Hauswaehr,
                Vpe = q.Vpe,
                Konditionsart = q.Konditionsart,
                Externalid = q.Externalid,
                Externalstring = q.Externalstring,
                Datumersatz = q.Datumersatz,
                Delindat_ = q.Delindat_,
                ImportDat = q.ImportDat,
                Arttxt = q.Arttxt,
                Fertigart = q.Fertigart,
                IstMuster = q.IstMuster,
                KannWeg = q.KannWeg,
                OpPos = q.OpPos,
                Waehrungsfaktor = q.Waehrungsfaktor,
                Valutadatum = q.Valutadatum,
                ExtBearbeiten = q.ExtBearbeiten,
                Bestnr_ = q.Bestnr_,
                Bestellt_ = q.Bestellt_,
                MitBestNr_ = q.MitBestNr_,
                ArtikelOld = q.ArtikelOld,
                Muster = q.Muster,
                SchAbstimmen = q.SchAbstimmen,
                DelindatOld = q.DelindatOld,
                Status = q.Status,
                Datumbis_ = q.Datumbis_,
                Fikwert = q.Fikwert,
                ImportID = q.ImportID,
                TermindatOld = q.TermindatOld,
                Aufpreis = q.Aufpreis,
                Bedarfsdatum = q.Bedarfsdatum,
                Gedruckt = q.Gedruckt,
                Geliefert = q.Geliefert,
                Kvpos = q.Kvpos,
                Maktxlangtext = q.Maktxlangtext,
                Rarrechnung = q.Rarrechnung,
                Luftfracht = q.Luftfracht,
                Abnehmer = q.Abnehmer,
                Fobpreis = q.Fobpreis,
                Gestrichen = q.Gestrichen,
                Lvpos = q.Lvpos,
                Maktxlangid = q.Maktxlangid,
                Muengpreis = q.Muengpreis,
                Datumbis = q.Datumbis,
                ArtikelbildUrl = q.ArtikelbildUrl,
                Chargenid = q.Chargenid,
                Datumstrtype = q.Datumstrtype,
                Dirtyid = q.Dirtyid,
                Faktormenge = q.Faktormenge,
                Forecast = q.Forecast,
                Langmaktx = q.Langmaktx,
                Lieferant = q.Lieferant,
                Mmelda = q.Mmelda,
                Preistitel = q.Preistitel,
                Preisvalid = q.Preisvalid,
                Rabattmenge = q.Rabattmenge,
                Userchange = q.Userchange,
                Valutadatumwaehrung = q.Valutadatumwaehrung,
                Zolltarifnr = q.Zolltarifnr,
                Originpreis = q.Originpreis,
                Waehrungsfaktumrechnung = q.Waehrungsfaktumrechnung,
                Ursprungsprpos = q.Ursprungsprpos,

                MateriallistWerksid = q.MateriallistWerksid,
                Dirtyid_ = q.Dirtyid_,
                DelindatWerksid = q.DelindatWerksid,
                FtextUbersetzungsid = q.FtextUbersetzungsid,
                Fremdartikelnr = q.Fremdartikelnr,
                Liefartikelnr = q.Liefartikelnr,
                Lmonat = q.Lmonat,
                Matrixwertecsv = q.Matrixwertecsv,
                Paketmitgliedergsstueckzahl = q.Paketmitgliedergsstueckzahl,
                Paketmitgliedkvrgswert = q.Paketmitgliedkvrgswert,
                Paketmitgliedmengfaktor = q.Paketmitgliedmengfaktor,
                Paketmitgliednetzpreismw = q.Paketmitgliednetzpreismw,
                Paketmitgliedstueckzahl = q.Paketmitgliedstueckzahl,
                Paketmitgliedwert = q.Paketmitgliedwert,
                Plandatumid = q.Plandatumid,
                Randnummer = q.Randnummer,
                Rucknahmematerial = q.Rucknahmematerial,
                RucknahmematerialWerksid = q.RucknahmematerialWerksid,
                Schulddatum = q.Schulddatum,
                Schuldmenge = q.Schuldmenge,
                Sortimentliste = q.Sortimentliste,
                Sperrmenge = q.Sperrmenge,
                Langtextlieferant = q.Langtextlieferant,
                Langtextmuster = q.Langtextmuster,
                Langtextformat = q.Langtextformat,
                Langtextformatassortment = q.Langtextformatassortment,
                Langtextformatmaterialnr = q.Langtextformatmaterialnr,
                Langtextformatmaterialname = q.Langtextformatmaterialname,
                Kalkdat = q.Kalkdat,
                Kalkstrategiewerk = q.Kalkstrategiewerk,
                Kalkstrategie = q.Kalkstrategie,
                Kalkprojektnr = q.Kalkprojektnr,
                Liefartikelgewicht = q.Liefartikelgewicht,
                Liefartikelgewichteinheit = q.Liefartikelgewichteinheit,
                Maktxkurz = q.Maktxkurz,
                Masseinheit = q.Masseinheit,
                Brutto = q.Brutto,
                Asn = q.Asn,
                Chargentext = q.Chargentext,
                ZusaetzlicheZwischensumme = q.ZusaetzlicheZwischensumme,
                PrUvz = q.PrUvz,
                AufwandVormaterialHk = q.AufwandVormaterialHk,
                AufwandFertigungHk = q.AufwandFertigungHk,
                InfoMarketingAbweichend = q.InfoMarketingAbweichend,
                ArtikelShopId = q.ArtikelShopId,
                Verpackung = q.Verpackung,
                Sach = q.Sach,
                PreisUmgerechnet = q.PreisUmgerechnet,
                Techdat = q.Techdat,
                Angebotreferenz = q.Angebotreferenz,
                ExtBeschreibung = q.ExtBeschreibung,
                PrgWertExt = q.PrgWertExt,
                UvpWertExt = q.UvpWertExt,
                EndwertExt = q.EndwertExt,
                KondartExt = q.KondartExt,
                BearbeitenExt = q.BearbeitenExt,
                ProzentWertExt = q.ProzentWertExt,
                WertMandantWaehrExt = q.WertMandantWaehrExt,
                EinzelkostenExt = q.EinzelkostenExt,
                GemeinkostenExt = q.GemeinkostenExt,
                LohnMatGemKostenGesExt = q.LohnMatGemKostenGesExt,
                SelbstkostenExt = q.SelbstkostenExt,
                PreisWportExt = q.PreisWportExt,
                RabattExt = q.RabattExt,
                WeitergebenExt = q.WeitergebenExt,
                AnzeigeartRabattExt = q.AnzeigeartRabattExt,
                EinkaufspreisExt = q.EinkaufspreisExt,
                SortZusatzExt = q.SortZusatzExt,
                PreisprozentUEKExt = q.PreisprozentUEKExt,
                Measurementunit = request.Includes.Contains("Measurementunit") && q.Measurementunit != null
                    ? new MeasurementUnitDto
                    {
                        Id = q.Measurementunit.Id,
                        Masseinheit = q.Measurementunit.Masseinheit,
                        Txt = q.Measurementunit.Txt,
                        FremdsprText = q.Measurementunit.FremdsprText,
                        UserChange = q.Measurementunit.UserChange,
                        LastChange = q.Measurementunit.LastChange,
                        Bezeichnung = q.Measurementunit.Bezeichnung,
                        Anzahldezimalstellen = q.Measurementunit.Anzahldezimalstellen,
                        Sortierung = q.Measurementunit.Sortierung,
                        Unknownmeasurementunit = q.Measurementunit.Unknownmeasurementunit,
                        Maxanzahldezstellen = q.Measurementunit.Maxanzahldezstellen,
                        OldDatabaseId = q.Measurementunit.OldDatabaseId
                    }
                    : null
            }).ToListAsync(cancellationToken);
        // Must run after orderIds is built. It fetches position values that the position query
        // does not read; the loop below looks them up by order id.
        var detailMatterDict = await GetDetailMattersAsync(orderIds);

        // A single pass over the orders attaches all lookups. Each order's nested references are
        // replaced in place, never copied into new orders.
        foreach (var order in orders)
        {
            // Each order scans the full position list, so positions end up grouped by OrderId. An
            // order with no positions gets an empty list, not null.
            order.Orderdetails = orderDetailDtos
                                  .Where(q => q.OrderId == order.Id)
                                  .ToList();


            // Only orders that were loaded with a document state reference are touched; a null
            // reference stays null.
            if (order.Documentstate != null)
            {
                // If no loaded state matches, FirstOrDefault yields null and the reference is
                // cleared rather than kept. This happens, for example, when the order's state id
                // is blank, because GetDocumentstatesAsync drops whitespace ids before querying.
                // The other references below behave the other way and keep their loaded object on
                // a miss.
                order.Documentstate = documentstates.FirstOrDefault(q => q.Id == order.Documentstate.Id);
            }

            // Orders with no entry in the view result keep only the values set by the position
            // query.
            if (detailMatterDict.TryGetValue(order.Id, out var them))
            {
                // Each view row belongs to one position. Its Id is matched only against the
                // positions already attached to this order.
                foreach (var item in them)
                {
                    var orderdetail = order.Orderdetails.FirstOrDefault(q => q.Id == item.Id);
                    // A view row whose position is not among this order's positions is skipped
                    // instead of failing.
                    if (orderdetail == null) continue;
                    // Copies every value the view supplies onto the matching position, overwriting
                    // whatever the position DTO held for these properties. A new view column needs
                    // its own assignment here to reach the result.
                    orderdetail.Verschleissmaterial = item.Verschleissmaterial;
                    orderdetail.VerschleissmaterialWerksid = item.VerschleissmaterialWerksid;
                    orderdetail.VersmaterialVorhanden = item.VersmaterialVorhanden;
                    orderdetail.VersmaterialVorhandenWerksid = item.VersmaterialVorhandenWerksid;
                    orderdetail.Erlaeuterung = item.Erlaeuterung;
                    orderdetail.EcKartonstatus = item.EcKartonstatus;
                    orderdetail.Laenge = item.Laenge;
                    orderdetail.Breite = item.Breite;
                    orderdetail.Hoehe = item.Hoehe;
                    orderdetail.Volumen = item.Volumen;
                    orderdetail.Gesamtvolumen = item.Gesamtvolumen;
                    orderdetail.Nettogewicht = item.Nettogewicht;
                    orderdetail.Bruttogewicht = item.Bruttogewicht;
                    orderdetail.Gesamtnettogewicht = item.Gesamtnettogewicht;
                    orderdetail.Gesamtbruttogewicht = item.Gesamtbruttogewicht;
                    orderdetail.PackstoffeGewicht = item.PackstoffeGewicht;
                    orderdetail.KennzInventurFehlerBearbeiten = item.KennzInventurFehlerBearbeiten;
                    orderdetail.DelindatRev = item.DelindatRev;
                    orderdetail.DelindatrevUser = item.DelindatrevUser;
                    orderdetail.IstVersmaterialAutomatischErmittelt = item.IstVersmaterialAutomatischErmittelt;
                    orderdetail.KvmEigHerstellung = item.KvmEigHerstellung;
                    orderdetail.KvmFremdbezug = item.KvmFremdbezug;
                    orderdetail.Lohnkosten = item.Lohnkosten;
                    orderdetail.Fertigungsmaterial = item.Fertigungsmaterial;
                    orderdetail.Materialgemeinkosten = item.Materialgemeinkosten;
                    orderdetail.Fertigungsgemeinkosten = item.Fertigungsgemeinkosten;
                    orderdetail.Sondereinzelkosten = item.Sondereinzelkosten;
                    orderdetail.Vertriebsgemeinkosten = item.Vertriebsgemeinkosten;
                    orderdetail.Definitionszeitpunkt = item.Definitionszeitpunkt;
                    orderdetail.BruttogewichtOld = item.BruttogewichtOld;
                    orderdetail.GesamtbruttogewichtOld = item.GesamtbruttogewichtOld;
                    orderdetail.HoeheOld = item.HoeheOld;
                    orderdetail.LaengeOld = item.LaengeOld;
                    orderdetail.VolumenOld = item.VolumenOld;
                    orderdetail.GesamtvolumenOld = item.GesamtvolumenOld;
                    orderdetail.NettogewichtOld = item.NettogewichtOld;
                    orderdetail.GesamtnettogewichtOld = item.GesamtnettogewichtOld;
                    orderdetail.BreiteOld = item.BreiteOld;
                    orderdetail.PackstoffeGewichtOld = item.PackstoffeGewichtOld;
                    orderdetail.MachbarkeitAusDivisionenBestaetigt = item.MachbarkeitAusDivisionenBestaetigt;
                }
            }

            // Guards against a null dictionary, as the lookup's return type allows. A currency id
            // that is not found, for example because its Gueltigbis is set, leaves the order's
            // loaded Currency object in place.
            if (currencyDictionary != null && order.Currency != null &&
                currencyDictionary.TryGetValue(order.Currency.Id, out var currency))
            {
                order.Currency = currency;
            }

            // Same replace-or-keep rule. An agent whose Valuntil is set is missing from the
            // dictionary, so the order keeps the agent object it was loaded with.
            if (agentDictionary != null && order.Agent != null && agentDictionary.TryGetValue(order.Agent.Id, out var agent))
            {
                order.Agent = agent;
            }

            // Payment types follow the same rule. The dictionary was built without a custom
            // comparer, so ids must match with default ordinal string equality, including case.
            if (paymentTypeDictionary != null && order.PaymentType != null &&
                paymentTypeDictionary.TryGetValue(order.PaymentType.Id, out var paymentType))
            {
                order.PaymentType = paymentType;
            }

            // Employee lookup by the order's ResponsiblePerson id; an employee that is ended or
            // missing leaves the loaded object unchanged.
            if (responsiblePersonResult != null && order.ResponsiblePerson != null &&
                responsiblePersonResult.TryGetValue(order.ResponsiblePerson.Id, out var responsiblePerson))
            {
                order.ResponsiblePerson = responsiblePerson;
            }

            // For non-German requests customerResult is null, so this branch is skipped. The
            // order's Customer then stays as loaded, without the company-specific account number.
            if (customerResult != null && order.Customer != null &&
                customerResult.TryGetValue(order.Customer.Id, out var customer))
            {
                order.Customer = customer;
            }

            // For non-German requests shippingaddressResult is null, so the loaded address stays,
            // without the company-specific name function values.
            if (shippingaddressResult != null && order.Shippingaddress != null &&
                shippingaddressResult.TryGetValue(order.Shippingaddress.Id, out var shippingaddress))
            {
                order.Shippingaddress = shippingaddress;
            }
        }

        // Returns the same order objects read at the start, now carrying positions and resolved
        // references. The functions that follow are local declarations and run only when called
        // above.
        return orders;

        // Local function that captures cancellationToken. It is called with the ids of the loaded
        // orders, not with the requested ids.
        async Task<Dictionary<string, Lib.Core.BL.EntityFrameworkCore.Dtos.PaginationResult<string, DetailMatterDto>>>
            GetDetailMattersAsync(List<string> orderIds)
        {
            // Queries the named view with a single IN filter on BELEG over all order ids. It asks
            // for page 0 with a page size equal to the number of orders, so three orders give page
            // 0, size 3.
            var result = await _ViewContext.FillAllAsync("BelegPosition-Versmat-Query",
                new QueryParameterBase
                {
                    Parameter = [new Lib.Core.BL.EntityFrameworkCore.Dtos.ViewQuery.QueryParameter
                                {
                                    Name = "BELEG",
                                    Operator = Lib.Core.BL.EntityFrameworkCore.Dtos.ViewQuery.QueryValueOperator.In,
                                    Values = orderIds
                                }]
                },
                new PageRequest
                {
                    Page = 0, PageSize = orderIds.Count
                }, cancellationToken);
            
            // Handle reads the returned dictionary by order id and enumerates each value as a
            // sequence of DetailMatterDto rows.
            return result;
        }

        // Returns a plain list. The caller matches states by Id with FirstOrDefault, so if two
        // rows shared an Id, the first one would win.
        async Task<List<DocumentstateDto>> GetDocumentstatesAsync()
        {
            // The null-conditional read allows orders with no state. Null, empty and whitespace
            // ids are dropped before the query, so orders with such ids get no state back and are
            // cleared in the loop.
            var documentstateIds = orders.Select(q => q.Documentstate?.Id).Where(q => !string.IsNullOrWhiteSpace(q))
                                         .ToList();
            // German reads the base document state table only; every other language goes through
            // the description table.
            if (language == UserLanguage.German)
            {
                // Projects the base columns directly, with no translation fallback involved.
                var result = await _Context.Documentstate.Where(q => documentstateIds.Contains(q.Id)).Select(q =>
                        new DocumentstateDto
                        {
                            Id = q.Id,
                            Description = q.Description,
                            Htmltext = q.Htmltext,
                            LastChange = q.LastChange,
                            UserChange = q.UserChange,
                            Beschreibung = q.Beschreibung,
                            Symbol = q.Symbol,
                            OldDatabaseId = q.OldDatabaseId,
                            Financeactive = q.Financeactive,
                            HtmlId = q.HtmlId,
                            Readonly = q.Readonly,
                            Schedulerequired = q.Schedulerequired,
                            StateChgLogging = q.StateChgLogging,
                            Saleconfirmation = q.Saleconfirmation,
                            ColorBrush = q.ColorBrushcolorBrush()
                        })
                    .ToListAsync(cancellationToken);

                return result.ToList();
            }
            else
            {
                // Left-joins translations with LanguageLeftJoin and narrows them with
                // WhereLanguage, so states without a translation still appear with d null. Each
                // field has its own fallback. Description takes the translation whenever a
                // translation row exists, turning a null into an empty string. Htmltext falls back
                // to the base text when the translation is null, empty or whitespace. Beschreibung
                // falls back only on null. So a translation with Description null and Htmltext of
                // two spaces yields an empty Description and the base Htmltext.
                var result = await _Context.Documentstate.Where(q => documentstateIds.Contains(q.Id))
                                           .LanguageLeftJoin(_Context.DocumentstateDescription, c => c.Id,
                                               d => d.DocumentstateId, (c, d) => new { c, d })
                                           .WhereLanguage(language)
                                           .Select(q => new DocumentstateDto
                                           {
                                               Id = q.c.Id,
                                               Description = q.d != null
                                                   ? q.d.Description ?? string.Empty
                                                   : q.c.Description,
                                               Htmltext = q.d != null && !string.IsNullOrWhiteSpace(q.d.Htmltext)
                                                   ? q.d.Htmltext
                                                   : q.c.Htmltext,
                                               LastChange = q.c.LastChange,
                                               UserChange = q.c.UserChange,
                                               Beschreibung = q.d != null && q.d.Beschreibung != null
                                                   ? q.d.Beschreibung
                                                   : q.c.Beschreibung,
                                               Symbol = q.c.Symbol,
                                               OldDatabaseId = q.c.OldDatabaseId,
                                               Financeactive = q.c.Financeactive,
                                               HtmlId = q.c.HtmlId,
                                               Readonly = q.c.Readonly,
                                               Schedulerequired = q.c.Schedulerequired,
                                               StateChgLogging = q.c.StateChgLogging,
                                               Saleconfirmation = q.c.Saleconfirmation,
                                               ColorBrush = q.c.ColorBrushcolorBrush()
                                           }).ToListAsync(cancellationToken);

                return result.ToList();
            }
        }

        // The return type is nullable, but both branches build a dictionary with
        // ToDictionaryAsync, which throws if two rows share an Id.
        async Task<Dictionary<string, CurrencyDto>?> GetCurrenciesAsync()
        {
            // A deferred sequence over the captured orders; it is enumerated when EF Core builds
            // the query below, not at this point.
            var currencyIds = orders.Where(q => q.Currency != null).Select(q => q.Currency.Id);

            if (language == UserLanguage.German)
            {
                // Returns only currencies whose Gueltigbis is null. An order whose currency has an
                // end date therefore keeps its original Currency object in Handle.
                return await _Context.Currency.Where(q => q.Gueltigbis == null && currencyIds.Contains(q.Id))
                                     .Select(q => new CurrencyDto
                                     {
                                         Id = q.Id,
                                         Isocode = q.Isocode,
                                         Symbol = q.Symbol,
                                         Rate = q.Rate,
                                         Decimalcountcurrency = q.Decimalcountcurrency,
                                         Decimalcountsingleprice = q.Decimalcountsingleprice,
                                         Decimalcounttotalprice = q.Decimalcounttotalprice,
                                         Description = q.Description,
                                         ShortDescription = q.ShortDescription
                                     }
                                     ).ToDictionaryAsync(q => q.Id, q => q, cancellationToken);
            }
            else
            {
                // In other languages, Symbol, Description and ShortDescription come from the
                // translation whenever one exists, even if its value is null. Isocode, Rate and
                // the decimal counts always come from the base row. The join must leave at most
                // one row per currency after WhereLanguage, or ToDictionaryAsync throws on the
                // duplicate Id.
                return await _Context.Currency.Where(q => q.Gueltigbis == null && currencyIds.Contains(q.Id))
                                     .LanguageLeftJoin(_Context.CurrencyDescription, c => c.Id, d => d.CurrencyId,
                                         (c, d) => new { c, d })
                                     .WhereLanguage(language)
                                     .Select(q => new CurrencyDto
                                     {
                                         Id = q.c.Id,
                                         Isocode = q.c.Isocode,
                                         Symbol = q.d == null ? q.c.Symbol : q.d.Symbol,
                                         Rate = q.c.Rate,
                                         Decimalcountcurrency = q.c.Decimalcountcurrency,
                                         Decimalcountsingleprice = q.c.Decimalcountsingleprice,
                                         Decimalcounttotalprice = q.c.Decimalcounttotalprice,
                                         Description = q.d == null ? q.c.Description : q.d.Description,
                                         ShortDescription = q.d == null ? q.c.ShortDescription : q.d.ShortDescription
                                     }
                                     ).ToDictionaryAsync(q => q.Id, q => q, cancellationToken);
            }
        }

        // Follows the currency pattern, but filters on Valuntil being null instead of Gueltigbis.
        async Task<Dictionary<string, AgentDto>?> GetAgentsAsync()
        {
            // Deferred like the currency ids; orders with no agent contribute nothing.
            var agentIds = orders.Where(q => q.Agent != null).Select(q => q.Agent.Id);

            if (language == UserLanguage.German)
            {
                // German reads agent columns straight from the base row.
                return await _Context.Agent.Where(q => q.Valuntil == null && agentIds.Contains(q.Id))
                                     .Select(q => new AgentDto
                                     {
                                         Id = q.Id,
                                         Inhaber = q.Inhaber,
                                         Inhaberd = q.Inhaberd,
                                         Firmname = q.Firmname,
                                         Firmnamed = q.Firmnamed,
                                         Zusatz = q.Zusatz,
                                         Zusatzd = q.Zusatzd,
                                         Zusatz1 = q.Zusatz1,
                                         Zusatz1d = q.Zusatz1d,
                                         Stadt = q.Stadt,
                                         PostFach = q.PostFach,
                                         PostfachPostleitzahl = q.PostfachPostleitzahl,
                                         PostfachOrt = q.PostfachOrt,
                                         Email = q.Email,
                                         Userchange = q.Userchange,
                                         Lastchanged = q.Lastchanged,
                                         Alttextliefaktiv = q.Alttextliefaktiv
                                     }).ToDictionaryAsync(q => q.Id, q => q, cancellationToken);
            }
            else
            {
                // Only Zusatz, Zusatz1, Stadt and PostfachPostleitzahl can come from the
                // translation, and only when its value is not null, empty or whitespace. The
                // d-suffixed fields, firm names, Email and the change data always come from the
                // base row. For example, a translation with a blank Stadt and a filled Zusatz
                // gives the translated Zusatz and the base Stadt.
                return await _Context.Agent.Where(q => q.Valuntil == null && agentIds.Contains(q.Id))
                                     .LanguageLeftJoin(_Context.AgentDescription, c => c.Id, d => d.AgentId,
                                         (c, d) => new { c, d })
                                     .WhereLanguage(language)
                                     .Select(q => new AgentDto
                                     {
                                         Id = q.c.Id,
                                         Inhaber = q.c.Inhaber,
                                         Inhaberd = q.c.Inhaberd,
                                         Firmname = q.c.Firmname,
                                         Firmnamed = q.c.Firmnamed,
                                         Zusatz = q.d != null && !string.IsNullOrWhiteSpace(q.d.Zusatz)
                                             ? q.d.Zusatz
                                             : q.c.Zusatz,
                                         Zusatzd = q.c.Zusatzd,
                                         Zusatz1 = q.d != null && !string.IsNullOrWhiteSpace(q.d.Zusatz1)
                                             ? q.d.Zusatz1
                                             : q.c.Zusatz1,
                                         Zusatz1d = q.c.Zusatz1d,
                                         Stadt = q.d != null && !string.IsNullOrWhiteSpace(q.d.Stadt)
                                             ? q.d.Stadt
                                             : q.c.Stadt,
                                         PostFach = q.c.PostFach,
                                         PostfachPostleitzahl = q.d != null && !string.IsNullOrWhiteSpace(q.d.PostfachPostleitzahl)
                                             ? q.d.PostfachPostleitzahl
                                             : q.c.PostfachPostleitzahl,
                                         PostfachOrt = q.c.PostfachOrt,
                                         Email = q.c.Email,
                                         Userchange = q.c.Userchange,
                                         Lastchanged = q.c.Lastchanged,
                                         Alttextliefaktiv = q.c.Alttextliefaktiv
                                     }).ToDictionaryAsync(q => q.Id, q => q, cancellationToken);
            }
        }

        // Payment types valid now (Valuntil null) and referenced by a loaded order, keyed by Id.
        async Task<Dictionary<string, PaymentTypeDto>?> GetPaymentTypesAsync()
        {
            // Deferred sequence of payment type ids from orders that have one.
            var paymentTypeIds = orders.Where(q => q.PaymentType != null).Select(q => q.PaymentType.Id);
            if (language == UserLanguage.German)
            {
                // German returns the base description and settlement values unchanged.
                return await _Context.PaymentType.Where(q => q.Valuntil == null && paymentTypeIds.Contains(q.Id))
                                     .Select(q => new PaymentTypeDto
                                     {
                                         Id = q.Id,
                                         Debitcreditup = q.Debitcreditup,
                                         SettlementDays1 = q.SettlementDays1,
                                         SettlementDays2 = q.SettlementDays2,
                                         Value1 = q.Value1,
                                         PaymentdateMethodTypeId = q.PaymentdateMethodTypeId,
                                         Description = q.Description,
                                     }
                                     ).ToDictionaryAsync(q => q.Id, q => q, cancellationToken);
            }
            else
            {
                // Only Description is translated. It is taken from the translation row whenever
                // one exists, even if null, while the settlement days, Value1 and the method type
                // id stay from the base row.
                return await _Context.PaymentType.Where(q => q.Valuntil == null && paymentTypeIds.Contains(q.Id))
                                     .LanguageLeftJoin(_Context.PaymentTypeDescription, c => c.Id, d => d.PaymentTypeId, (c, d) => new { c, d })
                                     .WhereLanguage(language)
                                     .Select(q => new PaymentTypeDto
                                     {
                                         Id = q.c.Id,
                                         Debitcreditup = q.c.Debitcreditup,
                                         SettlementDays1 = q.c.SettlementDays1,
                                         SettlementDays2 = q.c.SettlementDays2,
                                         Value1 = q.c.Value1,
                                         PaymentdateMethodTypeId = q.c.PaymentdateMethodTypeId,
                                         Description = q.d != null ? q.d.Description : q.c.Description,
                                     }
                                     ).ToDictionaryAsync(q => q.Id, q => q, cancellationToken);
            }
        }

        // Employees valid now (Valuntil null) and referenced as a ResponsiblePerson, keyed by Id.
        async Task<Dictionary<string, EmployeeDto>?> GetEmployeesAsync()
        {
            // Deferred sequence of employee ids from orders that have a responsible person.
            var responsiblePersonIds = orders.Where(q => q.ResponsiblePerson != null).Select(q => q.ResponsiblePerson.Id);
            if (language == UserLanguage.German)
            {
                // German copies every employee field from the base row.
                return await _Context.Employee
                                     .Where(q => q.Valuntil == null && responsiblePersonIds.Contains(q.Id)).Select(
                                         q => new EmployeeDto
                                         {
                                             Id = q.Id,
                                             Miscpersonnel = q.Miscpersonnel,
                                             Employee1 = q.Employee1,
                                             EmployeeD = q.EmployeeD,
                                             Functiond = q.Functiond,
                                             Adressid = q.Adressid,
                                             Eu = q.Eu,
                                             Noneu = q.Noneu,
                                             ProcessApplicId = q.ProcessApplicId,
                                             OldDatabaseId = q.OldDatabaseId
                                         }).ToDictionaryAsync(q => q.Id, q => q, cancellationToken);
            }
            else
            {
                // Only Employee1 is taken from the translation, whenever a translation row exists;
                // every other field comes from the base row.
                return await _Context.Employee
                                     .Where(q => q.Valuntil == null && responsiblePersonIds.Contains(q.Id))
                                     .LanguageLeftJoin(_Context.EmployeeDescription, c => c.Id, d => d.EmployeeId,
                                         (c, d) => new { c, d })
                                     .WhereLanguage(language)
                                     .Select(q => new EmployeeDto
                                     {
                                         Id = q.c.Id,
                                         Miscpersonnel = q.c.Miscpersonnel,
                                         Employee1 = q.d != null ? q.d.Employee1 : q.c.Employee1,
                                         EmployeeD = q.c.EmployeeD,
                                         Functiond = q.c.Functiond,
                                         Adressid = q.c.Adressid,
                                         Eu = q.c.Eu,
                                         Noneu = q.c.Noneu,
                                         ProcessApplicId = q.c.ProcessApplicId,
                                         OldDatabaseId = q.c.OldDatabaseId
                                     }).ToDictionaryAsync(q => q.Id, q => q, cancellationToken);
            }
        }

        // Resolves customers only for German; every other language gets null, which Handle treats
        // as nothing to replace.
        async Task<Dictionary<string, OrderCustomerDto>?> GetCustomersAsync()
        {
            // Deferred sequence of customer ids from orders that have a customer.
            var customerIds = orders.Where(q => q.Customer != null).Select(q => q.Customer.Id);

            if (language == UserLanguage.German)
            {
                // For each valid customer, the second from clause over GetName3(companyId, c.Id)
                // with DefaultIfEmpty keeps customers for which the function returns no row, with
                // n null. If the function returned several rows for one customer, the same Id
                // would appear twice and ToDictionaryAsync would throw.
                return await (from c in _Context.OrderCustomer
                              where c.Valuntil == null && customerIds.Contains(c.Id)
                              from n in _Context.GetName3(companyId, c.Id).DefaultIfEmpty()
                              select new OrderCustomerDto
                              {
                                  // Only Opposingaccountnumber is overridden. It uses the
                                  // company-specific value when that is not null, empty or
                                  // whitespace, so a blank OpposingaccountnumberN leaves the
                                  // customer's own number. All other fields come straight from the
                                  // customer row.
                                  Id = c.Id,
                                  LastChange = c.LastChange,
                                  UserChange = c.UserChange,
                                  InternalCompanyNumber = c.InternalCompanyNumber,
                                  WeActive = c.WeActive,
                                  WeEu = c.WeEu,
                                  VkActive = c.VkActive,
                                  VkEu = c.VkEu,
                                  Company = c.Company,
                                  Unknowncustomer = c.Unknowncustomer,
                                  IsQualified = c.IsQualified,
                                  RevisiondateQualifier = c.RevisiondateQualifier,
                                  RevisiondateAccounting = c.RevisiondateAccounting,
                                  EditButton = c.EditButton,
                                  ArchiveDays = c.ArchiveDays,
                                  AvailableFunctions = c.AvailableFunctions,
                                  Opposingaccountnumber = n != null && !string.IsNullOrWhiteSpace(n.OpposingaccountnumberN)
                                      ? n.OpposingaccountnumberN
                                      : c.Opposingaccountnumber,
                                  Materialdeliverfromeu = c.Materialdeliverfromeu,
                                  Assortmentlist = c.Assortmentlist,
                                  Carryohtariffcalc = c.Carryohtariffcalc,
                                  Decimalcount = c.Decimalcount,
                                  Defaultcstrategywerk = c.Defaultcstrategywerk,
                                  Discountmarking = c.Discountmarking,
                                  DisplayEmailinCondocbuilder = c.DisplayEmailinCondocbuilder,
                                  Exportartikelimpexp = c.Exportartikelimpexp,
                                  Exporttariffcalc = c.Exporttariffcalc,
                                  Forecast = c.Forecast,
                                  Incoterms = c.Incoterms,
                                  Influenceinflationdevelopment = c.Influenceinflationdevelopment,
                                  Numberdecimaldigits = c.Numberdecimaldigits,
                                  Pricedigits = c.Pricedigits,
                                  Prmarketingapprove = c.Prmarketingapprove,
                                  Prmarketingmaintain = c.Prmarketingmaintain,
                                  Seperatecondocmethodecb = c.Seperatecondocmethodecb,
                                  Supplierfirstsaleseu = c.Supplierfirstsaleseu,
                                  Supplieruidownexclusive = c.Supplieruidownexclusive,
                                  Transferprice = c.Transferprice,
                                  Workequipdefault = c.Workequipdefault,
                                  WorkflowEnabled = c.WorkflowEnabled,
                                  Workprepdefault = c.Workprepdefault,
                                  Quantitycalcrules = c.Quantitycalcrules,
                                  AvailableFunctionsAs = c.AvailableFunctionsAs,
                                  CstrategyWpoolmat = c.CstrategyWpoolmat,
                                  RolestatusPurchase = c.RolestatusPurchase,
                                  InhaberId = c.InhaberId,
                                  Name = c.Name,
                                  OldDatabaseId = c.OldDatabaseId,
                                  RsStandarddelext = c.RsStandarddelext,
                                  RsRetoureversand = c.RsRetoureversand,
                                  RsPaymentterm = c.RsPaymentterm,
                                  MinimumorderNo = c.MinimumorderNo,
                                  MinimumorderNoMd = c.MinimumorderNoMd,
                                  PaketIdSimultannachf = c.PaketIdSimultannachf,
                                  SupplieruidownToEu = c.SupplieruidownToEu,
                                  ReadonlyProperty = c.ReadonlyProperty
                              }).ToDictionaryAsync(q => q.Id, q => q);
            }
            else
            {
                // Non-German requests skip the query entirely and return null instead of an empty
                // dictionary.
                return null;
            }
        }

        // Resolves shipping addresses only for German, with the same null result for other
        // languages as the customer lookup.
        async Task<Dictionary<string, OrderShippingAddressDto>?> GetShippingAddressesAsync()
        {
            // Deferred sequence of shipping address ids from orders that have one.
            var shippingaddressIds = orders.Where(q => q.Shippingaddress != null).Select(q => q.Shippingaddress.Id);

            if (language == UserLanguage.German)
            {
                // Same shape as the customer lookup, using GetName6 with the caller's company id.
                // Each address must map to at most one function row to keep Ids unique in the
                // dictionary.
                return await (from c in _Context.OrderShippingaddress
                              where c.Valuntil == null && shippingaddressIds.Contains(c.Id)
                              from n in _Context.GetName6(companyId, c.Id).DefaultIfEmpty()
                              select new OrderShippingAddressDto
                              {
                                  // Strasse, PostleitzahlOrt, Postcode5, Postcodecity, Notice,
                                  // Email and Memo take the function's value when it is not null,
                                  // empty or whitespace. Their d-suffixed counterparts, LandId,
                                  // Landd, the telephone and fax fields and the post office fields
                                  // always come from the address row.
                                  Id = c.Id,
                                  Companyd = c.Companyd,
                                  Firstnamed = c.Firstnamed,
                                  Lastnamed = c.Lastnamed,
                                  Zusatzd = c.Zusatzd,
                                  Strasse = n != null && !string.IsNullOrWhiteSpace(n.StrasseN)
                                      ? n.StrasseN
                                      : c.Strasse,
                                  Strassed = c.Strassed,
                                  PostleitzahlOrt = n != null && !string.IsNullOrWhiteSpace(n.PostleitzahlOrtN)
                                      ? n.PostleitzahlOrtN
                                      : c.PostleitzahlOrt,
                                  PostleitzahlOrtd = c.PostleitzahlOrtd,
                                  Postcode5 = n != null && !string.IsNullOrWhiteSpace(n.Postcode5N)
                                      ? n.Postcode5N
                                      : c.Postcode5,
                                  Postcode5d = c.Postcode5d,
                                  Postcodecity = n != null && !string.IsNullOrWhiteSpace(n.PostcodecityN)
                                      ? n.PostcodecityN
                                      : c.Postcodecity,
                                  Postcodecityd = c.Postcodecityd,
                                  LandId = c.LandId,
                                  Landd = c.Landd,
                                  Notice = n != null && !string.IsNullOrWhiteSpace(n.NoticeN)
                                      ? n.NoticeN
                                      : c.Notice,
                                  Noticed = c.Noticed,
                                  TelefonNr = c.TelefonNr,
                                  TelefonNrd = c.TelefonNrd,
                                  TelefaxNr = c.TelefaxNr,
                                  TelefaxNrd = c.TelefaxNrd,
                                  Email = n != null && !string.IsNullOrWhiteSpace(n.EmailN)
                                      ? n.EmailN
                                      : c.Email,
                                  Emaild = c.Emaild,
                                  Userchange = c.Userchange,
                                  Lastchanged = c.Lastchanged,
                                  Memo = n != null && !string.IsNullOrWhiteSpace(n.MemoN)
                                      ? n.MemoN
                                      : c.Memo,
                                  Memod = c.Memod,
                                  Alternateparcelmethod = c.Alternateparcelmethod,
                                  Nonpostofficebox = c.Nonpostofficebox,
                                  Poboxfirst = c.Poboxfirst,
                                  Postofficebox = c.Postofficebox,
                                  Postofficepostcode = c.Postofficepostcode,
                                  Postofficepostcoded = c.Postofficepostcoded,
                                  Postofficezip = c.Postofficezip,
                                  Processapplicid = c.Processapplicid,
                                  Province1 = c.Province1,
                                  Tradshipadress = c.Tradshipadress
                              }).ToDictionaryAsync(q => q.Id, q => q);
            }
            else
            {
                // Non-German requests get null, and the orders keep their loaded Shippingaddress.
                return null;
            }
        }
    }
}
