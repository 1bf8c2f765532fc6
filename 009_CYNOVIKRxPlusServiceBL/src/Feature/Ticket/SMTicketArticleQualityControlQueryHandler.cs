/*
 * Builds the quality-control work list for the current user: one row per serial-numbered ticket
 * article. If the request names no activities, the activity ids are first taken from the
 * activities view: rows for the user's employee record in the company, limited to states in
 * Editing status and to a per-user filter, and written back into the request. For each activity, a
 * mediator query returns quality characteristics, which are reduced to ticket/article pairs.
 * Graphics, Editing activities, serialized ticket articles and optional numeric sort keys are then
 * loaded in bulk and joined in memory into the result.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.QualityControl;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.QualityControl;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.RxPlusService.BL.Config;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket
{
    public class SMTicketArticleQualityControlQueryHandler : IRequestHandler<SMTicketArticleQualityControlQuery, List<SMTicketArticleQualityControlDto>>
    {
        /// <summary>
        /// The writable context is handed only to the per-user filter lookup; every entity query
        /// reads through the read-only context.
        /// </summary>
        private readonly ServicemanagementContext servicemanagementContext;
        private readonly ServicemanagementContextReadOnly servicemanagementContextReadOnly;
        private readonly ViewContext viewContext;
        /// <summary>
        /// The snapshot supplies, per request, the article graphic definition id and the
        /// additional-field definition id used for serial-number sort keys.
        /// </summary>
        private readonly IOptionsSnapshot<RxPlusServiceConfig> config;
        private readonly IMediator mediator;
        private readonly IPackUty packUty;
        private readonly ICurrentUserResolverService currentUserResolverService;

        public SMTicketArticleQualityControlQueryHandler(
            QualityControlContextReadOnly qualityControlContextReadOnly
            , ServicemanagementContext servicemanagementContext
            , ServicemanagementContextReadOnly servicemanagementContextReadOnly
            , ViewContext viewContext
            , IOptionsSnapshot<RxPlusServiceConfig> config
            , IMediator mediator
            , IPackUty packUty
            , ICurrentUserResolverService currentUserResolverService
            )
        {
            this.servicemanagementContext = servicemanagementContext;
            this.servicemanagementContextReadOnly = servicemanagementContextReadOnly;
            this.viewContext = viewContext;
            this.config = config;
            this.mediator = mediator;
            this.packUty = packUty;
            this.currentUserResolverService = currentUserResolverService;
        }

        public async Task<List<SMTicketArticleQualityControlDto>> Handle(SMTicketArticleQualityControlQuery request, CancellationToken cancellationToken)
        {
            // Company and user ids scope the employee lookup and the state lookup, and the user id
            // also picks the activity for each ticket.
            var companyId = this.currentUserResolverService.GetCompanyID();
            var userId = this.currentUserResolverService.GetUserID();
            // Only a null or empty list triggers the lookup, and the lookup's result replaces
            // request.ActivityIds.
            if (request.ActivityIds is null || !request.ActivityIds.Any())
            {
                var mitarbeiter = await this.servicemanagementContextReadOnly.Mitarbeiter.Where(q => q.FirmaID == companyId && q.BenID == userId).Select(q => new { q.ID, q.BenID }).FirstOrDefaultAsync(cancellationToken);
                // Throws when the user has no employee record in the company, so no activity ids
                // can be found without one.
                Guard.Against.Null(mitarbeiter, "mitarbeiter");

                var zustandIds = await this.servicemanagementContextReadOnly.SMZustaende.Where(q => q.FirmaID == companyId && q.Status == (int)SMState.Editing).Select(q => q.ID).ToListAsync(cancellationToken);

                // Parameter positions 0 and 1 match the {0} and {1} placeholders below; FromSqlRaw
                // sends each placeholder as a database parameter, not as inline text.
                var parameters = new List<object> { companyId, mitarbeiter.ID };
                var sql = "Select * from Viewaktivitaeten where firmaid = {0} and mitarbid = {1}";

                // The returned fragment is appended as raw SQL text; an empty or whitespace result
                // adds no filter.
                var whereUser = await this.packUty.Getbenpropwhere1Async(this.servicemanagementContext, companyId, userId, "APPSM_AKTIVITAETEN", "");

                if (!string.IsNullOrWhiteSpace(whereUser))
                    sql += $" and {whereUser}";

                // Get the status specific activities
                if (zustandIds.Any())
                {
                    // Placeholders continue from the current parameter count. With two base
                    // parameters and state ids 7 and 9, the clause becomes "Smzustandid in
                    // ({2},{3})", with 7 and 9 appended at positions 2 and 3.
                    var dummy = "Smzustandid in (";
                    var where = "";
                    foreach (var zustandId in zustandIds)
                    {
                        where = $"{where}{dummy}{{{parameters.Count}}}";
                        parameters.Add(zustandId);
                        dummy = ",";
                    }
                    sql += $" and {where})";
                }

                // Distinct collapses view rows that repeat the same activity id.
                request.ActivityIds = await this.viewContext.ViewAktivitaeten.FromSqlRaw(sql, parameters.ToArray()).Select(q => q.Aktid).Distinct().ToListAsync(cancellationToken);
            }

            // Reached only after the lookup, since a caller-supplied empty list is replaced; then
            // the method returns null (the default for List), not an empty list.
            if (request.ActivityIds.Count == 0)
                return default;

            var articles = new List<SMTicketArticleQualityControlDto>();
            foreach (var activityId in request.ActivityIds)
            {
                // One mediator query per activity, awaited in sequence, so the cost grows with the
                // number of activities.
                var list = await this.mediator.Send(new QualityCharacteristicQuery() { ActivityId = activityId }, cancellationToken);
                if (list is not null && list.Any())
                {
                    // Characteristics are grouped by ticket, article and activity, but each DTO
                    // keeps only ticket and article ids; the activity id is resolved later.
                    articles.AddRange(list.GroupBy(q => new { q.TicketId, q.ArticleId, q.ActivityId }).Select(q => new SMTicketArticleQualityControlDto()
                    {
                        TicketId = q.Key.TicketId,
                        ArticleId = q.Key.ArticleId
                    }).ToList());
                }
            }

            // These distinct ids become the Contains filters of the bulk queries below and are
            // translated to SQL IN lists.
            var artIds = articles.Select(q => q.ArticleId).Distinct().ToList();
            var ticketIds = articles.Select(q => q.TicketId).Distinct().ToList();

            // Loads the graphic of each article for the configured definition only; if several
            // match, the later Find picks the first.
            var ag = await this.servicemanagementContextReadOnly.ArtikelGrafiken.Where(q => artIds.Contains(q.ArtID) && q.GrafDefID == this.config.Value.ArticleGraphicDefinitionId).Select(q => new { q.ArtID, q.GrafikID }).ToListAsync(cancellationToken);

            // Loads every Editing-status activity on the tickets with its employee's user id, so
            // the user's own activity can be matched in memory.
            var activities = await this.servicemanagementContextReadOnly.Aktivitaeten.Where(q => ticketIds.Contains(q.TckID) && q.SMZustaende.Status == (int)SMState.Editing).Select(q => new { q.TckID, q.ID, q.Mitarbeiter.BenID }).ToListAsync(cancellationToken);

            // Only ticket articles that carry a serial number are loaded, giving one row per
            // serial number with customer and optional shipping-address text already composed.
            var tas = await this.servicemanagementContextReadOnly.TicketsArtikel.Where(q => ticketIds.Contains(q.TckID) && q.Seriennummern != null && artIds.Contains(q.ArtID)).Select(q => new
            {
                q.TckID,
                q.Snid,
                q.ArtID,
                ArticleDescription = q.Artikel != null ? q.Artikel.SuchText : null,
                TicketCode = string.Format("{0}-{1}-{2}", q.Tickets.Register_TckRegID.Kode.Trim(), q.Tickets.KJahr, q.Tickets.Nummer),
                CustomerId = q.Tickets.Dokumente.KunID,
                ShippingAddressId = q.Tickets.Dokumente.KzusAdrID,
                Customer = q.Tickets.Dokumente.Kunden.Adressen.Bezeichnung,
                CustomerLocation = string.Format("{0} {1}, {2} {3}", new object[] {
                    q.Tickets.Dokumente.Kunden.Adressen.Strasse,
                    q.Tickets.Dokumente.Kunden.Adressen.Hausnummer,
                    q.Tickets.Dokumente.Kunden.Adressen.PLZ,
                    q.Tickets.Dokumente.Kunden.Adressen.Ort }),
                ShippingAddress = q.Tickets.Dokumente.KundenZusatzAdressen != null ? q.Tickets.Dokumente.KundenZusatzAdressen.Adressen.Bezeichnung : null,
                ShippingAddressLocation = q.Tickets.Dokumente.KundenZusatzAdressen != null ? string.Format("{0} {1}, {2} {3}", new object[] {
                    q.Tickets.Dokumente.KundenZusatzAdressen.Adressen.Strasse,
                    q.Tickets.Dokumente.KundenZusatzAdressen.Adressen.Hausnummer,
                    q.Tickets.Dokumente.KundenZusatzAdressen.Adressen.PLZ,
                    q.Tickets.Dokumente.KundenZusatzAdressen.Adressen.Ort }) : null,
                Serialnumber = q.Seriennummern.Seriennummer.Trim(),
                SerialnumberManufactor = !string.IsNullOrEmpty(q.Seriennummern.HerstellerSeriennummer) ? q.Seriennummern.HerstellerSeriennummer.Trim() : null
            }).ToListAsync(cancellationToken);

            // Stays null when there are no serial numbers or no sort-key field id is configured;
            // every sort key is then null.
            Dictionary<string, decimal> sortkeysBySerialnumberId = null;
            var seriennummernIds = tas.Select(q => q.Snid).Distinct().ToList();
            if (seriennummernIds.Count > 0 && !string.IsNullOrWhiteSpace(config.Value.AdditionalfieldDefinitionIdOfSerialnumberForSortkeyIntoTicketArticleQualityControlView))
            {
                // Only numeric field values are taken, and ToDictionaryAsync throws if one serial
                // number id matches more than one row.
                sortkeysBySerialnumberId =
                    await this.viewContext.ViewZusatzfelder.Where(q =>
                    q.Zusfelddefid == config.Value.AdditionalfieldDefinitionIdOfSerialnumberForSortkeyIntoTicketArticleQualityControlView
                    && q.Sprid == "DE "
                    && seriennummernIds.Contains(q.Snid)
                    && q.Zusfelddeffeldtyp == (int)AdditionalfieldFieldType.Numeric)
                .Select(q => new { q.Snid, q.Zusfeldzahl }).ToDictionaryAsync(q => q.Snid, q => q.Zusfeldzahl, cancellationToken);
            }

            var result = new List<SMTicketArticleQualityControlDto>();
            foreach (var item in articles)
            {
                // Picks an Editing activity on the ticket that belongs to the current user; with
                // none found, ActivityId stays null.
                var activity = activities.Find(q => q.TckID == item.TicketId && q.BenID == userId);
                if (activity == null)
                    activity = activities.OrderBy(q => q.ID).FirstOrDefault(q => q.TckID == item.TicketId && q.BenID == userId);

                // Expands each ticket/article pair into one output row per serial number; a pair
                // without serial numbers produces no row.
                foreach (var seriennummer in tas.Where(q => q.TckID == item.TicketId && q.ArtID == item.ArticleId).ToList())
                {
                    result.Add(new SMTicketArticleQualityControlDto()
                    {
                        Id = seriennummer.Snid,
                        TicketId = seriennummer.TckID,
                        ActivityId = activity?.ID,
                        TicketCode = RadixHelper.GetCodeWithoutDoubleYear(seriennummer.TicketCode),
                        Serialnumber = seriennummer.Serialnumber,
                        SerialnumberManufactor = seriennummer.SerialnumberManufactor,
                        SerialnumberSortkey = sortkeysBySerialnumberId?.Where(q => q.Key == seriennummer.Snid).Select(q => (decimal?)q.Value).FirstOrDefault(),
                        ArticleId = seriennummer.ArtID,
                        ArticleDescription = seriennummer.ArticleDescription,
                        Customer = seriennummer.Customer,
                        ShippingAddress = seriennummer.ShippingAddress,
                        CustomerLocation = seriennummer.CustomerLocation,
                        ShippingAddressLocation = seriennummer.ShippingAddressLocation,
                        GraficId = ag.Find(q => q.ArtID == seriennummer.ArtID)?.GrafikID,
                        Location = seriennummer.ShippingAddressLocation ?? seriennummer.CustomerLocation
                    });
                }
            }

            // Can be empty even when characteristics were found, if none of the matched ticket
            // articles has a serial number.
            return result;
        }
    }
}
