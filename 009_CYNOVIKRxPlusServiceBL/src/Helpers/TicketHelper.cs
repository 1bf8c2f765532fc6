/*
 * Provides two service-management queries: a combined note text for a ticket, and the rows of the
 * ticket list. GetTicketTipAsync reads the ticket's classification ids and builds a raw SQL filter
 * over Hinweise, passing every value as a positional parameter. It then joins the matching texts
 * in position order. GetSMTicketlist loads tickets through the read-only context with their
 * related data, filtered either company-wide or by the given id lists. It then loads planning
 * times, activities and articles for only those tickets and merges them into each row in memory.
 */
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Employee.Time;
using CYNOVIK.RxPlusService.BL.Feature.Ticket;
using CYNOVIK.RxPlusService.BL.Common.Enums;
using CYNOVIK.RxPlusService.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.RxPlusService.BL.Helpers;

public static partial class TicketHelper
{
    /// <summary>
    /// Returns the note texts that apply to a ticket, one per line, matched by customer, shipping
    /// address, ticket classification, serial number or article. Every criterion that is given adds
    /// one more ORed alternative to the filter.
    /// </summary>
    public static async Task<string> GetTicketTipAsync(ServicemanagementContext context, string ticketId,
        string customerId, string shippingAddressId, List<string> articleIds, List<string> serialnumberIds,
        CancellationToken cancellationToken)
    {
        // Without a ticket or customer there is nothing to match, so no query runs and the result
        // is an empty string.
        if (string.IsNullOrWhiteSpace(ticketId) || string.IsNullOrWhiteSpace(customerId))
        {
            return "";
        }
        
        // These classification ids are used only to add the alternative that matches customer
        // together with classification.
        var klaIds = await context.TicketsKlassifizierungen
            .Where(q => q.TckID == ticketId)
            .Select(q => q.KlaID)
            .ToListAsync(cancellationToken);

        var parameters = new List<object>();
        // Appends the value to the parameter array and returns its positional placeholder. For
        // example, the first call returns "{0}" and the second "{1}". FromSqlRaw turns each
        // placeholder into a database parameter, so no value is concatenated into the SQL text.
        string AddParameter(string value)
        {
            parameters.Add(value);
            return "{" + (parameters.Count - 1) + "}";
        }

        // These fixed flag conditions apply to every alternative, because the alternatives sit
        // inside one parenthesised group ANDed to them.
        var selectStatement = "Select * from Hinweise where Hinwservicemanagment = 1 and Hinwanzeigen = 1 and HinwnurInRadix = 0";

        // Opens two parentheses: the group of alternatives and the first alternative. Each later
        // branch closes the previous alternative with ")" and opens its own, and the final "))"
        // closes the last one and the group.
        selectStatement += " and ((KunID = " + AddParameter(customerId);
        if (!string.IsNullOrWhiteSpace(shippingAddressId))
        {
            selectStatement += ") or (KzusAdrID = " + AddParameter(shippingAddressId);
        }
        if (klaIds?.Count > 0)
        {
            // The customer id is added again as a fresh parameter, because each placeholder refers
            // to its own array entry.
            selectStatement += ") or (KunID = " + AddParameter(customerId) + " and KlaID in (" + string.Join(",", klaIds.Select(AddParameter)) + ")";
        }
        if (serialnumberIds?.Count > 0)
        {
            selectStatement += ") or (Snid in (" + string.Join(",", serialnumberIds.Select(AddParameter)) + ")";
        }
        if (articleIds?.Count > 0)
        {
            selectStatement += ") or (ArtID in (" + string.Join(",", articleIds.Select(AddParameter)) + ")";
        }
        // Example with customer, shipping address and two classifications: "and ((KunID = {0}) or
        // (KzusAdrID = {1}) or (KunID = {2} and KlaID in ({3},{4})))", with five parameters.
        selectStatement += "))";

        var lineSeperator = Environment.NewLine;

        // Ordering and projection are composed on top of the raw SQL, so only the texts come back,
        // sorted by Position.
        var note = await context.Hinweise
            .FromSqlRaw(selectStatement, parameters.ToArray())
            .OrderBy(q => q.Position)
            .Select(q => q.Text)
            .ToListAsync(cancellationToken);

        // When nothing matches, joining the empty list yields an empty string.
        return String.Join(lineSeperator, note);
    }

    /// <summary>
    /// Builds the service-management ticket list rows, including plan times, addresses, priority,
    /// state, employees, the first article and the activity employees of each ticket.
    /// </summary>
    public static async Task<List<SMTicketlistDto>> GetSMTicketlist(ServicemanagementContext context,
        UserContext userContext,
        ServicemanagementContextReadOnly contextReadOnly,
        ServicemanagementViewContext servicemanagementViewContext,
        ViewContext viewContext,
        IPackUty packUty,
        List<string> ticketIds,
        List<string> ticketIdsInElaboration,
        List<ServicemanagementHelper.TicketActivityId> activityIds,
        string companyId,
        string userId,
        string employeeId,
        UserLanguage language,
        CancellationToken cancellationToken)
    {
        // Without activity ids (the ids path) no activity filter applies; otherwise only the
        // tickets of the given activities are listed.
        var aktIds = activityIds?.Select(q => q.Tckid).ToList();
        // States excluded in the company-wide query.
        var tckStates = new List<SMState>() { SMState.Closed };

        // Everything the list shows of a ticket (document, customer, contact, priority, state,
        // employees, team, invoicing type) is loaded with it.
        var tickets = contextReadOnly.Tickets
            .Include(q => q.Register_TckRegID)
            .Include(q => q.Dokumente).ThenInclude(q => q.Kunden).ThenInclude(q => q.Adressen)
            .Include(q => q.Dokumente).ThenInclude(q => q.KundenZusatzAdressen).ThenInclude(q => q.Adressen)
            .Include(q => q.Dokumente).ThenInclude(q => q.Kontakte)
            .Include(q => q.Prioritaeten)
            .Include(q => q.SMZustaende)
            .Include(q => q.Mitarbeiter_TckAktMitArbID)
            .Include(q => q.Mitarbeiter_TckVerantwMitArbID)
            .Include(q => q.Teams_TckAktTeamID)
            .Include(q => q.SMFakturierArten);

        List<TicketsDb> entities;

        // Because "!" binds before "==", a null list gives "!null", which is null, and null ==
        // true is false. The company-wide branch therefore runs only when both lists are non-null
        // and empty. A null list leads to the else branch, where it counts as empty.
        if (!ticketIdsInElaboration?.Any()==true && !ticketIds?.Any()==true)
            entities = await tickets
                .Where(q=> q.FirmaID==companyId)
                .Where(q => !tckStates.Contains((SMState)q.SMZustaende.Status))
                .Where(q => aktIds == null || aktIds.Contains(q.ID))
                .Where(q => !q.Template)
                .Where(q => q.SMZustaende.Status == (int)SMState.Created || q.SMZustaende.Status == (int)SMState.Working)
                .ToListAsync(cancellationToken);
        else
        {
            // Null lists become empty so the Contains filters below can be translated. In this
            // branch the given ids, not the company or closed-state filter, decide which tickets
            // are returned.
            ticketIdsInElaboration ??= [];
            ticketIds ??= [];

            entities = await tickets
                .Where(q => aktIds == null || aktIds.Contains(q.ID))
                .Where(q => !q.Template)
                .Where(q => q.SMZustaende.Status == (int)SMState.Created || q.SMZustaende.Status == (int)SMState.Working)
                .Where(q => ticketIdsInElaboration.Contains(q.ID) || ticketIds.Contains(q.ID))
                .ToListAsync(cancellationToken);
        }

        // Ids of the loaded tickets, used to restrict the planning-time query.
        var ids = entities.Select(q => q.ID).ToList();

        // Planning times of the listed tickets; the plan date of a ticket comes from them when it
        // has one in editing, otherwise from the ticket's own begin and end.
        var plext = await contextReadOnly.SMPlanzeiten
            .Where(q => ids.Contains(q.TckID))
            .Select(q => new PlanningTimeDto
            {
                Id = q.ID,
                TicketId = q.TckID,
                ActivityId = q.AktID,
                TicketState = q.Tickets.SMZustaende != null ? (SMState)q.Tickets.SMZustaende.Status : SMState.None,
                ActivityState = q.Aktivitaeten != null && q.Aktivitaeten.SMZustaende != null ? (SMState)q.Aktivitaeten.SMZustaende.Status : SMState.None,
                EmployeeId = q.MitArbID,
                Date = q.Datum,
                From = q.ZeitVon,
                Until = q.ZeitBis,
            })
            .ToListAsync(cancellationToken);


        // Rows are built in memory from the already loaded entities and their included navigation
        // data.
        var ticketlist = entities.Select(q =>
        {
            // Each call receives the full planning-time list along with the ticket id and the
            // ticket's own document date and begin and end values.
            var plantime = ServicemanagementHelper.GetPlanningDateTime(plext, q.ID, q.Dokumente?.Datum, q.DokZeit, q.Beginn, q.BeginnZeit, q.EndeZeit, employeeId, cancellationToken);
            var customerAddress = q.Dokumente?.Kunden?.Adressen;
            var shippingAddress = q.Dokumente?.KundenZusatzAdressen?.Adressen;
            // Formats the location as "Strasse Hausnummer, PLZ Ort". It stays null when the
            // document has no customer address.
            var customerLocation = customerAddress == null ? null : string.Format("{0} {1}, {2} {3}", customerAddress.Strasse, customerAddress.Hausnummer, customerAddress.PLZ, customerAddress.Ort);
            var shippingAddressLocation = shippingAddress == null ? null : string.Format("{0} {1}, {2} {3}", shippingAddress.Strasse, shippingAddress.Hausnummer, shippingAddress.PLZ, shippingAddress.Ort);
            return new SMTicketlistDto
            {
                Id = q.ID,
                DocumentId = q.DokID,
                Code = RadixHelper.GetCodeWithoutDoubleYear(string.Format("{0}-{1}-{2}", q.Register_TckRegID?.Kode?.Trim(), q.KJahr, q.Nummer)),
                DocumentDate = plantime.DocumentDate.GetValueOrDefault(),
                DateTimeForOrder = plantime.DateTimeForOrder,
                PlanDate = plantime.PlanDate,
                PlanStartTime = plantime.PlanStartTime,
                PlanEndTime = plantime.PlanEndTime,
                PlanDateTimeForOrder = plantime.PlanDateTimeForOrder,
                AddressId = q.Dokumente?.Kunden?.AdrID,
                CustomerId = q.Dokumente?.KunID,
                Customer = customerAddress?.Bezeichnung?.Trim(),
                CustomerLocation = customerLocation,
                ShippingAddressId = q.Dokumente?.KzusAdrID,
                ShippingAddress = shippingAddress?.Bezeichnung?.Trim(),
                ShippingAddressLocation = shippingAddressLocation,
                ContactId = q.Dokumente?.KontaktID,
                Contact = q.Dokumente?.Kontakte?.Bezeichnung,
                Description = q.Beschreibung,
                CustomerDescription = q.KundenText,
                TechnicalDescription = q.TechnischenText,
                PriorityId = q.PriorID,
                PriorityCode = q.Prioritaeten?.Kode?.Trim(),
                PriorityDescription = q.Prioritaeten == null ? null : CommonHelper.GetLanguageDescription(language, q.Prioritaeten.Bezeichnung1, q.Prioritaeten.Bezeichnung2, q.Prioritaeten.Bezeichnung3),
                Priority = q.Prioritaeten?.Folge ?? 0,
                PriorityType = (PriorityType)(q.Prioritaeten?.Outlook ?? 0),
                PriorityColorHex = q.Prioritaeten == null ? null : CommonHelper.RadixRgbIntToHex(q.Prioritaeten.Farbe),
                StateId = q.SMZustandID,
                State = q.SMZustaende == null ? null : (SMState)q.SMZustaende.Status,
                StateCode = q.SMZustaende?.Kode?.Trim(),
                StateDescription = q.SMZustaende == null ? null : CommonHelper.GetLanguageDescription(language, q.SMZustaende.Bezeichnung1, q.SMZustaende.Bezeichnung2, q.SMZustaende.Bezeichnung3),
                EmployeeId = q.TckAktMitArbID,
                Employee = q.Mitarbeiter_TckAktMitArbID == null ? null : string.Format("{0} {1}", q.Mitarbeiter_TckAktMitArbID.Vorname, q.Mitarbeiter_TckAktMitArbID.Nachname),
                Team = q.Teams_TckAktTeamID == null ? null : CommonHelper.GetLanguageDescription(language, q.Teams_TckAktTeamID.Bezeichnung1, q.Teams_TckAktTeamID.Bezeichnung2, q.Teams_TckAktTeamID.Bezeichnung3),
                EmployeeIdResponsible = q.TckVerantwMitArbID,
                EmployeeResponsible = q.Mitarbeiter_TckVerantwMitArbID == null ? null : string.Format("{0} {1}", q.Mitarbeiter_TckVerantwMitArbID.Vorname, q.Mitarbeiter_TckVerantwMitArbID.Nachname),
                InvoicingTypeId = q.SMFakArtID,
                InvoicingType = q.SMFakturierArten == null ? null : string.Format("{0} - {1}", q.SMFakturierArten.Kode.Trim(), CommonHelper.GetLanguageDescription(language, q.SMFakturierArten.Bezeichnung1, q.SMFakturierArten.Bezeichnung2, q.SMFakturierArten.Bezeichnung3)),
                Location = shippingAddressLocation ?? customerLocation,
                SmTicketType = ticketIdsInElaboration?.Contains(q.ID) == true ? SMTicketType.InElaboration : SMTicketType.None,
            };
        }).ToList();

        // Only the tickets that made it into the list decide which activities and articles are
        // loaded next.
        var erlIds = ticketlist.Select(q => q.Id).ToList();
        // extra laden die ticket activities gruppieren und zuweisen nach document id (tckid),
        var aktlist = await contextReadOnly.Aktivitaeten
            .Where(q => erlIds.Contains(q.TckID))
            .Select(q => new
            {
                DocumentId = q.TckID,
                EmployeeId = q.MitArbID,
                Employee = q.Mitarbeiter == null ? null : q.Mitarbeiter.Vorname + " " + q.Mitarbeiter.Nachname,
            })
            .ToListAsync(cancellationToken);

        // Loaded for the listed tickets only. The loop below picks one article per ticket from
        // this list.
        var tempTicketArticles = await contextReadOnly.TicketsArtikel
            .Where(q => erlIds.Contains(q.TckID))
            .Select(q => new TicketArticleTemp()
            {
                Id = q.ID,
                TicketId = q.TckID,
                Position = q.Position,
                ArticleId = q.ArtID,
                Article = q.Artikel.Kode.Trim(),
                ArticleDescription = q.Artikel.SuchText.Trim(),
                ArticleModel = q.Artikel.Modell.Trim(),
                SerialNumberId = q.Snid,
                SerialNumber = q.Seriennummern.Seriennummer.Trim(),
                SerialNumberLocation = q.Seriennummern.Standort.Trim(),
                SerialNumberManufacturerNumber = q.Seriennummern.HerstellerSeriennummer.Trim(),
            })
            .ToListAsync(cancellationToken);


        // Matching is done in memory by scanning the article and activity lists for each row.
        foreach (var item in ticketlist)
        {
            // The list row shows the ticket's first article by position.
            var tempTicketArticle = tempTicketArticles.Where(q => q.TicketId == item.Id).OrderBy(q => q.Position).FirstOrDefault();
            // A ticket without articles keeps its article and serial-number fields unset.
            if (tempTicketArticle != null)
            {
                item.ArticleId = tempTicketArticle.ArticleId;
                item.Article = tempTicketArticle.Article;
                item.ArticleDescription = tempTicketArticle.ArticleDescription;
                item.ArticleModel = tempTicketArticle.ArticleModel;
                item.SerialnumberId = tempTicketArticle.SerialNumberId;
                item.Serialnumber = tempTicketArticle.SerialNumber;
                item.SerialnumberLocation = tempTicketArticle.SerialNumberLocation;
                item.SerialnumberManufacturerNumber = tempTicketArticle.SerialNumberManufacturerNumber;
            }

            // Each employee with an activity on the ticket is listed once.
            item.ActivityEmployees = aktlist.Where(q => q.DocumentId == item.Id && !string.IsNullOrEmpty(q.EmployeeId))
                .DistinctBy(q => q.EmployeeId)
                .Select(q => new ActivityEmployee { EmployeeId = q.EmployeeId, Employee = q.Employee })
                .ToList();
        }


        // Rows keep the order in which the ticket query returned them, because no sorting is
        // applied here.
        return ticketlist;
    }

    /// <summary>
    /// Holds one projected ticket article row, so the loop can pick each ticket's lowest-position
    /// article and copy its fields onto the list row.
    /// </summary>
    private class TicketArticleTemp
    {
        public string Id { get; set; }
        public string TicketId { get; set; }
        /// <summary>
        /// Used to order a ticket's articles; the smallest position is taken.
        /// </summary>
        public int Position { get; set; }
        public string ArticleId { get; set; }
        public string Article { get; set; }
        public string ArticleDescription { get; set; }
        public string ArticleModel { get; set; }
        public string SerialNumberId { get; set; }
        public string SerialNumber { get; set; }
        public string SerialNumberLocation { get; set; }
        public string SerialNumberManufacturerNumber { get; set; }
    }
}
