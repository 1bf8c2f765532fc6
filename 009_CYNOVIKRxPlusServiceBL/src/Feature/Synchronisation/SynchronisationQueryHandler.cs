/*
 * Builds the offline synchronisation package for one device of the current user. Handle fills a
 * SynchronisationParameter with the data types to send, the active ticket ids, input-enabled
 * additional field definitions and configured id lists. When offline planning is enabled, it also
 * adds planning-list activity ids. It then widens tickets and activities through the activity view
 * and adds quality-control activity ids, and SynchronisationHelper.GetSynchronisation produces the
 * result. Ticket ids must be widened before activity ids are recomputed, because GetAllActivityIds
 * reads only the tickets.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Activity;
using CYNOVIK.MasterData.BL.Infrastructure.AppSync;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.RxPlusService.BL.Config;
using CYNOVIK.RxPlusService.BL.Features.Activity;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;

namespace CYNOVIK.RxPlusService.BL.Feature.Synchronisation {
  public class SynchronisationQuery : IRequest<SynchronisationDto> {
    public string? DeviceId { get; set; }
    public bool Reset { get;  set; }
  }

  public class SynchronisationQueryHandler : IRequestHandler<SynchronisationQuery, SynchronisationDto> {
    private readonly ServicemanagementContextReadOnly _ServicemanagementContextReadOnly;
    private readonly ServicemanagementContext _ServicemanagementContext;
    private readonly MasterData.BL.Infrastructure.Views.ViewContext _ViewContext;
    private readonly IPackUty _PackUty;
    private readonly RxPlusServiceConfig _Config;
    private readonly AppSyncContext _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;
    private readonly IMediator _Mediator;

    public SynchronisationQueryHandler(
      IMediator mediator,
      AppSyncContext context,
      ServicemanagementContextReadOnly servicemanagementContextReadOnly,
      ServicemanagementContext servicemanagementContext,
      MasterData.BL.Infrastructure.Views.ViewContext viewContext,
      IPackUty packUty,
      IOptionsSnapshot<RxPlusServiceConfig> config,
      ICurrentUserResolverService currentUserResolverService
    ) {
      this._Mediator = mediator;
      this._Context = context;
      this._ServicemanagementContextReadOnly = servicemanagementContextReadOnly;
      this._ServicemanagementContext = servicemanagementContext;
      this._ViewContext = viewContext;
      this._PackUty = packUty;
      this._Config = config.Value;
      this._CurrentUserResolverService = currentUserResolverService;
      this._CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<SynchronisationDto> Handle(SynchronisationQuery request, CancellationToken cancellationToken) {
      var companyId = this._CurrentUserResolverService.GetCompanyID();
      var userId = this._CurrentUserResolverService.GetUserID();
      // Each guard throws before any database work if company, user or device id is null or
      // whitespace.
      Guard.Against.NullOrWhiteSpace(companyId);
      Guard.Against.NullOrWhiteSpace(userId);
      Guard.Against.NullOrWhiteSpace(request.DeviceId);

      var parameter = new SynchronisationParameter {
        CompanyId = companyId,
        DeviceId = request.DeviceId,
        Reset = request.Reset,
        UserId = userId,
      };

      // Only these data types are included in the package; a type missing from this list is not
      // synchronised.
      parameter.Types = new List<AppSyncDataType> {
        AppSyncDataType.Menu,
        AppSyncDataType.UserSettings,
        AppSyncDataType.Common_Phonetypes,
        AppSyncDataType.Common_Emailtypes,
        AppSyncDataType.Common_Faxtypes,
        AppSyncDataType.Common_Infoboxfolder,
        AppSyncDataType.Ticket,
        AppSyncDataType.Ticket_Article,
        AppSyncDataType.Ticket_Activity,
        AppSyncDataType.Activity,
        AppSyncDataType.Activity_Time,
        AppSyncDataType.Employee_TravelTime,
        AppSyncDataType.Activity_Sparepart,
        AppSyncDataType.Article_Sparepart,
        AppSyncDataType.Serialnumber_Counter,
        AppSyncDataType.QualityControl,
        AppSyncDataType.QualityControl_TicketArticle,
        AppSyncDataType.Common_Servicemanangementnote,
        AppSyncDataType.Common_ClassificationsOfTicket,
        AppSyncDataType.Common_AdditionalfieldsOfTickets,
        AppSyncDataType.Common_AdditionalfieldsOfActivities,
        AppSyncDataType.Customer,
        AppSyncDataType.Customer_Contact,
        AppSyncDataType.Customer_Shippingaddress,
        AppSyncDataType.Employee,
        AppSyncDataType.Common_Languages,
        AppSyncDataType.Common_Countries,
        AppSyncDataType.Common_Invoicetypes,
        AppSyncDataType.Common_AdditionalfieldDefinitionValue,
        AppSyncDataType.Common_ClassificationDefinitionValue,
        AppSyncDataType.Common_Notegroup,
        AppSyncDataType.Ticket_Priorities,
        AppSyncDataType.Ticket_States,
      };

      // Loads the active ticket list with an empty search text. If no view comes back, TicketIds
      // keeps its default and only tickets reached through activities are added later.
      var view = await ServicemanagementHelper.GetTicketvaluesToLoad(
        this._ServicemanagementContextReadOnly,
        this._ServicemanagementContext,
        this._ViewContext,
        this._PackUty,
        companyId,
        userId,
        SMState.Activ,
        this._Config.TicketlistQuerySearchAlsoInPlannedTimes,
        string.Empty,
        cancellationToken
      );
      if (view != null)
        parameter.TicketIds = view.TicketIds;

      // Only definitions whose Typ is 14 or 68 and whose ZusFeldEingabeServiceApp flag equals 1
      // are sent.
      var additionalfieldDefinitionTypes = new List<int> { 14, 68 };
      parameter.AdditionalfieldDefinitionIds = await this._Context.ZusatzFelderDef
        .Where(q => additionalfieldDefinitionTypes.Contains(q.Typ) && q.ZusFeldEingabeServiceApp == 1)
        .Select(q => q.ID)
        .ToListAsync(cancellationToken);

      // The setting is a semicolon-separated list, so "a;b" becomes ["a","b"]. Split keeps empty
      // entries, so "a;" becomes ["a",""].
      if (!string.IsNullOrWhiteSpace(this._Config.ClassificationDefinitionIds_Ticket))
        parameter.ClassificationDefinitionIds = this._Config.ClassificationDefinitionIds_Ticket.Split(';')
          .ToList();

      if (!string.IsNullOrWhiteSpace(this._Config.InvoiceTypeIds))
        parameter.InvoiceTypeIds = this._Config.InvoiceTypeIds.Split(';').ToList();

      parameter.EmployeeTimeTypeIdTravelTime = this._Config.EmployeeTimeTypeIdTravelTime;

      // Cleared so that, when offline planning is off or finds no activities, GetAllTicketIds adds
      // no tickets from activities.
      parameter.ActivitiesIds = null;
      if (this._Config.OfflineSynchronizationOfThePlanningList) {
        var activities = await this._Mediator.Send(new ActivityQuery {
          State = SMState.All
        }, cancellationToken);
        // Distinct removes repeated activity ids before they are used to look up tickets.
        if (activities != null && activities.Any())
          parameter.ActivitiesIds = activities.Select(q => q.Id).Distinct().ToList();
      }

      // Merges the active tickets with the tickets of the planning-list activities. The next line
      // then replaces the activity ids with every activity of those merged tickets.
      parameter.TicketIds = await GetAllTicketIds(parameter.TicketIds, parameter.ActivitiesIds, this._ViewContext, cancellationToken);
      parameter.ActivitiesIds = await GetAllActivityIds(parameter.TicketIds, this._ViewContext, cancellationToken);

      // ActivityIdsForQualityControls
      {
        parameter.ActivitiesIdsForQualityControls = new List<string>();
        // GetAllActivityIds never returns null, so Any is safe here. The quality-control query is
        // skipped when there are no activities.
        if (parameter.ActivitiesIds.Any()) {
          var response = await this._Mediator.Send(new SMActivityQualityControlQuery { ActivityIds = parameter.ActivitiesIds }, cancellationToken);
          if (response != null && response.Any())
            parameter.ActivitiesIdsForQualityControls = response.Select(q => q.ActivityId).Distinct().ToList();
        }
      }

      var result = await SynchronisationHelper.GetSynchronisation(this._Context, this._ViewContext, this._PackUty, parameter, cancellationToken);
      return result;
    }

    /// <summary>
    /// Reuses the passed ticket list itself when it is non-empty and appends to it, so the caller's
    /// list is modified. Only the view results are de-duplicated. For example, tickets [T1] with
    /// activities on T2 and T1 give [T1, T2, T1].
    /// </summary>
    private static async Task<List<string>> GetAllTicketIds(List<string> ticketIds, List<string> activitiesIds, MasterData.BL.Infrastructure.Views.ViewContext viewContext, CancellationToken cancellationToken) {
      var ids = new List<string>();
      if (ticketIds != null && ticketIds.Any())
        ids = ticketIds;

      if (activitiesIds != null && activitiesIds.Any()) {
        var tickets = await viewContext.ViewAktivitaeten.Where(q => activitiesIds.Contains(q.Aktid))
          .Select(q => q.Tckid)
          .Distinct()
          .ToListAsync(cancellationToken);

        if (tickets.Count > 0)
          ids.AddRange(tickets);
      }
      return ids;
    }

    /// <summary>
    /// Returns the distinct activity ids of all given tickets from the activity view, or an empty
    /// list when no tickets are given.
    /// </summary>
    private static async Task<List<string>> GetAllActivityIds(List<string> ticketIds, MasterData.BL.Infrastructure.Views.ViewContext viewContext, CancellationToken cancellationToken) {
      if (ticketIds != null && ticketIds.Any()) {
        return await viewContext.ViewAktivitaeten.Where(q => ticketIds.Contains(q.Tckid))
          .Select(q => q.Aktid)
          .Distinct()
          .ToListAsync(cancellationToken);
      }

      return new List<string>();
    }
  }
}
