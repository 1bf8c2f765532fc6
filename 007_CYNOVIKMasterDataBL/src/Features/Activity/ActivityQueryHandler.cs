/*
 * Loads the current user's company's non-template activities and returns them as ActivityDto rows.
 * Optional filters and paging are applied before a single projected database query. When that
 * query returns rows, a fixed set of batched lookups runs: zone and area classifications,
 * maintenance types, ticket articles, internal purchase order movements and measurement units.
 * Each lookup uses id lists collected from the first result. A final in-memory loop then merges
 * these lookups into each row and normalizes codes and text, so the lookups can only run after the
 * main query has materialized.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features.V0.Activity;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.Activity
{
    /// <summary>
    /// MediatR handler for ActivityQuery. It produces a list that is empty, never null, when
    /// nothing matches.
    /// </summary>
    public class ActivityQueryHandler : IRequestHandler<ActivityQuery, List<ActivityDto>>
    {
        /// <summary>
        /// The read-only servicemanagement context serves the main activity query and the ticket
        /// articles. The writable _Context is used only for the classification definition lookup
        /// and the state filter helper.
        /// </summary>
        private readonly ServicemanagementContextReadOnly _ContextReadOnly;
        private readonly ServicemanagementContext _Context;
        /// <summary>
        /// Used only to read purchase order movements for spare part internal purchase orders.
        /// </summary>
        private readonly PurchaseContextReadOnly _PurchaseContextReadOnly;
        /// <summary>
        /// Supplies the classification, customer classification and measurement unit views, and is
        /// also passed to the state filter helper.
        /// </summary>
        private readonly ViewContext _ViewContext;
        /// <summary>
        /// Not used directly here; it is only handed to the state filter helper.
        /// </summary>
        private readonly IPackUty _PackUty;
        /// <summary>
        /// Provides the company, language and user that scope and localize every query below.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ActivityQueryHandler
        (
            ServicemanagementContextReadOnly contextReadOnly,
            ServicemanagementContext context,
            PurchaseContextReadOnly purchaseContextReadOnly,
            ViewContext viewContext,
            IPackUty packUty,
            ICurrentUserResolverService currentUserResolverService
        )
        {
            _ContextReadOnly = contextReadOnly;
            _Context = context;
            _PurchaseContextReadOnly = purchaseContextReadOnly;
            _ViewContext = viewContext;
            _PackUty = packUty;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<ActivityDto>> Handle(ActivityQuery request, CancellationToken cancellationToken)
        {
            // The company id restricts the main query, the zone classification definition and the
            // measurement units.
            var companyId = this._CurrentUserResolverService.GetCompanyID();
            // The language picks which of Bezeichnung1 to Bezeichnung3 is shown, and later yields
            // the sprId used to filter the views.
            var language = this._CurrentUserResolverService.GetUserLanguage();
            // The user id is needed only by the state filter.
            var userId = this._CurrentUserResolverService.GetUserID();

            // Ordering is set before the filters because Where clauses added later keep it. The
            // paging below relies on this order, with Nummer breaking ties between activities on
            // the same Datum.
            IQueryable<AktivitaetenDb> query = this._ContextReadOnly.Aktivitaeten
                .Where(q => !q.Template && q.FirmaID == companyId)
                .OrderBy(q => q.Datum)
                .ThenBy(q => q.Nummer);
            
            // Blank or whitespace-only filter values count as absent, and every filter given is
            // combined with AND.
            if (!string.IsNullOrWhiteSpace(request.Id)) query = query.Where(q => q.ID == request.Id);
            if (!string.IsNullOrWhiteSpace(request.TicketId)) query = query.Where(q => q.TckID == request.TicketId);

            // The customer and shipping address filters go through the ticket's Dokumente, so
            // activities without a ticket can never match them.
            if (!string.IsNullOrWhiteSpace(request.CustomerId)) query = query.Where(q => q.Tickets.Dokumente.KunID == request.CustomerId);
            if (!string.IsNullOrWhiteSpace(request.ShippingAddressId)) query = query.Where(q => q.Tickets.Dokumente.KzusAdrID == request.ShippingAddressId);

            if (!string.IsNullOrWhiteSpace(request.EmployeeId)) query = query.Where(q => q.MitArbID == request.EmployeeId);

            // The state filter runs only when State has a value. The helper is awaited and returns
            // a further narrowed query, which replaces the current one.
            if (request.State != null) query = await ServicemanagementHelper.AddActivityStateFilter(this._Context, this._ViewContext, this._PackUty, request.State.Value, companyId, userId, query, cancellationToken);

            // Skip and Take are ignored when zero or negative and apply after all filters. For
            // example, Skip 20 and Take 10 return the 21st to 30th activity in Datum and Nummer
            // order.
            if (request.Skip > 0) query = query.Skip(request.Skip);
            if (request.Take > 0) query = query.Take(request.Take);

            // The whole projection is translated to one SQL query, and the null checks become
            // conditional expressions. Code joins the trimmed register Kode, KJahr and Nummer with
            // hyphens. State falls back to SMState.None when no state row exists.
            // CustomerDescription takes the ticket's KundenText instead of the activity's own text
            // when the request flag is true. CustomerTicketActivityEmail is filled only when the
            // customer's EVTicketsAktivitaten flag is set and the address is not blank.
            var result = await query.Select(q => new ActivityDto
            {
                Id = q.ID,
                TicketId = q.TckID,
                TicketDocumentId = q.Tickets == null ? null : q.Tickets.DokID,
                Date = q.Datum,
                Code = string.Format("{0}-{1}-{2}", q.Register_AktRegID.Kode.Trim(), q.KJahr, q.Nummer),
                TicketCode = q.Tickets == null ? null : string.Format("{0}-{1}-{2}", q.Tickets.Register_TckRegID.Kode.Trim(), q.Tickets.KJahr, q.Tickets.Nummer),
                TicketDescription = q.Tickets == null ? null : q.Tickets.Beschreibung,
                EmployeeId = q.MitArbID,
                Employee = q.Mitarbeiter == null ? null : string.Format("{0} {1}", q.Mitarbeiter.Vorname, q.Mitarbeiter.Nachname),
                EmployeeIdResponsible = q.Tickets == null ? null : q.Tickets.TckVerantwMitArbID,
                EmployeeResponsible = q.Tickets != null && q.Tickets.Mitarbeiter_TckVerantwMitArbID != null ? string.Format("{0} {1}", q.Tickets.Mitarbeiter_TckVerantwMitArbID.Vorname, q.Tickets.Mitarbeiter_TckVerantwMitArbID.Nachname) : null,
                StateId = q.SMZustandID,
                State = q.SMZustaende != null ? (SMState)q.SMZustaende.Status : SMState.None,
                StateCode = q.SMZustaende == null ? null : q.SMZustaende.Kode.Trim(),
                StateDescription = q.SMZustaende == null ? null : CommonHelper.GetLanguageDescription(language, q.SMZustaende.Bezeichnung1, q.SMZustaende.Bezeichnung2, q.SMZustaende.Bezeichnung3),
                InvoiceTypeId = q.SMFakArtID,
                InvoiceType = q.SMFakturierArten == null ? null : string.Format("{0} - {1}", q.SMFakturierArten.Kode.Trim(), CommonHelper.GetLanguageDescription(language, q.SMFakturierArten.Bezeichnung1, q.SMFakturierArten.Bezeichnung2, q.SMFakturierArten.Bezeichnung3)),
                ActivityTypeId = q.AktArtID,
                ActivityType = q.AktivitaetenArten == null ? null : CommonHelper.GetLanguageDescription(language, q.AktivitaetenArten.Bezeichnung1, q.AktivitaetenArten.Bezeichnung2, q.AktivitaetenArten.Bezeichnung3),
                ActivityTypeType = q.AktivitaetenArten == null ? ActivityType.None : (ActivityType)q.AktivitaetenArten.EingabeArt,
                CustomerDescription = request.CustomerDescriptionOfTheActivityFromTicket.GetValueOrDefault(false) ? q.Tickets.KundenText : q.KundenText,
                CustomerDescriptionOfTheActivityFromTicket = request.CustomerDescriptionOfTheActivityFromTicket.GetValueOrDefault(false),
                TechnicalDescription = q.TechnischenText,
                UnitUp = q.UnitUp,
                UnitUpDateTime = q.DatumUhrzeitUnitUp,
                CustomerId = q.Tickets != null && q.Tickets.Dokumente != null ? q.Tickets.Dokumente.KunID : null,
                AddressId = q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.Kunden != null ? q.Tickets.Dokumente.Kunden.AdrID : null,
                CustomerLanguage = q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.Kunden != null && q.Tickets.Dokumente.Kunden.Adressen != null ? RadixHelper.ConvertLanguage(q.Tickets.Dokumente.Kunden.Adressen.KorrSprID) : (UserLanguage?)null,
                CustomerTicketActivityEmail =
                    q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.Kunden != null && q.Tickets.Dokumente.Kunden.EVTicketsAktivitaten &&
                    !string.IsNullOrWhiteSpace(q.Tickets.Dokumente.Kunden.EVTicketsAktivitatenEMail) ? q.Tickets.Dokumente.Kunden.EVTicketsAktivitatenEMail : null,
                Customer = q.Tickets.Dokumente.Kunden.Adressen.Bezeichnung.Trim(),
                CustomerLocation = string.Format("{0} {1}, {2} {3}", new object[] { q.Tickets.Dokumente.Kunden.Adressen.Strasse, q.Tickets.Dokumente.Kunden.Adressen.Hausnummer, q.Tickets.Dokumente.Kunden.Adressen.PLZ, q.Tickets.Dokumente.Kunden.Adressen.Ort }),
                ContactId = q.Tickets == null || q.Tickets.Dokumente == null ? null : q.Tickets.Dokumente.KontaktID,
                Contact = q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.Kontakte != null ? q.Tickets.Dokumente.Kontakte.Bezeichnung : null,
                ContactFirstname = q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.Kontakte != null ? q.Tickets.Dokumente.Kontakte.Vorname : null,
                ContactSurname = q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.Kontakte != null ? q.Tickets.Dokumente.Kontakte.Nachname : null,
                ContactEmail = q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.Kontakte != null ? q.Tickets.Dokumente.Kontakte.EMail : null,
                ShippingAddressId = q.Tickets == null || q.Tickets.Dokumente == null ? null : q.Tickets.Dokumente.KzusAdrID,
                ShippingAddress = q.Tickets.Dokumente.KundenZusatzAdressen != null ? q.Tickets.Dokumente.KundenZusatzAdressen.Adressen.Bezeichnung.Trim() : null,
                ShippingAddressLocation = q.Tickets.Dokumente.KundenZusatzAdressen != null ? string.Format("{0} {1}, {2} {3}", new object[] { q.Tickets.Dokumente.KundenZusatzAdressen.Adressen.Strasse, q.Tickets.Dokumente.KundenZusatzAdressen.Adressen.Hausnummer, q.Tickets.Dokumente.KundenZusatzAdressen.Adressen.PLZ, q.Tickets.Dokumente.KundenZusatzAdressen.Adressen.Ort }) : null,
                TeamId = q.Tickets == null ? null : q.Tickets.TckAktTeamID,
                Team = q.Tickets != null && q.Tickets.Teams_TckAktTeamID != null ? CommonHelper.GetLanguageDescription(language, q.Tickets.Teams_TckAktTeamID.Bezeichnung1, q.Tickets.Teams_TckAktTeamID.Bezeichnung2, q.Tickets.Teams_TckAktTeamID.Bezeichnung3) : null,
                AreaId = q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.KundenZusatzAdressen != null ? q.Tickets.Dokumente.KundenZusatzAdressen.ZoneKlaID : null,
                SparePartRemovingStocktemplateId = q.SMFakturierArten != null ? q.SMFakturierArten.SMFakArtLagerSchabIDAusbau : null,
                SparePartInternalPurchaseOrderRegisterId = q.Tickets != null ? q.Tickets.Register_TckRegID.RegVerbundeneIntRegID : null,
                SparePartInternalPurchaseOrderId = q.Tickets != null ? q.Tickets.BestID : null,
                MaintenanceTypeId = q.KlaidWartungstyp
            }).ToListAsync(cancellationToken);

            // The lookup queries and the merge loop are skipped entirely when no activity matched.
            if (result != null && result.Any())
            {
                // The language code used to select the matching language rows from the views.
                string sprId = CommonHelper.GetRadixSprId(language);
                // This is the company's classification definition flagged as Zone. If several
                // exist, the first one returned is used. If none exists, the result is null.
                string kladefIdZone = await this._Context.KlassifizierungsDef.Where(q => q.FirmaID == companyId && q.Zone).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                // Each id list is distinct and becomes one Contains query below, so every lookup
                // costs a single round trip instead of one query per activity.
                List<string> ticketIds = result.Select(q => q.TicketId).Distinct().ToList();
                List<string> sparePartInternalPurchaseOrderIds = result.Select(q => q.SparePartInternalPurchaseOrderId).Distinct().ToList();
                List<string> customerIds = result.Select(q => q.CustomerId).Distinct().ToList();
                // Area and maintenance id lists drop blank ids because rows without them are
                // handled by other branches or skipped.
                List<string> areaIds = result.Where(q => !string.IsNullOrWhiteSpace(q.AreaId)).Select(q => q.AreaId).Distinct().ToList();
                List<string> maintenanceIds = result.Where(q => !string.IsNullOrWhiteSpace(q.MaintenanceTypeId)).Select(q => q.MaintenanceTypeId).Distinct().ToList();
                // These customer classifications under the zone definition supply the fallback
                // area for activities whose shipping address has no zone.
                var customerClassifications = await this._ViewContext.ViewKundenklassifizierung.Where(q => q.Kladefid == kladefIdZone && customerIds.Contains(q.Kunid) && q.Sprid == sprId)
                    .Select(q => new { q.Kunid, q.Klaid, Klakode = ClassificationHelper.GetEntireCode(q.Klakode1, q.Klakode2, q.Klakode3, q.Klakode4, q.Klakode5, q.Klakode6, q.Klakode7, q.Klakode8, q.Klakode9, q.Klakode10), q.Klabezeichnung }).ToListAsync(cancellationToken);
                // These area classifications are for the activities that already carry an explicit
                // AreaId from their shipping address.
                var areaClassifications = await this._ViewContext.ViewKlassifizierungen.Where(q => areaIds.Contains(q.Klaid) && q.Sprid == sprId)
                    .Select(q => new { q.Klaid, Klakode = ClassificationHelper.GetEntireCode(q.Klakode1, q.Klakode2, q.Klakode3, q.Klakode4, q.Klakode5, q.Klakode6, q.Klakode7, q.Klakode8, q.Klakode9, q.Klakode10), q.Klabezeichnung }).ToListAsync(cancellationToken);
                // Maintenance types come from the same classification view, matched on Klaid
                // against the activities' MaintenanceTypeId values.
                var maintenanceTypes = await this._ViewContext.ViewKlassifizierungen.Where(q => maintenanceIds.Contains(q.Klaid) && q.Sprid == sprId)
                    .Select(q => new { q.Klaid, Klakode = ClassificationHelper.GetEntireCode(q.Klakode1, q.Klakode2, q.Klakode3, q.Klakode4, q.Klakode5, q.Klakode6, q.Klakode7, q.Klakode8, q.Klakode9, q.Klakode10), q.Klabezeichnung }).ToListAsync(cancellationToken);
                // Ticket articles for every ticket in the result are loaded at once. Items without
                // a serial number, location or manufacturer number get empty strings rather than
                // null.
                List<TicketArticle> ticketArticles = await this._ContextReadOnly.TicketsArtikel
                    .Where(q => ticketIds.Contains(q.TckID))
                    .Select(item => new TicketArticle
                    {
                        Id = item.ID,
                        TicketId = item.TckID,
                        Position = item.Position,
                        ArticleId = item.ArtID,
                        Article = item.Artikel.Kode.Trim(),
                        ArticleDescription = item.Artikel.SuchText.Trim(),
                        ArticleModel = item.Artikel.Modell.Trim(),
                        SerialnumberId = item.Snid,
                        Serialnumber = item.Seriennummern != null ? item.Seriennummern.Seriennummer.Trim() : "",
                        SerialnumberLocation = item.Seriennummern != null && !string.IsNullOrEmpty(item.Seriennummern.Standort) ? item.Seriennummern.Standort.Trim() : "",
                        SerialnumberManufacturerNumber = item.Seriennummern != null && !string.IsNullOrEmpty(item.Seriennummern.HerstellerSeriennummer) ? item.Seriennummern.HerstellerSeriennummer.Trim() : ""
                    }).ToListAsync(cancellationToken);

                // One InternalPurchaseOrder is built per movement line, ordered by Position.
                // Several entries can therefore share the same order Id, each carrying its own
                // article and quantity.
                List<InternalPurchaseOrder> internalPurchaseOrders = await this._PurchaseContextReadOnly.BestellungenBewegungen
                    .Where(q => sparePartInternalPurchaseOrderIds.Contains(q.BestID))
                    .OrderBy(q => q.Position)
                    .Select(q => new InternalPurchaseOrder
                    {
                        Id = q.Bestellungen.ID,
                        Code = string.Format("{0}-{1}-{2}", q.Bestellungen.Dokumente.Register_DokEKVKRegID.Kode, q.Bestellungen.Dokumente.Kjahr, q.Bestellungen.Dokumente.EKVKNummer),
                        Date = q.Bestellungen.Dokumente.Datum,
                        ArticleCode = q.Artikel != null ? q.Artikel.Kode.Trim() : null,
                        ArticleSearchtext = q.Artikel != null ? q.Artikel.SuchText.Trim() : null,
                        Quantity = (decimal)q.Menge,
                        MeasurementUnitId = q.MassID
                    }).ToListAsync(cancellationToken);
                // All measurement units of the company in the user's language are loaded. The
                // short form Masskuerzel is preferred, and Masskode is used when it is empty.
                var measurementUnits = await this._ViewContext.ViewMasseinheiten.Where(q => q.Firmaid == companyId && q.Sprid == sprId).Select(q => new { q.Massid, Masskode = string.IsNullOrEmpty(q.Masskuerzel) ? q.Masskode : q.Masskuerzel }).ToListAsync(cancellationToken);

                // Every DTO is changed in place, so the returned list carries these merged values.
                foreach (var item in result)
                {
                    // Both activity and ticket codes pass through GetCodeWithoutDoubleYear after
                    // the projection, since the helper cannot run inside the SQL query.
                    item.Code = RadixHelper.GetCodeWithoutDoubleYear(item.Code);
                    item.TicketCode = RadixHelper.GetCodeWithoutDoubleYear(item.TicketCode);
                    // HTML is stripped and remaining tags are replaced. Text that becomes blank is
                    // set to null, so callers see either real text or nothing.
                    item.CustomerDescription = HtmlHelper.ReplaceHTMLTags(HtmlHelper.GetTextNoHTML(item.CustomerDescription));
                    if (string.IsNullOrWhiteSpace(item.CustomerDescription)) item.CustomerDescription = null;
                    item.TechnicalDescription = HtmlHelper.ReplaceHTMLTags(HtmlHelper.GetTextNoHTML(item.TechnicalDescription));
                    if (string.IsNullOrWhiteSpace(item.TechnicalDescription)) item.TechnicalDescription = null;

                    // The maintenance label is written as code, a hyphen, then description. It
                    // stays unset when the type id is not found in the lookup.
                    if (!string.IsNullOrWhiteSpace(item.MaintenanceTypeId))
                    {
                        var maintenanceType = maintenanceTypes.FirstOrDefault(q => q.Klaid == item.MaintenanceTypeId);
                        if (maintenanceType != null) item.MaintenanceType = string.Concat(maintenanceType.Klakode, " - ", maintenanceType.Klabezeichnung);
                    }

                    // When the shipping address gives no area, the customer's zone classification
                    // is used, and both AreaId and Area are set from it. For example, an activity
                    // with an empty AreaId whose customer has a zone classification gets that
                    // classification's Klaid and the label Klakode - Klabezeichnung.
                    if (string.IsNullOrWhiteSpace(item.AreaId))
                    {
                        var customerClassification = customerClassifications.FirstOrDefault(q => q.Kunid == item.CustomerId);
                        if (customerClassification != null)
                        {
                            item.AreaId = customerClassification.Klaid;
                            item.Area = string.Concat(customerClassification.Klakode, " - ", customerClassification.Klabezeichnung);
                        }
                    }
                    else
                    {
                        // With an explicit AreaId only the label is filled in, and the id is left
                        // as it came from the shipping address.
                        var areaClassification = areaClassifications.Where(q => q.Klaid == item.AreaId).FirstOrDefault();
                        if (areaClassification != null) item.Area = string.Concat(areaClassification.Klakode, " - ", areaClassification.Klabezeichnung);
                    }

                    // Each activity gets its ticket's articles sorted by Position, then article
                    // code, then serial number. The result is an empty list when the ticket has
                    // none.
                    item.TicketArticles = ticketArticles.Where(q => q.TicketId == item.TicketId).OrderBy(q => q.Position).ThenBy(q => q.Article).ThenBy(q => q.Serialnumber).ToList();

                    if (!string.IsNullOrWhiteSpace(item.SparePartInternalPurchaseOrderId))
                    {
                        // Because the movements were ordered by Position, this picks the
                        // lowest-position line of the order, so that line's article and quantity
                        // are the ones shown.
                        item.SparePartInternalPurchaseOrder = internalPurchaseOrders.Where(q => q.Id == item.SparePartInternalPurchaseOrderId).FirstOrDefault();
                        if (item.SparePartInternalPurchaseOrder != null)
                        {
                            // The order code is normalized like the activity codes. The unit label
                            // is looked up by MeasurementUnitId and stays null when no unit
                            // matches.
                            item.SparePartInternalPurchaseOrder.Code = RadixHelper.GetCodeWithoutDoubleYear(item.SparePartInternalPurchaseOrder.Code);
                            item.SparePartInternalPurchaseOrder.MeasurementUnit = measurementUnits.Where(q => q.Massid == item.SparePartInternalPurchaseOrder.MeasurementUnitId).Select(q => q.Masskode).FirstOrDefault();
                        }
                    }
                }
            }

            // Returns the enriched rows in Datum and Nummer order, or an empty list when nothing
            // matched the filters.
            return result;
        }
    }
}
