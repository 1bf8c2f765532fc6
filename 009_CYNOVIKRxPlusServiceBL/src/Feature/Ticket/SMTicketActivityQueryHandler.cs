/*
 * Answers a MediatR query for the service-management ticket activities of the calling user's
 * company and returns them as DTOs. Handle builds one EF Core query over non-template activities
 * and adds a filter for each request field that is set. It hands state filtering to
 * ServicemanagementHelper and projects the result into SMTicketActivityDto. After loading, one
 * extra query fetches the article rows of all loaded tickets. Each DTO is then finished in memory:
 * code, text cleanup, a tip from TicketHelper and a next-activity note. The read-only context runs
 * both queries; the writable context goes only to the helpers.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.RxPlusService.BL.Helpers;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket
{
    public class SMTicketActivityQueryHandler : IRequestHandler<SMTicketActivityQuery, List<SMTicketActivityDto>>
    {
        /// <summary>
        /// Used for the activity query and the article lookup.
        /// </summary>
        private ServicemanagementContextReadOnly _ctxReadOnly { get; set; }
        /// <summary>
        /// Writable context, passed only to the state filter and the tip helper.
        /// </summary>
        private ServicemanagementContext _ctx { get; set; }
        private ViewContext _viewCtx { get; set; }
        private IPackUty _packUty { get; set; }
        private ICurrentUserResolverService _currentUserResolverService { get; set; }

        /// <summary>
        /// All dependencies come from the caller, typically dependency injection; nothing here
        /// checks them for null.
        /// </summary>
        public SMTicketActivityQueryHandler(ServicemanagementContextReadOnly contextReadOnly, ServicemanagementContext context, ViewContext viewContext, IPackUty packUty, ICurrentUserResolverService currentUserResolverService)
        {
            _ctxReadOnly = contextReadOnly;
            _ctx = context;
            _viewCtx = viewContext;
            _packUty = packUty;
            _currentUserResolverService = currentUserResolverService;
        }

        public async Task<List<SMTicketActivityDto>> Handle(SMTicketActivityQuery request, CancellationToken cancellationToken)
        {
            // The company id scopes every query; the employee id is used only by the state filter.
            var companyId = _currentUserResolverService.GetCompanyID();
            var language = _currentUserResolverService.GetUserLanguage();
            var employeeId = _currentUserResolverService.GetUserID();

            // A single Id becomes the Ids list only when Ids is null. For example, Ids null and Id
            // "A" gives Ids ["A"]. If Ids is an empty list, Id is ignored and no id filter is
            // applied below.
            if(request.Ids == null && !string.IsNullOrWhiteSpace(request.Id))
            {
                request.Ids = new List<string>() { request.Id };
            }

            // The cast types the variable as IQueryable, so that the Where results assigned below
            // fit. The ordering set here stays in the generated SQL after later filters.
            var query = _ctxReadOnly.Aktivitaeten
                .Where(q => !q.Template && q.FirmaID == companyId)
                .OrderBy(q => q.Datum).ThenBy(q => q.Nummer)
                as IQueryable<AktivitaetenDb>;

            // Contains on the id list becomes an SQL IN clause. All filters below combine with
            // AND.
            if (request.Ids != null  && request.Ids.Any())
            {
                query = query.Where(q => request.Ids.Contains(q.ID));
            }

            if (!string.IsNullOrWhiteSpace(request.TicketId))
            {
                query = query.Where(q => q.TckID == request.TicketId);
            }

            if (!string.IsNullOrWhiteSpace(request.EmployeeId))
            {
                query = query.Where(q => q.MitArbID == request.EmployeeId);
            }

            if (!string.IsNullOrWhiteSpace(request.CustomerId))
            {
                // Reaches the customer through the ticket's document, so an activity without a
                // ticket or document cannot match this filter or the shipping-address one.
                query = query.Where(q => q.Tickets.Dokumente.KunID == request.CustomerId);
            }

            if (!string.IsNullOrWhiteSpace(request.ShippingAddressId))
            {
                query = query.Where(q => q.Tickets.Dokumente.KzusAdrID == request.ShippingAddressId);
            }

            // The nullable state is cast to SMState, and the helper returns a narrowed query. It
            // needs the writable and view contexts, the package utility and the current employee.
            if (request.State != null)
            {
                query = await ServicemanagementHelper.AddActivityStateFilter(_ctx, _viewCtx, _packUty, (SMState)request.State, companyId, employeeId, query, cancellationToken);
            }

            // Columns are read in SQL, while helper calls in this final projection run on the
            // loaded values. A missing state row yields SMState.Open, a missing activity type
            // yields ActivityType.TextOnly, and other missing navigations yield null. Code is
            // built as register code, year and number joined by hyphens.
            var list = await query.Select(q => new SMTicketActivityDto
            {
                Id = q.ID,
                TicketId = q.TckID,
                TicketDocumentId = q.Tickets != null ? q.Tickets.DokID : null,
                Date = q.Datum,
                Code = string.Format("{0}-{1}-{2}", q.Register_AktRegID.Kode.Trim(), q.KJahr, q.Nummer),
                EmployeeId = q.MitArbID,
                Employee = q.Mitarbeiter != null ? string.Format("{0} {1}", q.Mitarbeiter.Vorname, q.Mitarbeiter.Nachname) : null,
                EmployeeIdResponsible = q.Tickets != null ? q.Tickets.TckVerantwMitArbID : null,
                EmployeeResponsible = q.Tickets != null && q.Tickets.Mitarbeiter_TckVerantwMitArbID != null ? string.Format("{0} {1}", q.Tickets.Mitarbeiter_TckVerantwMitArbID.Vorname, q.Tickets.Mitarbeiter_TckVerantwMitArbID.Nachname) : null,
                StateId = q.SMZustandID,
                State = q.SMZustaende != null ? (SMState)q.SMZustaende.Status : SMState.Open,
                StateCode = q.SMZustaende != null ? q.SMZustaende.Kode.Trim() : null,
                StateDescription = q.SMZustaende != null ? CommonHelper.GetLanguageDescription(language, q.SMZustaende.Bezeichnung1, q.SMZustaende.Bezeichnung2, q.SMZustaende.Bezeichnung3) : null,
                InvoiceTypeId = q.SMFakArtID,
                InvoiceType = q.SMFakturierArten != null ? string.Format("{0} - {1}", q.SMFakturierArten.Kode.Trim(), CommonHelper.GetLanguageDescription(language, q.SMFakturierArten.Bezeichnung1, q.SMFakturierArten.Bezeichnung2, q.SMFakturierArten.Bezeichnung3)) : null,
                ActivityTypeId = q.AktArtID,
                ActivityType = q.AktivitaetenArten != null ? CommonHelper.GetLanguageDescription(language, q.AktivitaetenArten.Bezeichnung1, q.AktivitaetenArten.Bezeichnung2, q.AktivitaetenArten.Bezeichnung3) : null,
                ActivityTypeType = q.AktivitaetenArten != null ? (ActivityType)q.AktivitaetenArten.EingabeArt : ActivityType.TextOnly,
                CustomerDescription = q.KundenText,
                TechnicalDescription = q.TechnischenText,
                UnitUp = q.UnitUp,
                UnitUpDateTime = q.DatumUhrzeitUnitUp,
                CustomerId = q.Tickets != null && q.Tickets.Dokumente != null ? q.Tickets.Dokumente.KunID : null,
                AddressId = q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.Kunden != null ? q.Tickets.Dokumente.Kunden.AdrID : null,
                CustomerLanguage = q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.Kunden != null && q.Tickets.Dokumente.Kunden.Adressen != null ? RadixHelper.ConvertLanguage(q.Tickets.Dokumente.Kunden.Adressen.KorrSprID) : null,
                CustomerTicketActivityEmail = q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.Kunden != null && q.Tickets.Dokumente.Kunden.EVTicketsAktivitaten && !string.IsNullOrWhiteSpace(q.Tickets.Dokumente.Kunden.EVTicketsAktivitatenEMail) ? q.Tickets.Dokumente.Kunden.EVTicketsAktivitatenEMail : null,
                ContactId = q.Tickets != null && q.Tickets.Dokumente != null ? q.Tickets.Dokumente.KontaktID : null,
                Contact = q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.Kontakte != null ? q.Tickets.Dokumente.Kontakte.Bezeichnung : null,
                ContactFirstname = q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.Kontakte != null ? q.Tickets.Dokumente.Kontakte.Vorname : null,
                ContactSurname = q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.Kontakte != null ? q.Tickets.Dokumente.Kontakte.Nachname : null,
                ContactEmail = q.Tickets != null && q.Tickets.Dokumente != null && q.Tickets.Dokumente.Kontakte != null ? q.Tickets.Dokumente.Kontakte.EMail : null,
                ShippingAddressId = q.Tickets != null && q.Tickets.Dokumente != null ? q.Tickets.Dokumente.KzusAdrID : null,
                SparePartInternalPurchaseOrderRegisterId = q.Tickets != null ? q.Tickets.Register_TckRegID.RegVerbundeneIntRegID : null,
                SparePartInternalPurchaseOrderId = q.Tickets != null ? q.Tickets.BestID : null
            })
            .ToListAsync(cancellationToken);

            // ToListAsync returns an empty list rather than null, so this mainly skips the article
            // query when nothing matched.
            if (list != null && list.Any())
            {
                var ticketIds = list.Select(q => q.TicketId).Distinct().ToList();
                // One query loads the articles of all tickets at once; they are matched to each
                // activity in memory below. The note defaults to an empty string when the article
                // has no serial number row.
                var parts = await _ctxReadOnly.TicketsArtikel.Where(q => ticketIds.Contains(q.TckID))
                                                .Select(q => new 
                                                {
                                                    TckID = q.TckID,
                                                    ID = q.ID,
                                                    Position = q.Position,
                                                    ArtID = q.ArtID,
                                                    Snid = q.Snid,
                                                    NextActivityDescription = q.Seriennummern != null ? q.Seriennummern.NotizNextAktivitaet : "",
                                                })
                                                .ToListAsync(cancellationToken);
                foreach (var item in list)
                {
                    // The composed code is passed through RadixHelper before it is returned.
                    item.Code = RadixHelper.GetCodeWithoutDoubleYear(item.Code);
                    // HTML is stripped, then remaining tags are replaced. A result that is blank
                    // becomes null, so callers see no text instead of whitespace.
                    item.CustomerDescription = HtmlHelper.ReplaceHTMLTags(HtmlHelper.GetTextNoHTML(item.CustomerDescription));
                    if (string.IsNullOrWhiteSpace(item.CustomerDescription))
                    {
                        item.CustomerDescription = null;
                    }
                    item.TechnicalDescription = HtmlHelper.ReplaceHTMLTags(HtmlHelper.GetTextNoHTML(item.TechnicalDescription));
                    if (string.IsNullOrWhiteSpace(item.TechnicalDescription))
                    {
                        item.TechnicalDescription = null;
                    }
                    // Several activities of the same ticket get the same article set.
                    var ticketParts = parts.Where(q => q.TckID == item.TicketId).ToList();
                    var artIds = ticketParts?.Select(q => q.ArtID).Distinct().ToList();
                    // Only non-empty serial numbers count, without duplicates.
                    var snids = ticketParts?.Where(q => !string.IsNullOrEmpty(q.Snid)).Select(q => q.Snid).Distinct().ToList();
                    // Runs one awaited call per activity, so cost grows with the number of
                    // results. It combines ticket, customer, shipping address, articles and serial
                    // numbers.
                    item.Tip = await TicketHelper.GetTicketTipAsync(_ctx, item.TicketId, item.CustomerId, item.ShippingAddressId, artIds, snids, cancellationToken);
                    // True only when the ticket has at least one article with a serial number.
                    item.ShowNextActivityDescription = snids != null && snids.Any();
                    // Takes the first non-blank note, ordered by article Position and then ID. For
                    // example, notes at positions 2 and 1 yield the one at position 1. With no
                    // note, null goes through the HTML helpers.
                    item.NextActivityDescription = HtmlHelper.ReplaceHTMLTags(HtmlHelper.GetTextNoHTML(ticketParts.Where(q => !string.IsNullOrWhiteSpace(q.NextActivityDescription)).OrderBy(q => q.Position).ThenBy(q => q.ID).FirstOrDefault()?.NextActivityDescription));
                }
            }

            // May be empty when no activity passes the filters.
            return list;
        }
    }
}
