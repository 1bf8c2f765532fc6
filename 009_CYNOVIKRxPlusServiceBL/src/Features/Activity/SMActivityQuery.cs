/*
 * Loads activities through the master-data ActivityQuery, copies each result into an SMActivityDto
 * and then enriches that list in place. The caller's filters and paging values go through MediatR
 * unchanged, together with one configured flag. Each copy starts with type None and takes its
 * location and town from the shipping address, falling back to the customer's. Activities whose
 * ids appear in a second, state-filtered query over the read-only context are then marked
 * InPlanning. When configuration enables it, each activity also gets a tip looked up from its ids
 * and ticket articles.
 */
using CYNOVIK.MasterData.BL.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Activity;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.RxPlusService.BL.Common.Enums;
using CYNOVIK.RxPlusService.BL.Config;
using CYNOVIK.RxPlusService.BL.Helpers;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    /// <summary>
    /// Filter and paging set for the activity list; every property is forwarded to the master-data
    /// ActivityQuery, so how nulls and zero Skip or Take are treated is decided by that query's
    /// handler.
    /// </summary>
    public class SMActivityQuery : IRequest<List<SMActivityDto>>
    {
        public string Id { get; set; }

        public List<string> Ids { get; set; }
        public string TicketId { get; set; }
        public string CustomerId { get; set; }
        public string ShippingAddressId { get; set; }
        public string EmployeeId { get; set; }
        public MasterData.BL.Common.Enums.SMState? State { get; set; }
        public DateTime? PlanDateFrom { get; set; }
        public DateTime? PlanDateUntil { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
        public string PlnSmAppGuid { get; set; }
    }

    /// <summary>
    /// Uses both a read-only and a writable service-management context: the read-only one supplies
    /// the planning query, while the writable one is handed, with the view context and package
    /// utility, to the state filter and the tip lookup.
    /// </summary>
    public class SMActivityQueryHandler : IRequestHandler<SMActivityQuery, List<SMActivityDto>>
    {
        private readonly IMediator _mediator;
        private readonly ServicemanagementContextReadOnly _contextReadOnly;
        private readonly ServicemanagementContext _context;
        private readonly ViewContext _viewContext;
        private readonly IPackUty _packUty;
        /// <summary>
        /// A snapshot of the options, so configuration values are read per scope and reflect
        /// reloads between requests.
        /// </summary>
        private readonly Microsoft.Extensions.Options.IOptionsSnapshot<RxPlusServiceConfig> _config;
        private readonly JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService _currentUserResolverService;

        public SMActivityQueryHandler(IMediator mediator, ServicemanagementContextReadOnly contextReadOnly, ServicemanagementContext context, ViewContext viewContext, IPackUty packUty,
            Microsoft.Extensions.Options.IOptionsSnapshot<RxPlusServiceConfig> config, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService)
        {
            _mediator = mediator;
            _contextReadOnly = contextReadOnly;
            _context = context;
            _viewContext = viewContext;
            _packUty = packUty;
            _config = config;
            _currentUserResolverService= currentUserResolverService;
        }

        /// <summary>
        /// Steps run in a fixed order: fetch and map, return early when empty, mark activities in
        /// planning, then optionally attach tips; each later step mutates the mapped list.
        /// </summary>
        public async Task<List<SMActivityDto>> Handle(SMActivityQuery request, CancellationToken cancellationToken)
        {
            // Company and user come from the current user, not from the request, so the planning
            // check is limited to the caller's company whatever filters were sent.
            var companyId = _currentUserResolverService.GetCompanyID();
            var userId = _currentUserResolverService.GetUserID();
            // The only place the request filters are applied; later steps never narrow the list,
            // they only annotate it.
            var activityDtos = (await _mediator.Send(new MasterData.BL.Features.V0.Activity.ActivityQuery
            {
                CustomerId = request.CustomerId,
                EmployeeId = request.EmployeeId,
                Id = request.Id,
                Ids = request.Ids,
                ShippingAddressId = request.ShippingAddressId,
                TicketId = request.TicketId,
                State = request.State,
                PlanDateFrom = request.PlanDateFrom,
                PlanDateUntil = request.PlanDateUntil,
                Skip = request.Skip,
                Take = request.Take,
                CustomerDescriptionOfTheActivityFromTicket = _config.Value.CustomerDescriptionOfTheActivityFromTicket,
                PlnSmAppGuid = request.PlnSmAppGuid
            }, cancellationToken));

            // Copies field by field, so a property added to ActivityDto stays empty here until it
            // is added to this initializer. The ?? fallback only replaces null: a shipping
            // location of null with customer location "Bern" gives "Bern", but an empty shipping
            // location stays empty.
            var smActivities = activityDtos.ConvertAll(q => new SMActivityDto
            {
                Id = q.Id,
                Code = q.Code,
                Date = q.Date,
                StateId = q.StateId,
                State = q.State,
                StateCode = q.StateCode,
                StateDescription = q.StateDescription,
                TicketId = q.TicketId,
                TicketCode = q.TicketCode,
                PlanDate = q.PlanDate,
                PlanStartTime = q.PlanStartTime,
                PlanEndTime = q.PlanEndTime,
                CustomerDescriptionOfTheActivityFromTicket = q.CustomerDescriptionOfTheActivityFromTicket,
                AddressId = q.AddressId,
                CustomerId = q.CustomerId,
                Customer = q.Customer,
                CustomerLocation = q.CustomerLocation,
                CustomerTown = q.CustomerTown,
                CustomerLanguage = q.CustomerLanguage,
                ShippingAddressId = q.ShippingAddressId,
                ActivityTypeId = q.ActivityTypeId,
                ActivityType = q.ActivityType,
                AreaId = q.AreaId,
                Area = q.Area,
                EmployeeId = q.EmployeeId,
                Employee = q.Employee,
                EmployeeIdResponsible = q.EmployeeIdResponsible,
                EmployeeResponsible = q.EmployeeResponsible,
                CustomerDescription = q.CustomerDescription,
                TechnicalDescription = q.TechnicalDescription,
                ActivityTypeType = q.ActivityTypeType,
                ContactFirstname = q.ContactFirstname,
                ContactId = q.ContactId,
                Contact = q.Contact,
                ContactEmail = q.ContactEmail,
                ContactSurname = q.ContactSurname,
                ShippingAddress = q.ShippingAddress,
                ShippingAddressLocation = q.ShippingAddressLocation,
                ShippingAddressTown = q.ShippingAddressTown,
                InvoiceTypeId = q.InvoiceTypeId,
                InvoiceType = q.InvoiceType,
                MaintenanceTypeId = q.MaintenanceTypeId,
                MaintenanceType = q.MaintenanceType,
                TeamId = q.TeamId,
                Team = q.Team,
                TicketArticles = q.TicketArticles?.ToList(),
                TicketDescription = q.TicketDescription,
                UnitUp = q.UnitUp,
                UnitUpDateTime = q.UnitUpDateTime,
                TicketDocumentId = q.TicketDocumentId,
                CustomerTicketActivityEmail = q.CustomerTicketActivityEmail,
                SparePartRemovingStocktemplateId = q.SparePartRemovingStocktemplateId,
                SparePartInternalPurchaseOrderId = q.SparePartInternalPurchaseOrderId,
                SparePartInternalPurchaseOrderRegisterId = q.SparePartInternalPurchaseOrderRegisterId,
                SparePartInternalPurchaseOrder = q.SparePartInternalPurchaseOrder,
                SmActivityType = SMActitityType.None,
                Location = q.ShippingAddressLocation ?? q.CustomerLocation,
                Town = q.ShippingAddressTown ?? q.CustomerTown,
                PriorityId = q.PriorityId,
                Priority = q.Priority,
                PriorityType = q.PriorityType,
                PriorityCode = q.PriorityCode,
                PriorityDescription = q.PriorityDescription,
                PriorityColorInt = q.PriorityColorInt,
                PriorityColorHex = q.PriorityColorHex,
            }).ToList();

            // Skips the planning query and the tip lookups when nothing matched.
            if (!smActivities.Any())
            {
                return smActivities;
            }

            // Candidate set for the planning mark: non-template activities of the caller's company
            // that have a ticket id. It is not limited to the ids in smActivities, so it can be
            // far larger than the page returned.
            IQueryable<AktivitaetenDb> itemQuery = _contextReadOnly.Aktivitaeten.Where(q => !q.Template && q.FirmaID == companyId && !string.IsNullOrEmpty(q.TckID));
            // Called with SMState.None instead of request.State, so the planning mark does not
            // depend on the state filter the caller asked for.
            itemQuery = await MasterData.BL.Common.Helpers.ServicemanagementHelper.AddActivityStateFilter(_context, _viewContext, _packUty, MasterData.BL.Common.Enums.SMState.None, companyId, userId, itemQuery, cancellationToken);

            // Distinct ids are materialised once and then matched in memory against the mapped
            // activities.
            var activityIdsToPlanning = await itemQuery.Select(q => q.ID).Distinct().ToListAsync(cancellationToken);
            if (activityIdsToPlanning.Any())
            {
                foreach (var sMActivity in smActivities.Where(q => activityIdsToPlanning.Contains(q.Id)))
                {
                    // Activities without a match keep the None type set during mapping.
                    sMActivity.SmActivityType = SMActitityType.InPlanning;
                }
            }

            // Tips are awaited one activity at a time, which keeps the shared _context to one
            // operation at a time as EF Core requires; when the flag is off, Tip stays null.
            if (_config.Value.ReadTipsIntoActivityList)
            {
                //Get Tips
                foreach (var activity in smActivities)
                {
                    // TicketArticles may be null as the mapping above uses ?. on it, so a null list
                    // yields empty id lists.
                    List<string> articleIds = activity.TicketArticles?.Select(q => q.ArticleId).Distinct().ToList() ?? new List<string>();
                    // Unlike article ids, serial ids drop null or empty values; articles with
                    // serials "S1", "" and "S1" give ["S1"].
                    List<string> serialIds = activity.TicketArticles?.Where(q => !string.IsNullOrEmpty(q.SerialnumberId)).Select(q => q.SerialnumberId).Distinct().ToList() ?? new List<string>();
                    // Called with the activity, customer and shipping address ids together with
                    // the article and serial id lists built above.
                    activity.Tip = await TicketHelper.GetTicketTipAsync(_context, activity.Id, activity.CustomerId, activity.ShippingAddressId, articleIds, serialIds, cancellationToken);
                }
            }

            // Same list instance that was mapped, now carrying planning types and, if enabled,
            // tips.
            return smActivities;
        }
    }
}
