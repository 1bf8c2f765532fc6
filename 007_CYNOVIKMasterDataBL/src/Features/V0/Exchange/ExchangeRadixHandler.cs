using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Exchange.Appointments;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Exchange;

/// <summary>
/// Keeps the planning times of service activities in the employees' Exchange calendars, with the
/// company's mail-server settings from section "SM". The employee's Outlook name is the mailbox;
/// the item id and global object id of an appointment are kept on the planning time.
/// </summary>
public class ExchangeRadixHandler(
    IMediator mediator,
    ServicemanagementContext context,
    ICurrentUserResolverService currentUserResolverService) :
        IRequestHandler<ExchangeRadixValidSettingsQuery, bool>,
        IRequestHandler<ExchangeRadixCreateUpdateAppointmentCommand, bool>,
        IRequestHandler<ExchangeRadixDeleteAppointmentCommand, bool>
{
    private readonly IMediator _Mediator = mediator;
    private readonly ServicemanagementContext _Context = context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;

    /// <summary>
    /// Valid when the credentials of the configured login style are all set (application id,
    /// tenant id and client secret for type "2", user and password otherwise) and the server is
    /// given by URL or found by autodiscovery.
    /// </summary>
    public async Task<bool> Handle(ExchangeRadixValidSettingsQuery request, CancellationToken cancellationToken)
    {
        var values = await ExchangeHelper.GetExchangeRadixValues(_Mediator, _CurrentUserResolverService.GetCompanyID(), cancellationToken);

        var credentials = values.AuthentificationType == "2"
            ? !string.IsNullOrWhiteSpace(values.ApplicationId) && !string.IsNullOrWhiteSpace(values.TenantId) && !string.IsNullOrWhiteSpace(values.ClientSecret)
            : !string.IsNullOrWhiteSpace(values.User) && !string.IsNullOrWhiteSpace(values.Password);

        return credentials && (!string.IsNullOrWhiteSpace(values.Url) || values.Autodiscovery);
    }

    /// <summary>
    /// Writes the given planning time, or all planning times of the given activity, as
    /// appointments. Planning times of employees without an Outlook name are skipped. False when
    /// neither id is given.
    /// </summary>
    public async Task<bool> Handle(ExchangeRadixCreateUpdateAppointmentCommand request, CancellationToken cancellationToken)
    {
        IQueryable<SMPlanzeitenDb> query;
        if (!string.IsNullOrWhiteSpace(request.PlanningTimeId))
        {
            query = _Context.SMPlanzeiten.Where(q => q.ID == request.PlanningTimeId);
        }
        else if (!string.IsNullOrWhiteSpace(request.ActivityId))
        {
            query = _Context.SMPlanzeiten.Where(q => q.AktID == request.ActivityId);
        }
        else
        {
            return false;
        }

        var planningTimes = await query.ToListAsync(cancellationToken);
        if (planningTimes.Count == 0)
        {
            return true;
        }

        var values = await ExchangeHelper.GetExchangeRadixValues(_Mediator, _CurrentUserResolverService.GetCompanyID(), cancellationToken);

        try
        {
            foreach (var planningTime in planningTimes)
            {
                var outlookName = await _Context.Mitarbeiter.Where(q => q.ID == planningTime.MitArbID).Select(q => q.OutlookName).FirstOrDefaultAsync(cancellationToken);
                if (string.IsNullOrWhiteSpace(outlookName))
                {
                    continue;
                }

                var activity = await _Context.Aktivitaeten.Where(q => q.ID == planningTime.AktID).Select(q => new
                {
                    q.ID,
                    q.TckID,
                    q.SMZustandID,
                    q.OutlookTerminText,
                    q.OutlookTerminBeschreibung,
                    q.KundenText,
                    Code = q.Register_AktRegID != null ? string.Format("{0}-{1}-{2}", q.Register_AktRegID.Kode.Trim(), q.KJahr, q.Nummer) : null
                }).FirstOrDefaultAsync(cancellationToken);

                // ZeitVon and ZeitBis are seconds after midnight of the planned day.
                var appointment = new Appointment
                {
                    Id = planningTime.EwsItemID,
                    GlobalObjectId = planningTime.OutlookEntryID,
                    StartTime = planningTime.Datum.Date.AddSeconds(planningTime.ZeitVon),
                    EndTime = planningTime.Datum.Date.AddSeconds(planningTime.ZeitBis),
                    Subject = !string.IsNullOrWhiteSpace(activity?.OutlookTerminText) ? activity.OutlookTerminText : activity?.Code,
                    Body = !string.IsNullOrWhiteSpace(activity?.OutlookTerminBeschreibung) ? activity.OutlookTerminBeschreibung : activity?.KundenText,
                    LegacyFreeBusyStatus = Microsoft.Exchange.WebServices.Data.LegacyFreeBusyStatus.Busy,
                    IsReminderSet = planningTime.ReminderBeforeStart > 0,
                    TckId = planningTime.TckID,
                    AktId = planningTime.AktID,
                    SMZustandId = activity?.SMZustandID,
                    SMPlanId = planningTime.ID
                };

                var manager = await AppointmentManager.GetManagerAsync(ExchangeHelper.GetUserData(values, outlookName), true);
                await manager.CreateOrUpdateAsync(appointment, new List<string>(), planningTime.IsAllDayEvent);
                manager.Close();

                planningTime.EwsItemID = appointment.Id;
                planningTime.OutlookEntryID = appointment.GlobalObjectId;
                planningTime.EwsLastMod = DateTime.Now;
            }

            await _Context.SaveChangesAsync(cancellationToken);

            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }
    }

    /// <summary>
    /// Deletes the appointment from the employee's calendar, found by item id or else by global
    /// object id. An appointment that is not found is left alone.
    /// </summary>
    public async Task<bool> Handle(ExchangeRadixDeleteAppointmentCommand request, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(request.EmployeeOutlookName))
        {
            return false;
        }

        var values = await ExchangeHelper.GetExchangeRadixValues(_Mediator, _CurrentUserResolverService.GetCompanyID(), cancellationToken);

        try
        {
            var manager = await AppointmentManager.GetManagerAsync(ExchangeHelper.GetUserData(values, request.EmployeeOutlookName), true);

            var id = request.EwsItemId;
            if (string.IsNullOrWhiteSpace(id) && !string.IsNullOrWhiteSpace(request.OutlookEntryId))
            {
                id = await manager.GetAppointmentIdByGlobalObjectIdAsync(request.OutlookEntryId);
            }

            if (!string.IsNullOrWhiteSpace(id))
            {
                await manager.DeleteAsync(id);
            }

            manager.Close();

            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }
    }
}
