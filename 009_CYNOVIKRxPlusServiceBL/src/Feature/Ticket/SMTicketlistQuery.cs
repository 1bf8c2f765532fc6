/*
 * Lists service tickets for the current user as flat DTO rows. The handler first reads the
 * company, user and language of the caller. It then asks
 * ServicemanagementHelper.GetTicketvaluesToLoad for a filter set, which holds ticket ids, ticket
 * ids in elaboration, activity ids and an employee id. Next it calls TicketHelper.GetSMTicketlist
 * either with the ids named in the request or, when none are given, with the ids from that filter
 * set. A single Id is folded into Ids when Ids is empty, and an empty list is returned when
 * neither source yields ids to load.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using MediatR;
using Microsoft.Extensions.Options;
using CYNOVIK.RxPlusService.BL.Config;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using JalraRo.Core.Base.Common;
using CYNOVIK.RxPlusService.BL.Common.Enums;
using CYNOVIK.RxPlusService.BL.Helpers;
using CYNOVIK.RxPlusService.BL.Infrastructure.Views;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket
{

    /// <summary>
    /// Each row returned by SMTicketlistQueryHandler has this type and is built inside
    /// TicketHelper.GetSMTicketlist. DocumentDate, Priority, PriorityType and ActivityType are
    /// non-nullable value types, so they hold their type's default when the builder does not set
    /// them.
    /// </summary>
    public class SMTicketlistDto
    {
        /// <summary>activities.ID</summary>
        public string Id { get; set; } = null!;

        /// <summary>activities.DOCUMENTID</summary>
        public string? DocumentId { get; set; }

        /// <summary>activities.CODE</summary>
        public string? Code { get; set; }

        /// <summary>activities.DOCUMENTDATE</summary>
        public DateTime DocumentDate { get; set; }

        /// <summary>QuamebexAssemblies-DateTimeForOrder</summary>
        public string? DateTimeForOrder { get; set; }

        /// <summary>activities.PLANDATE</summary>
        public DateTime? PlanDate { get; set; }

        /// <summary>activities.PLANSTARTTIME</summary>
        public int? PlanStartTime { get; set; }

        /// <summary>activities.PLANENDTIME</summary>
        public int? PlanEndTime { get; set; }

        /// <summary>activities.PLANDATEDI</summary>
        public string? PlanDateTimeForOrder { get; set; }

        /// <summary>activities.ADDRESSID</summary>
        public string? AddressId { get; set; }

        /// <summary>activities.CUSTOMERSGUID</summary>
        public string? CustomerId { get; set; }

        /// <summary>Customer-Name</summary>
        public string? Customer { get; set; }

        /// <summary>Customer-Loc-Model</summary>
        public string? CustomerLocation { get; set; }

        /// <summary>activities.SHIPPADDRID</summary>
        public string? ShippingAddressId { get; set; }

        /// <summary>ShippingAddress-Name</summary>
        public string? ShippingAddress { get; set; }

        /// <summary>activities.OURGUID</summary>
        public string? ContactId { get; set; }

        /// <summary>Grandee-Name</summary>
        public string? Contact { get; set; }

        /// <summary>ShippingAddress-Loc-Model</summary>
        public string? ShippingAddressLocation { get; set; }

        /// <summary>activities.TECH_DESCRIPTION</summary>
        public string? Description { get; set; }

        /// <summary>activities.CUSTOMER_DESCR</summary>
        public string? CustomerDescription { get; set; }

        /// <summary>activities.TECHNICAL_DESCR</summary>
        public string? TechnicalDescription { get; set; }

        /// <summary>activities.PRIORITYID</summary>
        public string? PriorityId { get; set; }

        /// <summary>activities.PRIORITYID-Code</summary>
        public string? PriorityCode { get; set; }

        /// <summary>activities.PRIORITYID-Description</summary>
        public string? PriorityDescription { get; set; }

        /// <summary>activities.PRIORITYID-Value</summary>
        public int Priority { get; set; }

        /// <summary>activities.PRIORITYID-Type</summary>
        public PriorityType PriorityType { get; set; }

        /// <summary>activities.PRIORITYID-ColIndex</summary>
        public string? PriorityColorHex { get; set; }

        /// <summary>activities.STATEID</summary>
        public string? StateId { get; set; }

        /// <summary>activities.STATEID-Value</summary>
        public SMState? State { get; set; }

        /// <summary>activities.STATEID-Code</summary>
        public string? StateCode { get; set; }

        /// <summary>activities.STATEID-Description</summary>
        public string? StateDescription { get; set; }

        /// <summary>activities.EMPLOYEEID</summary>
        public string? EmployeeId { get; set; }

        /// <summary>activities.EMPLOYEEID-Name</summary>
        public string? Employee { get; set; }

        /// <summary>activities.TEAMID-Caption</summary>
        public string? Team { get; set; }

        /// <summary>List of quamebex_activity employee (multiple)</summary>
        public List<ActivityEmployee>? ActivityEmployees { get; set; }

        /// <summary>activities.EMPLOYEERESPID</summary>
        public string? EmployeeIdResponsible { get; set; }

        /// <summary>activities.EMPLOYEERESPID-Name</summary>
        public string? EmployeeResponsible { get; set; }

        /// <summary>activities.INVOICETYPEID</summary>
        public string? InvoicingTypeId { get; set; }

        /// <summary>activities.INVOICETYPEID-Description</summary>
        public string? InvoicingType { get; set; }

        /// <summary>Quamebex_Activity.MaintenanceType</summary>
        public string? MaintenanceTypeId { get; set; }

        /// <summary>Quamebex_Activity.MaintenanceType-Name</summary>
        public string? MaintenanceType { get; set; }

        /// <summary>activities.ACTIVITYTYPEID_SMART</summary>
        public ActivityType ActivityType { get; set; }

        /// <summary>activities.ARTICLEID</summary>
        public string? ArticleId { get; set; }

        /// <summary>activities.ARTICLENR</summary>
        public string? Article { get; set; }

        /// <summary>activities.ARTICLEID-Description</summary>
        public string? ArticleDescription { get; set; }

        /// <summary>activities.ARTICLEID-Modelnumber</summary>
        public string? ArticleModel { get; set; }

        /// <summary>activities.SERIALNUMBERID</summary>
        public string? SerialnumberId { get; set; }

        /// <summary>activities.SERIALNUMBERID-Serialnumber</summary>
        public string? Serialnumber { get; set; }

        /// <summary>activities.SERIALNUMBERID-ManufacturerNumber</summary>
        public string? SerialnumberManufacturerNumber { get; set; }

        /// <summary>activities.SERIALNUMBERID-Location</summary>
        public string? SerialnumberLocation { get; set; }

        /// <summary>Count ActivityTimes-ACTIVITYID=ID</summary>
        public int? CountOfActivityTimes { get; set; }

        /// <summary>Messages/Telefonnotizen, ExternalVisibility=true</summary>
        public int? CountOfExternalComments { get; set; }

        /// <summary>Called customer</summary>
        public string? AreaClassificationId { get; set; }

        /// <summary>Called customer-Name</summary>
        public string? Area { get; set; }

        /// <summary>activities.MAPLAT</summary>
        public double? MapLat { get; set; }

        /// <summary>activities.MAPLONG</summary>
        public double? MapLong { get; set; }

        /// <summary>Tip used in chat</summary>
        public string? Tip { get; set; }

        /// <summary>Location used in chat (notification)</summary>
        public string? Location { get; set; }

        /// <summary>Returns the activity type (own element for ticket, order and so on)</summary>
        public SMTicketType? SmTicketType { get; set; }
    }

    /// <summary>
    /// One entry of SMTicketlistDto.ActivityEmployees, pairing an employee id with its display
    /// name.
    /// </summary>
    public class ActivityEmployee
    {
        /// <summary>QuamebexActivitiesEmployee.EmployeeID</summary>
        public string? EmployeeId { get; set; }

        /// <summary>QuamebexActivitiesEmployee.EmployeeID-Name</summary>
        public string? Employee { get; set; }
    }


    /// <summary>
    /// Selects tickets explicitly through Id or Ids, or, when neither is given, through the filter
    /// set built for State. When both Id and Ids are set, Ids decides which tickets are loaded, but
    /// Id is still passed to the filter helper.
    /// </summary>
    public class SMTicketlistQuery : IRequest<List<SMTicketlistDto>>
    {
        /// <summary>Id of the service ticket</summary>
        public string? Id { get; set; }

        /// <summary>Ids of the service ticket</summary>
        public List<string>? Ids { get; set; }

        /// <summary>State in SMART</summary>
        public SMState State { get; set; }
    }


    /// <summary>
    /// The handler runs no queries itself. The contexts and packUty are passed straight into the
    /// two helper calls.
    /// </summary>
    public class SMTicketlistQueryHandler : IRequestHandler<SMTicketlistQuery, List<SMTicketlistDto>>
    {
        private readonly ServicemanagementContextReadOnly contextReadOnly;
        private readonly ServicemanagementContext context;
        private readonly UserContext userContext;
        private readonly ServicemanagementViewContext servicemanagementViewContext;
        private readonly ViewContext viewContext;
        private readonly IPackUty packUty;
        /// <summary>
        /// Kept as a snapshot and read through Value inside Handle. Only
        /// TicketlistQuerySearchAlsoInPlannedTimes is used here.
        /// </summary>
        private readonly IOptionsSnapshot<RxPlusServiceConfig> config;
        private readonly ICurrentUserResolverService currentUserResolverService;

        public SMTicketlistQueryHandler(
            ServicemanagementContextReadOnly contextReadOnly,
            ServicemanagementContext context,
            UserContext userContext,
            ServicemanagementViewContext servicemanagementViewContext,
            ViewContext viewContext,
            IPackUty packUty,
            IOptionsSnapshot<RxPlusServiceConfig> config,
            ICurrentUserResolverService currentUserResolverService)
        {
            this.contextReadOnly = contextReadOnly;
            this.context = context;
            this.userContext = userContext;
            this.servicemanagementViewContext = servicemanagementViewContext;
            this.viewContext = viewContext;
            this.packUty = packUty;
            this.config = config;
            this.currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// The filter set is always loaded first, even when explicit ids are given, because its
        /// TicketIdsInElaboration list is also passed in the explicit-id branch.
        /// </summary>
        public async Task<List<SMTicketlistDto>> Handle(SMTicketlistQuery request, CancellationToken cancellationToken)
        {
            // The company and user are resolved on every call and passed to both helpers, so the
            // result is scoped to the calling user.
            var companyId = currentUserResolverService.GetCompanyID();
            var user = currentUserResolverService.GetUserID();
            var language = currentUserResolverService.GetUserLanguage();

            //Get the items used for filtering (e.g. every single row must have a plandate, because of the priority day)

            var ticketFilterList = await ServicemanagementHelper
                .GetTicketvaluesToLoad(contextReadOnly, context, viewContext, packUty
                , companyId, user, request.State
                , config.Value.TicketlistQuerySearchAlsoInPlannedTimes, request.Id
                , cancellationToken);

            // This folding runs after the filter helper call, so that helper sees request.Id but
            // never the Ids list built here. Note that it changes the request object itself.
            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                // When Ids already has entries, Id is not used for loading. For example, Id "A"
                // with Ids ["B","C"] loads tickets B and C only.
                if (request.Ids == null || request.Ids.Count == 0)
                {
                    // For example, Id "A" with Ids null or empty becomes Ids ["A"], so a
                    // single-ticket request takes the explicit-id branch below.
                    request.Ids = new List<string> { request.Id };
                }
            }

            //Get tickets
            var result = new List<SMTicketlistDto>();

            // Explicit ids take precedence over the filter set. An empty Ids list counts as none
            // given and falls through to the filter branch.
            if (request.Ids != null && request.Ids.Count > 0)
            {
                // Only the elaboration list is taken from the filter set here; it is null when the
                // filter helper returned null. Activity ids and employee id are passed as null.
                result = await TicketHelper.GetSMTicketlist(context
                    , userContext
                    , contextReadOnly
                    , servicemanagementViewContext
                    , viewContext
                    , packUty
                    , request.Ids
                    , ticketIdsInElaboration: ticketFilterList?.TicketIdsInElaboration
                    , activityIds: null
                    , companyId: companyId
                    , userId: user
                    , employeeId: null
                    , language: language
                    , cancellationToken: cancellationToken);
            }
            else if (ticketFilterList != null)
            {
                // All four filter values are forwarded, and the filter's TicketIds decide which
                // tickets are loaded in place of any request ids.
                result = await TicketHelper.GetSMTicketlist(context
                    , userContext
                    , contextReadOnly
                    , servicemanagementViewContext
                    , viewContext
                    , packUty
                    , ticketFilterList.TicketIds
                    , ticketFilterList.TicketIdsInElaboration
                    , ticketFilterList.ActivityIds
                    , companyId: companyId
                    , userId: user
                    , employeeId: ticketFilterList.EmployeeId
                    , language: language
                    , cancellationToken: cancellationToken);
            }

            // Stays the empty list created above when no ids were given and the filter helper
            // returned null.
            return result;
        }
    }
}
