/*
 * Static helpers for service management. They pick a ticket's plan time and build sortable date
 * strings, resolve an access level through a chain of fallback lookups, and write an access-data
 * history row. They also map a monitoring code to an enum, collect the ticket and activity ids a
 * user's employee record should load, and narrow an activity query by state. The methods share no
 * state: each one gets its contexts and package interfaces from the caller and works only with
 * those.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0;
using CYNOVIK.MasterData.BL.Features.V0.Employee.Time;
using CYNOVIK.MasterData.BL.Infrastructure.Customer;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Common.Helpers
{
    public class ServicemanagementHelper
    {
        /// <summary>
        /// Starts from the passed begin date and times and replaces them with a matching entry from
        /// planingTimes when one exists. Then it builds two sortable strings, one from the document
        /// date and one from the plan values. A null or empty planingTimes leaves the passed plan
        /// values unchanged.
        /// </summary>
        public static Plantime GetPlanningDateTime(List<PlanningTimeDto> planingTimes, string tckId, System.DateTime? documentDate
                                                 , int documentTime, System.DateTime? beginDate, int beginTime, int endTime, string mitarbId, CancellationToken cancellationToken)
        {
            // A null documentDate is passed on as the default DateTime, so RadixHelper always
            // receives a value.
            var result = new Plantime
            {
                DocumentDate = RadixHelper.yyyymmddToDateTime("", documentDate.GetValueOrDefault()),
                DateTimeForOrder = "",
                PlanDateTimeForOrder = "",
                PlanDate = beginDate,
                PlanStartTime = beginTime,
                PlanEndTime = endTime
            };

            if (planingTimes != null && planingTimes.Any())
            {
                // First choice is entries for this ticket whose activity is in Editing and that
                // carry an ActivityId, sorted by Date and then From.
                var plantimeTicketWithActivity = planingTimes.Where(q => q.TicketId == tckId && q.ActivityState == SMState.Editing && !string.IsNullOrEmpty(q.ActivityId)).OrderBy(q => q.Date).ThenBy(q => q.From).ToList();
                // Used only when no activity-level entry exists: ticket-level entries (ticket
                // state Editing, no ActivityId) for the same ticket.
                if (plantimeTicketWithActivity == null || !plantimeTicketWithActivity.Any())
                    plantimeTicketWithActivity = planingTimes.Where(q => q.TicketId == tckId && q.TicketState == SMState.Editing && string.IsNullOrEmpty(q.ActivityId)).OrderBy(q => q.Date).ThenBy(q => q.From).ToList();

                if (plantimeTicketWithActivity?.Count > 0)
                {
                    // Prefers entries for the given employee. When the employee has none, all
                    // candidates for the ticket are kept, so some other employee's plan time can
                    // still be chosen.
                    var plantimes = plantimeTicketWithActivity.Where(q => q.EmployeeId == mitarbId).ToList();
                    if (plantimes?.Count == 0) plantimes = plantimeTicketWithActivity;

                    // Takes the earliest entry dated today or later. If every entry lies in the
                    // past, it falls back to the earliest entry overall.
                    var plantime = plantimes.Where(q => q.Date >= System.DateTime.Today).OrderBy(q => q.Date).FirstOrDefault();
                    if (plantime == null) plantime = plantimes.OrderBy(q => q.Date).FirstOrDefault();

                    if (plantime != null)
                    {
                        // The chosen entry overrides all three plan fields together, so date and
                        // times always come from the same entry.
                        result.PlanDate = plantime.Date;
                        result.PlanStartTime = (int)plantime.From;
                        result.PlanEndTime = (int)plantime.Until;
                    }
                }
            }

            // The date part is yyyyMMdd, zero-padded. A positive documentTime is appended
            // unpadded, so date 2024-03-05 with time 930 gives "20240305-930". A time of zero or
            // less gives "20240305-00000".
            result.DateTimeForOrder = $"{result.DocumentDate.GetValueOrDefault().Year:0000}{result.DocumentDate.GetValueOrDefault().Month:00}{result.DocumentDate.GetValueOrDefault().Day:00}";
            if (documentTime > 0)
                result.DateTimeForOrder = $"{result.DateTimeForOrder}-{documentTime}";
            else
                result.DateTimeForOrder = result.DateTimeForOrder + "-00000";

            result.PlanDateTimeForOrder = "";
            // The plan string is built only when PlanDate has a value after DateTime.MinValue;
            // otherwise it stays empty.
            if (result.PlanDate.GetValueOrDefault(System.DateTime.MinValue) > System.DateTime.MinValue)
            {
                // Start and end are each padded to five digits, with zero or negative values
                // written as 00000. Date 2024-03-05, start 800 and end 1630 give
                // "20240305-00800-01630".
                result.PlanDateTimeForOrder = $"{result.PlanDate.GetValueOrDefault().Year:0000}{result.PlanDate.GetValueOrDefault().Month:00}{result.PlanDate.GetValueOrDefault().Day:00}";
                if (result.PlanStartTime > 0)
                    result.PlanDateTimeForOrder = $"{result.PlanDateTimeForOrder}-{result.PlanStartTime:00000}";
                else
                    result.PlanDateTimeForOrder = result.PlanDateTimeForOrder + "-00000";

                if (result.PlanEndTime > 0)
                    result.PlanDateTimeForOrder = $"{result.PlanDateTimeForOrder}-{result.PlanEndTime:00000}";
                else
                    result.PlanDateTimeForOrder = result.PlanDateTimeForOrder + "-00000";
            }
            return result;
        }

        /// <summary>
        /// Return type of GetPlanningDateTime. It carries the resolved document date, the plan date
        /// and times, and the two strings built from them.
        /// </summary>
        public class Plantime
        {
            public System.DateTime? DocumentDate { get; set; }
            public string DateTimeForOrder { get; set; }
            public System.DateTime? PlanDate { get; set; }
            public int PlanStartTime { get; set; }
            public int PlanEndTime { get; set; }
            public string PlanDateTimeForOrder { get; set; }
        }


        /// <summary>
        /// The company setting read through packAcslib decides which path runs. When the setting is
        /// exactly "1", a fallback chain runs. Otherwise a single GetzugriffslevelAsync call gives
        /// the result.
        /// </summary>
        public static async Task<int> GetZugriffslevel(ServicemanagementContext context, IPackAcslib packAcslib, IPackZugriff packZugriff, string companyId, string userId, string usergroupId, string customerId, string kzdgrpid)
        {
            // Value the lookups return when they found nothing; it moves the chain to the next
            // lookup.
            int nodataneeded = -1;
            int zugriffslevelBenutzer = 110; //Benutzer
            int zugriffslevelUser = 120; //User
            var einstellungHelperWithAndWithoutMandant = await packAcslib.GeteinstellungenstringAsync(context, companyId, "SM", "ERWZUGRIFFSDATENVERWALTUNG", "", "");
            if (!string.IsNullOrWhiteSpace(einstellungHelperWithAndWithoutMandant) && einstellungHelperWithAndWithoutMandant == "1")
            {
                // Each later lookup runs only while the level is still -1. The order is: extended
                // lookup by user, customer and kzdgrpid; then a select with 110 and userId; then a
                // select with 120 and usergroupId. A -1 after all three becomes 0.
                decimal? zugriffsLevel = await packZugriff.GetzugriffslevelerweitertAsync(context, userId, customerId, kzdgrpid, companyId, "");

                if (zugriffsLevel == (decimal)nodataneeded)
                    zugriffsLevel = await packZugriff.Getzugriffslevel_SelectAsync(context, zugriffslevelBenutzer, userId, "", "", "", "", companyId, "", "");

                if (zugriffsLevel == (decimal)nodataneeded)
                    zugriffsLevel = await packZugriff.Getzugriffslevel_SelectAsync(context, zugriffslevelUser, "", "", "", "", usergroupId, companyId, "", "");

                if (zugriffsLevel == (decimal)nodataneeded)
                    zugriffsLevel = 0;

                // The decimal is truncated to int. A null from the last lookup throws on .Value,
                // because null is not equal to -1 and so is not replaced by 0.
                return (int)zugriffsLevel.Value;
            }

            // This path has no -1 fallback, so whatever the lookup returns is returned, truncated
            // to int.
            decimal? zugriffsLevelObsolete = await packZugriff.GetzugriffslevelAsync(context, companyId, userId, usergroupId, customerId);
            return (int)zugriffsLevelObsolete.Value;
        }

        /// <summary>
        /// Runs the same fallback chain as the setting-enabled branch of GetZugriffslevel, but
        /// always, without reading any setting.
        /// </summary>
        public static async Task<int> GetErweiteterZugriffslevel(ServicemanagementContext context, IPackZugriff packZugriff, string companyId, string userId, string usergroupId, string customerId, string kzdgrpid)
        {
            int nodataneeded = -1;
            int zugriffslevelBenutzer = 110; //Benutzer
            int zugriffslevelUser = 120; //User

            decimal? zugriffsLevel = await packZugriff.GetzugriffslevelerweitertAsync(context, userId, customerId, kzdgrpid, companyId, "");

            if (zugriffsLevel == (decimal)nodataneeded)
                zugriffsLevel = await packZugriff.Getzugriffslevel_SelectAsync(context, zugriffslevelBenutzer, userId, "", "", "", "", companyId, "", "");

            if (zugriffsLevel == (decimal)nodataneeded)
                zugriffsLevel = await packZugriff.Getzugriffslevel_SelectAsync(context, zugriffslevelUser, "", "", "", "", usergroupId, companyId, "", "");

            if (zugriffsLevel == (decimal)nodataneeded)
                zugriffsLevel = 0;
            return (int)zugriffsLevel.Value;
        }


        /// <summary>
        /// Builds a readable protocol text and stores it with the raw access details as one history
        /// row.
        /// </summary>
        public static async Task WriteAccessdataProtocoll(ServicemanagementContext context, CustomerContextReadOnly customerContextReadOnly, UserContext userContext
                                                            , string companyId, string userId, string customerId, string accessdataId, HistoricalAccessdataType historicalAccessdataType
                                                            , string password, CancellationToken cancellationToken)
        {
            // An enum value not handled below leaves the label empty. The numeric value is still
            // stored in Art.
            var zugriffsArt = "";
            if (historicalAccessdataType == HistoricalAccessdataType.Show)
                zugriffsArt = "Show";
            if (historicalAccessdataType == HistoricalAccessdataType.ShowPassword)
                zugriffsArt = "ShowPassword";
            if (historicalAccessdataType == HistoricalAccessdataType.EditPassword)
                zugriffsArt = "EditPassword";
            if (historicalAccessdataType == HistoricalAccessdataType.Edit)
                zugriffsArt = "Edit";
            if (historicalAccessdataType == HistoricalAccessdataType.GenerateOtp)
                zugriffsArt = "Generate OTP";

            //Benutzer
            var b = await userContext.Benutzer.Where(q => q.ID == userId)
                 .Select(q => new { q.ID, q.Kode })
                 .FirstOrDefaultAsync(cancellationToken);

            // The user code is trimmed and appended only when the user exists, for example
            // "ShowPassword - User:ab".
            if (b != null)
                zugriffsArt = zugriffsArt + " - User:" + b.Kode.Trim();

            //Kunde
            var k = await customerContextReadOnly.Kunden.Where(q => q.ID == customerId)
                 .Select(q => new { q.ID, q.Nummer, q.Adressen.Bezeichnung })
                 .FirstOrDefaultAsync(cancellationToken);

            // Customer number and address name are appended after the user part, giving for
            // example "ShowPassword - User:ab - Customer:1001 - Name". A customer that is not
            // found adds nothing.
            if (k != null)
                zugriffsArt = $"{zugriffsArt} - Customer:{k.Nummer} - {k.Bezeichnung}";

            // ComputerName is fixed to "API" and the timestamp is the local server time. The
            // password argument is stored in HistZugPwd as passed.
            var zugriff = new HistoryZugriffsdatenDb
            {
                FirmaID = companyId,
                ComputerName = "API",
                DatumZeit = System.DateTime.Now,
                BenID = userId,
                KzdID = accessdataId,
                KunId = customerId,
                Art = (int)historicalAccessdataType,
                HistZugPwd = password,
                ProtText = zugriffsArt
            };

            context.HistoryZugriffsdaten.Add(zugriff);
            // SaveChangesAsync commits every pending change tracked by this context, not only the
            // new history row.
            await context.SaveChangesAsync(cancellationToken);
        }


        /// <summary>
        /// TryParse accepts any numeric string, even one with no matching member. IsDefined is what
        /// sends such codes to Unknown.
        /// </summary>
        public static MonitoringType GetMonitoringType(int snmonitoring)
        {
            if (Enum.TryParse(snmonitoring.ToString(), out MonitoringType monitoringType)
                && Enum.IsDefined(typeof(MonitoringType), monitoringType))
            {
                return monitoringType;
            }

            return MonitoringType.Unknown;
        }


        /// <summary>
        /// Result of GetTicketvaluesToLoad. EmployeeId is empty and the lists are empty when no
        /// employee or no activity was found.
        /// </summary>
        public class TicketvaluesToLoad
        {
            public string EmployeeId { get; set; }
            public List<string> TicketIds { get; set; }
            public List<string> TicketIdsInElaboration { get; set; }
            /// <summary>
            /// Ticket and activity pairs, which may repeat when planned-time activities overlap the
            /// view results.
            /// </summary>
            public List<TicketActivityId> ActivityIds { get; set; }
        }

        public class TicketActivityId
        {
            public string Tckid { get; set; }
            public string Aktid { get; set; }
        }


        /// <summary>
        /// A non-blank ticketId short-circuits everything: only TicketIds is filled, and EmployeeId
        /// stays empty. Otherwise the employee is resolved from company and user, and its
        /// activities are read from the view. Those activities narrow the ticket list.
        /// </summary>
        public static async Task<TicketvaluesToLoad> GetTicketvaluesToLoad(ServicemanagementContextReadOnly contextReadOnly, ServicemanagementContext context, ViewContext viewContext
                                                 , IPackUty packUty, string companyId, string userId, SMState state, bool ticketlistQuerySearchAlsoInPlannedTimes, string ticketId
                                                 , CancellationToken cancellationToken)
        {
            var result = new TicketvaluesToLoad { EmployeeId = "", TicketIds = new List<string>(), TicketIdsInElaboration = new List<string>(), ActivityIds = new List<TicketActivityId>() };
            if (!string.IsNullOrWhiteSpace(ticketId))
            {
                result.TicketIds = new List<string> { ticketId };
            }
            else
            {
                // With no employee record for the user, the empty result is returned.
                var mitarbeiter = await contextReadOnly.Mitarbeiter.Where(q => q.FirmaID == companyId && q.BenID == userId).Select(q => new { q.ID, q.BenID })
                                            .FirstOrDefaultAsync(cancellationToken);

                if (mitarbeiter != null)
                {
                    result.EmployeeId = mitarbeiter.ID;

                    var smzustandIds = new List<string>();
                    // UserFilterActivitiesToPlanning skips the state lookup, so no state condition
                    // is added to the view query.
                    if (state != SMState.UserFilterActivitiesToPlanning)
                        smzustandIds = await contextReadOnly.SMZustaende.Where(q => q.FirmaID == companyId && q.Status == (int)state).Select(q => q.ID).ToListAsync(cancellationToken);

                    var sqlParameters = new List<object> { companyId, mitarbeiter.ID };
                    // {0} and {1} are FromSqlRaw placeholders that map to the first two
                    // sqlParameters entries.
                    var strexec = "Select * from Viewaktivitaeten where firmaid = {0} and mitarbid = {1}";
                    // An optional user-specific condition fragment is appended as text when one
                    // exists.
                    var addstrexec = await packUty.Getbenpropwhere1Async(context, companyId, userId, "APPSM_AKTIVITAETEN", "");
                    if (!string.IsNullOrWhiteSpace(addstrexec))
                        strexec = strexec + " and " + addstrexec;

                    if (smzustandIds.Any())
                    {
                        var where = "Smzustandid in (";
                        var wherein = "";
                        foreach (var item in smzustandIds)
                        {
                            // Each state id gets the next free placeholder index, starting at 2.
                            // Two ids give " and Smzustandid in ({2},{3})", with the ids added as
                            // parameters.
                            wherein = wherein + where + "{" + sqlParameters.Count + "}";
                            sqlParameters.Add(item);
                            where = ",";
                        }
                        strexec = strexec + " and " + wherein + ")";
                    }

                    result.ActivityIds = await viewContext.ViewAktivitaeten.FromSqlRaw(strexec, sqlParameters.ToArray()).Select(q => new TicketActivityId { Tckid = q.Tckid, Aktid = q.Aktid }).Distinct().ToListAsync(cancellationToken);

                    // This is the same object as result, so every change made through
                    // ticketsResult is what the method returns.
                    var ticketsResult = result;

                    if ((state == SMState.Editing) && (ticketlistQuerySearchAlsoInPlannedTimes))
                    {
                        // Only in Editing with the flag set, it adds activities that have planned
                        // times. Those activities must be in one of the selected states, assigned
                        // to this employee, and not templates.
                        var activityIds = await contextReadOnly.SMPlanzeiten.Where(q => q.Aktivitaeten.FirmaID == companyId && smzustandIds.Contains(q.Aktivitaeten.SMZustandID) && q.Aktivitaeten.MitArbID == mitarbeiter.ID && !q.Aktivitaeten.Template)
                                                                                      .Select(q => new TicketActivityId() { Tckid = q.TckID, Aktid = q.AktID }).Distinct().ToListAsync(cancellationToken);
                        if (activityIds?.Count > 0)
                        {
                            ticketsResult.ActivityIds.AddRange(activityIds);
                        }
                    }

                    if (ticketsResult.ActivityIds.Count > 0)
                    {
                        // Ticket ids are de-duplicated in memory. They are then narrowed to
                        // existing non-template tickets, and for Done also to tickets with
                        // FakturierStatus 1.
                        ticketsResult.TicketIds = ticketsResult.ActivityIds.Select(q => q.Tckid).ToList().Distinct().ToList();

                        var ticketQuery = contextReadOnly.Tickets.Where(q => ticketsResult.TicketIds.Contains(q.ID) && !q.Template);
                        if (state == SMState.Done)
                            ticketQuery = ticketQuery.Where(q => q.FakturierStatus == 1);

                        ticketsResult.TicketIds = await ticketQuery.Select(q => q.ID).Distinct().ToListAsync(cancellationToken);

                        // TicketIdsInElaboration shares the same list instance as TicketIds, not a
                        // copy.
                        if (state == SMState.Editing)
                            ticketsResult.TicketIdsInElaboration = ticketsResult.TicketIds;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Only composes filters on the passed query and executes nothing against it. Only the
        /// planning-filter branch runs a database query to collect ids.
        /// </summary>
        public static async Task<IQueryable<AktivitaetenDb>> AddActivityStateFilter(ServicemanagementContext context, ViewContext viewContext, IPackUty packUty, SMState state, string companyId, string userId
                                                                    , IQueryable<AktivitaetenDb> query, CancellationToken cancellationToken)
        {
            if (state == SMState.UserFilterActivitiesToPlanning)
            {
                List<string> idsFromFilter = new List<string>();
                var addstrexec = await packUty.Getbenpropwhere1Async(context, companyId, userId, "APPSM_AKTIVITAETEN_PLANEN", "");
                if (!string.IsNullOrWhiteSpace(addstrexec))
                {
                    // The user's stored fragment is appended as a WHERE clause on the view to
                    // collect matching activity ids.
                    idsFromFilter = await viewContext.ViewAktivitaeten.FromSqlRaw($"SELECT distinct Aktid from ViewAktivitaeten where " + addstrexec).Select(q => q.Aktid).ToListAsync(cancellationToken);
                }

                if (idsFromFilter.Count == 0)
                {
                    // An empty id list is replaced by the single id "dummyId", so the Contains
                    // filter below is still applied.
                    idsFromFilter = new List<string> { "dummyId" };
                }

                query = query.Where(q => idsFromFilter.Contains(q.ID));
            }
            else if (state == SMState.Done)
            {
                // Done also requires the activity's ticket to have FakturierStatus 1. Other states
                // compare only the activity's state status.
                query = query.Where(q => q.SMZustaende.Status == (int)state && q.Tickets.FakturierStatus == 1);
            }
            else
            {
                query = query.Where(q => q.SMZustaende.Status == (int)state);
            }

            return query;
        }
    }
}
