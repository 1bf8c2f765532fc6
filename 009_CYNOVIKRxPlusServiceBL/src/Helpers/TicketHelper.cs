using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.CommonTask;
using CYNOVIK.MasterData.BL.Features.V0.Employee.Time;
using CYNOVIK.RxPlusService.BL.Feature.Ticket;
using CYNOVIK.RxPlusService.BL.Common.Mapping;
using CYNOVIK.RxPlusService.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.RxPlusService.BL.Helpers;

public static partial class TicketHelper
{
    public static async Task<string> GetTicketTipAsync(ServicemanagementContext context, string ticketId,
        string customerId, string shippingAddressId, List<string> articleIds, List<string> serialnumberIds,
        CancellationToken cancellationToken)
    {
        // Without a ticket or a customer, no hint lookup is done and the result is an empty text.
        if (string.IsNullOrWhiteSpace(ticketId) || string.IsNullOrWhiteSpace(customerId))
        {
            return "";
        }
        
        var klaIds = await context.TicketsKlassifizierungen
            .Where(q => q.TckID == ticketId)
            .Select(q => q.KlaID)
            .ToListAsync(cancellationToken);

        var parameters = new List<object>();
        string AddParameter(string value)
        {
            parameters.Add(value);
            // Each call appends the value and returns its index placeholder, so the first value
            // becomes "{0}" and the third "{2}". FromSqlRaw turns these into database parameters,
            // so the values never become part of the SQL text.
            return "{" + (parameters.Count - 1) + "}";
        }

        var selectStatement = "Select * from Hinweise where Hinwservicemanagment = 1 and Hinwanzeigen = 1 and HinwnurInRadix = 0";

        // The filter opens with "((" and each optional branch closes the previous group with ")"
        // before opening "or (". The closing "))" ends the last group and the outer group. With
        // only a customer the result is "and ((KunID = {0}))".
        selectStatement += " and ((KunID = " + AddParameter(customerId);
        if (!string.IsNullOrWhiteSpace(shippingAddressId))
        {
            selectStatement += ") or (KzusAdrID = " + AddParameter(shippingAddressId);
        }
        // An empty list skips the branch, since "in ()" would not be valid SQL. The same applies
        // to the serial number and article branches.
        if (klaIds?.Count > 0)
        {
            // The customer id is added a second time as its own parameter, so this branch has its
            // own placeholder index. It also means the classification match only counts for hints
            // stored against this customer.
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
        selectStatement += "))";

        var lineSeperator = Environment.NewLine;

        // EF Core wraps the raw statement as a subquery so that the OrderBy can be added to it.
        // The raw SQL must therefore stay composable and must not carry its own ORDER BY.
        var note = await context.Hinweise
            .FromSqlRaw(selectStatement, parameters.ToArray())
            .OrderBy(q => q.Position)
            .Select(q => q.Text)
            .ToListAsync(cancellationToken);

        // If no hints match, the result is an empty string. Otherwise there is one hint text per
        // line, in Position order.
        return String.Join(lineSeperator, note);
    }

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
        var sprid = language.GetId();
        var areaClassificationIds = new List<string>();
        var classificationArea = new AreaClassificationCountry();
        var customerids = new List<string>();
        var tckids = new List<string>();
        var sprId = await userContext.Servicemanagment.GetStandardSprIdAsync(context, cancellationToken);
        var defId = await userContext.Servicemanagment.GetDefaultWerIdAsync(context, cancellationToken);
        if (viewContext.ViewIds.Any(q => q.Id == servicemanagementViewContext.SMTicketsAreaClassification.Id))
        {
            var view = await userContext.Servicemanagment.GetColumnViewAsync(context, employeeId, servicemanagementViewContext.SMTicketsAreaClassification.Id, SelectionState.Enabled, cancellationToken);
            if (view != null)
            {
                // The area view only fills areaClassificationIds when that view is part of the
                // current view context and an enabled column view exists for the employee.
                areaClassificationIds = view.Items.Select(q => q.Id).ToList();
            }
        }
        
        if (viewContext.ViewIds.Any(q => q.Id == servicemanagementViewContext.SMTicketsCustomer.Id))
        {
            // Customer ids come from the user's column view at the position the customer view has
            // in the current view context.
            var view = await userContext.Servicemanagment.GetColumnViewFromUserAsync(viewContext.ViewIds.First(q => q.Id == servicemanagementViewContext.SMTicketsCustomer.Id).Position, employeeId);
            if (view != null)
            {
                customerids = view.Select(q => q.Id).ToList();
            }
        }
        
        var aktIds = activityIds.Select(q => q.Aktid).ToList();
        // Closed is the only state excluded here. The status filter below already restricts
        // results to Created and Working.
        var tckStates = new List<SMState>() { SMState.Closed };

        List<Ticket> entities;

        // With null, "?.Any()" yields null, and "!null == true" is false. This branch therefore
        // runs only when both lists are non-null and empty. A null list takes the else branch,
        // which is why the else branch replaces null with an empty list.
        if (!ticketIdsInElaboration?.Any()==true && !ticketIds?.Any()==true)
            entities = await contextReadOnly.Tickets
                .Where(q=> q.CmpID==companyId)
                .Where(q => !tckStates.Contains(q.TckStatus))
                .Where(q => customerids.ContainsOrIsEmpty(q.KunID))
                .Where(q => aktIds.Contains(q.TckAktMitArbID) || aktIds.Contains(q.TckVerantwMitArbID))
                .Where(q => q.TckArt != TicketCategory.Task)
                .Where(q => q.TckStatus == SMState.Created || q.TckStatus == SMState.Working)
                .Where(q => !q.TckInBearbeitung || (q.TckInBearbeitung && (q.TckBearbeitetDate < DateTime.Now.AddMinutes(-20) || q.BenID == userId)))
                .ToListAsync(cancellationToken);
        else
        {
            ticketIdsInElaboration ??= [];
            ticketIds ??= [];

            // Unlike the first branch, this query does not filter by company, and it does not
            // exclude SMState.Closed through tckStates.
            entities = await contextReadOnly.Tickets
                .Where(q => customerids.ContainsOrIsEmpty(q.KunID))
                .Where(q => aktIds.Contains(q.TckAktMitArbID) || aktIds.Contains(q.TckVerantwMitArbID))
                .Where(q => q.TckArt != TicketCategory.Task)
                .Where(q => q.TckStatus == SMState.Created || q.TckStatus == SMState.Working)
                .Where(q => ticketIdsInElaboration.Contains(q.ID) || ticketIds.Contains(q.ID) || (!q.TckInBearbeitung || (q.TckInBearbeitung && (q.TckBearbeitetDate < DateTime.Now.AddMinutes(-20) || q.BenID == userId))))
                .ToListAsync(cancellationToken);
        }

        var ids = entities.Select(q => q.ID);

        var activities = await contextReadOnly.Activities
            .Where(q => q.MitArbID==employeeId || q.MitArbVertretungID==employeeId)
            .Where(q => q.TckVerantwMitArbID!=q.MitArbID && q.TckVerantwMitarbeiterVertretungID!=q.MitArbID)
            .Where(q => ids.Contains(q.TckID))
            .Select(q => new { q.Id, q.TckID, q.Position, q.MitArbID, q.Mitarbeiter, q.Bezeichnung, q.Status })
            .ToListAsync(cancellationToken);

        var plext = await userContext.Employee.GetPlanningTime(context, PlanningMode.None, cancellationToken);


        var ticketlist = entities.Select(q => new SMTicketlistDto
        {
            Id = q.ID,
            CustomerId = q.KunID,
            AreaClassificationId = q.TckAktMitArbID,
            ResponsibleEmployeeId = q.TckVerantwMitArbID,
            Text = q.Text,
            Project = plext.FirstOrDefault(w=>w.Id==q.PlID)?.Text,
            TopicArea = q.Themenbereich.Text,
            Concern = q.Anliegen,
            PlanDateTime = q.PlanBeginnDatum,
            Mode = ServicemanagementHelper.GetModeOfTicket(q),
            labor = ServicemanagementHelper.Getlabor(q),
            pauschal = ServicemanagementHelper.Getpauschal(q),
            Code = q.TckBezeichnung,
            DocumentDate = q.TckErzDatum,
            TicketNumber = q.TckNr,
            TicketNumberFull = q.TckNrVoll,
            Timestamp = q.Timestamp,
            PriorityType = q.TckPrioritaet,
            PriorityRank = q.TckPrioritaet,
            SpecialIndicatorMandatorily = q.KunSonderkennzeichenMussfelder,
            CustomerName = q.Company.Name,
            From = q.Company.Ort,
            ReportDefinition = q.DefID,
            CountryId = q.Company.LandID,
            Status = q.TckStatus,
            contract = ServicemanagementHelper.Getcontract(q),
            InBearbeitung = q.TckInBearbeitung,
            BenutzerMitArbName = q.BenMitarbeiter,
            TicketType = (TicketState?)(int?)q.TckStatus ?? TicketState.Created,
            preventDataDelete = (q.RckID != null || q.ServiceEnd == false),
            SourceTicketNumberFull = q.Details1,
        }).ToList();

        // Only the tickets that made it into the list decide which activities, articles and
        // classifications are loaded next.
        var erlIds = ticketlist.Select(q => q.Id).ToList();
        // extra laden die ticket activities gruppieren und zuweisen nach document id (tckid),
        var aktlist = await contextReadOnly.Activities
            .Where(q => erlIds.Contains(q.TckID))
            .Select(q => new TicketActivityDto
            {
                Id = q.Id,
                DocumentId = q.TckID,
                Position = q.Position,
                EmployeeId = q.MitArbID,
                Employee = q.Mitarbeiter,
                ActivityType = q.Status,
                ActivityDescription = q.Bezeichnung,
                BeginDate = q.Beginn,
                EndDate = q.Ende,
                ActivityTypeId = q.AktID,
                EmployeeSubstitutionId = q.MitArbVertretungID,
                EmployeeSubstitution = q.MitarbeiterVertretung,
            })
            .ToListAsync(cancellationToken);

        // auf jedes TicketlistDto jeweilige klassification, activities ranhängen

        var artids = ticketlist.Select(q => q.ArticleId).Distinct().ToList();
        var ticketfields = await contextReadOnly.TicketsKlassifizierungen
            .Where(q => erlIds.Contains(q.TckID))
            .ToListAsync(cancellationToken);

        // Both lookups are started before either result is read, so they are already under way
        // when their results are needed.
        var classificationTicketTask = ClassificationHelper.GetClassification(erlIds, ClassificationCategory.InformationField, context, CancellationToken.None);
        var classificationCustomerTask = ClassificationHelper.GetClassification(customerids, ClassificationCategory.InformationField, context, CancellationToken.None);

        var classificationTicket = classificationTicketTask.Result;
        var classificationCustomer = classificationCustomerTask.Result;

        var tempTicketArticles = await contextReadOnly.TicketsArticle
            .Include(w => w.Article)
            .Where(q => erlIds.Contains(q.TckID))
            .Select(q => new TicketArticleTemp()
            {
                Id = q.ID,
                TicketId = q.TckID,
                Position = q.Position,
                ArticleId = q.ArtID,
                Article = q.Bezeichnung,
                ArticleDescription = q.ArtBezeichnung,
                ArticleModel = q.Model,
                SerialNumberId = q.PosSnid,
                SerialNumber = q.PosSerialnummer,
                SerialNumberLocation = q.PosSerialLocation,
                SerialNumberManufacturerNumber = q.PosSerialLocation,
            })
            .ToListAsync(cancellationToken);

        var serialnumberIds = ticketlist.Where(q => !String.IsNullOrEmpty(q.SerialNumberId)).Select(q => q.SerialNumberId).ToList();
        var selectedPosIds = await context.SerialNumbers
            .Where(q => serialnumberIds.Contains(q.ID))
            .Select(q => q.POSID)
            .Distinct()
            .ToListAsync();

        var additionalClassifications = await context.PosFields
            .Where(q => selectedPosIds.Contains(q.POSID))
            .GroupBy(q=>q.POSID)
            .Select(q=>new {tckid = q.Key, count = q.Count()})
            .ToListAsync();



        var additionalTicketKlas = await context.TicketsKlassifizierungen
            .Where(q => erlIds.Contains(q.TckID))
            .GroupBy(q=>q.TckID)
            .Select(q=> new { tckid = q.Key, count = q.Count()} )
            .ToListAsync();

        // This merges the position-field counts and the ticket classification counts. A key found
        // in both sources gets the sum of both counts.
        var additionalKlaDict = new Dictionary<string, int>();


        foreach (var item in additionalClassifications)
        {
            if (additionalKlaDict.ContainsKey(item.tckid))
                additionalKlaDict[item.tckid] += item.count;
            else
                additionalKlaDict[item.tckid] = item.count;
        }

        foreach (var item in additionalTicketKlas)
        {
            if (additionalKlaDict.ContainsKey(item.tckid))
                additionalKlaDict[item.tckid] += item.count;
            else
                additionalKlaDict[item.tckid] = item.count;
        }


        foreach (var item in ticketlist)
        {
            var ticket = item;

            var tempTicketArticle = tempTicketArticles.Where(q => q.TicketId == item.Id);
            // ToList materialises the filtered articles once, so the mapping below does not scan
            // the full article list again.
            tempTicketArticle = tempTicketArticle.Distinct().ToList();

            item.TicketArticle = tempTicketArticle.Select(q => new TicketArticleDto
            {
                Id = q.Id,
                TicketId = q.TicketId,
                Position = q.Position,
                ArticleId = q.ArticleId,
                Article = q.Article,
                ArticleDescription = q.ArticleDescription,
                ArticleModel = q.ArticleModel,
                SerialNumberId = q.SerialNumberId,
                SerialNumber = q.SerialNumber,
                SerialNumberLocation = q.SerialNumberLocation,
                SerialNumberManufacturerNumber = q.SerialNumberManufacturerNumber,
            }).ToList();

            // A ticket without a plan date is typed as NoDate so that no start date is shown for
            // it.
            item.StartDateTypeContext = item.PlanDateTime == null ? DateTimeCategory.NoDate : DateTimeCategory.PlanDateTime;

            item.ActivityTypeId = ticket.AreaClassificationId;
            // The area classification is the default. The contract type replaces it only when a
            // contract text exists and its type id differs.
            if (item.contract != null && item.contract != "" && item.ContractTypeId != item.AreaClassificationId)
            {
                item.ActivityTypeId = item.ContractTypeId;
            }


            var aktAry = aktlist.Where(q => q.DocumentId == item.Id);
            // Activities are attached in Position order. A ticket without activities gets an empty
            // list.
            item.ticketActivity = aktAry != null ? aktAry.OrderBy(q=>q.Position).ToList() : new List<TicketActivityDto>();

            // For Abt tickets the status is moved one step back: Open becomes Created and Working
            // becomes Open. The else-if makes sure a ticket moved to Open is not moved again.
            if (ticket?.TicketType == TicketState.Abt && item.StatusOfTicket == SMState.Open)
                item.StatusOfTicket = SMState.Created;
            else if (ticket?.TicketType == TicketState.Abt && item.StatusOfTicket == SMState.Working)
                item.StatusOfTicket = SMState.Open;

            item.labor_travel = false;

            // The labor_travel flag is set only for Serv tickets whose cost processing is labor
            // and hotel without travel. It is reset to false just before this check.
            if (ticket?.TicketType == TicketState.Serv && item.costProcessingType == TPt.LaborAndHotelWithoutTravel)
            {
                item.labor_travel = true;

            }

            item.ticketKlassifizierung = ticketfields.Where(q=>q.TckID==item.Id).Select(q => new TicketKlassifizierungDto
            {
                Id = q.ID,
                TicketId = q.TckID,
                Position = q.Position,
                ClassificationId = q.KlaID,
                Value = q.Wert,
                ValueFrom = q.WertVon,
                ValueTo = q.WertBis,
                SpecialIdentifier = q.Identifier,
                SpecialIdentifier2 = q.Identifier2
            }).ToList();


            var classification = classificationTicket.Where(q => q.Tckid == item.Id).Select(q => q.Classification);
            item.TicketKlassifizierung = classification != null ? classification.ToList() : new List<Classification>();

            // adding customer klassifizierung here
            var customerKlasifizierung = classificationCustomer.Where(q => q.Tckid == item.Id).Select(q => q.Classification);
            var countItemsInTKLA = customerKlasifizierung.Count();

            // For example, 3 customer classifications and 5 additional ones give "3+5". Without an
            // additional entry, the text is just "3".
            if (additionalKlaDict.TryGetValue(ticket.Id, out int value))
                item.NumberOfClassification = $"{countItemsInTKLA}+{value}";
            else
                item.NumberOfClassification = $"{countItemsInTKLA}";


            // When no customer classification has the customer's id, the list is rebuilt as the
            // customer classifications without NoClassificationId, followed by the ticket
            // classifications.
            if (customerKlasifizierung?.Any(w => w.Id == item.CustomerId) == false)
                item.TicketKlassifizierung = customerKlasifizierung.Where(w => w.Id != NoClassificationId).Concat(classification).ToList();


            item.tid = item.TicketNumber;

            if (ticket?.TicketType == TicketState.Ortz)
            {
                item.IsLocalService = true;
            }
        }


        // Tickets marked as in elaboration are removed only after all of the mapping above has
        // run, so the counts and lists are built for them too.
        ticketlist = ticketlist.Where(q => q.IsInElaboration == false).ToList();


        return ticketlist;
    }

    /// <summary>
    /// This is the flat projection target for ticket article rows, which is then copied into
    /// TicketArticleDto for each ticket.
    /// </summary>
    private class TicketArticleTemp
    {
        public string Id { get; set; }
        public string TicketId { get; set; }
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
