/*
 * Creates, updates and deletes activity time records by first trying the external API through
 * IosApiHelper, with MediatR commands against the local store as the other path. Posting divides
 * From and Until by 60 and floors them for the API; if that call fails, it resolves an invoicing
 * type and sends ActivityTimePostCommand with the raw values. Patching reads the stored record
 * first and chooses the API or the local command by whether an API URL is configured. After a
 * successful start or stop, the activity's state can be set to a configured id and saved through
 * the writable context.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using CYNOVIK.MasterData.BL.Common.Helpers.IosApi;
using CYNOVIK.MasterData.BL.Features.V0.Activity;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.RxPlusService.BL.Config;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    public class SMActivityTimeCommandHandler(ServicemanagementContext context, ServicemanagementContextReadOnly contextReadOnly, ProtokollContext protokollContext, IMediator mediator,
        IOptionsSnapshot<RxPlusServiceConfig> config, IIosApi iosApi, IPackAcslib packAcsLib, ICurrentUserResolverService currentUserResolverService)
        : IRequestHandler<SMActivityTimePostCommand, bool>,
        IRequestHandler<SMActivityTimePatchCommand, bool>,
        IRequestHandler<SMActivityTimeDeleteCommand, bool>
    {
        private readonly ServicemanagementContext _ServicemanagementContext = context;
        private readonly ServicemanagementContextReadOnly _ServicemanagementContextReadOnly = contextReadOnly;
        private readonly ProtokollContext _ProtokollContext = protokollContext;
        private readonly IMediator _Mediator = mediator;
        private readonly IIosApi _IosApi = iosApi;
        private readonly IPackAcslib _PackAcsLib = packAcsLib;
        private readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;
        /// <summary>
        /// The options snapshot is read once here, so every handler call on this instance sees the
        /// same configuration values.
        /// </summary>
        private readonly RxPlusServiceConfig _Config = config.Value;

        public async Task<bool> Handle(SMActivityTimePostCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();

            // The API receives From and Until divided by 60 and floored, e.g. From 125 becomes 2
            // and From 59 becomes 0; a null Until is sent as 0.
            var todoTimePost = new TodoTimePost()
            {
                ActivityId = request.ActivityId,
                Date = request.Date,
                EmployeeId = request.EmployeeId,
                From = Convert.ToInt64(Math.Floor(Convert.ToDecimal(request.From) / 60M)),
                Until = Convert.ToInt64(Math.Floor(Convert.ToDecimal(request.Until ?? 0) / 60M))
            };

            // A false result here is the only trigger for the local fallback below; the API is
            // called even when no URL is configured.
            var success = await IosApiHelper.TodoTimeAsync(_IosApi, _Config.IosApiUrl, _Config.IosApiKey, todoTimePost, _CurrentUserResolverService.GetCompanyID(), _CurrentUserResolverService.GetUserID(), _ProtokollContext, cancellationToken);

            if (!success)
            {
                // Lookup of an invoicing type runs only when the caller supplied none and an
                // activity id is present.
                if (string.IsNullOrWhiteSpace(request.InvoicingTypeId) && !string.IsNullOrWhiteSpace(request.ActivityId))
                {
                    var invoiceTypes = await _ServicemanagementContextReadOnly.Aktivitaeten
                            .Where(q => q.ID == request.ActivityId)
                            .Select(q => new
                            {
                                q.ID,
                                InvoicingTypeIdActivity = q.SMFakArtID,
                                InvoicingTypeIdTicket = q.Tickets!.SMFakArtID,
                            })
                            .FirstOrDefaultAsync(cancellationToken);

                    if (invoiceTypes != null)
                    {
                        // The activity's own invoicing type wins over its ticket's, e.g. activity
                        // empty and ticket "X" gives "X".
                        request.InvoicingTypeId = !string.IsNullOrWhiteSpace(invoiceTypes.InvoicingTypeIdActivity) ? invoiceTypes.InvoicingTypeIdActivity : invoiceTypes.InvoicingTypeIdTicket;
                    }
                }

                if (string.IsNullOrWhiteSpace(request.InvoicingTypeId))
                {
                    // Next source is the company setting found under "SM"/"SMFAKARTID", with an
                    // empty string as the default passed in.
                    var defaultInvoiceTypeId = await _PackAcsLib.GeteinstellungendataAsync(_ServicemanagementContext, companyId, "SM", "SMFAKARTID", "");
                    request.InvoicingTypeId = defaultInvoiceTypeId;
                }

                // wenn keine FaktArt mitgeliefert wird, mit Default-Wert aus den AppSettings versorgen
                if (string.IsNullOrWhiteSpace(request.InvoicingTypeId) && !string.IsNullOrWhiteSpace(_Config.InvoiceTypeId_ForManualTimeRecording))
                {
                    // Last source is the first entry of the semicolon-separated config value, e.g.
                    // "A;B" gives "A".
                    var invoicingTypIds = _Config.InvoiceTypeId_ForManualTimeRecording.Split(";");

                    if (invoicingTypIds.Length > 0)
                    {
                        request.InvoicingTypeId = invoicingTypIds.FirstOrDefault();
                    }
                }

                // The local command gets the original From and Until, not the divided values sent
                // to the API.
                success = await _Mediator.Send(new ActivityTimePostCommand
                {
                    ActivityId = request.ActivityId,
                    Date = request.Date,
                    EmployeeId = request.EmployeeId,
                    From = request.From,
                    InvoicingTypeId = request.InvoicingTypeId,
                    Until = request.Until
                }, cancellationToken);
            }

            // ggf. auch den Zustand der Aktivität setzen
            if (success && request.From > 0 && (request.Until ?? 0) == 0 && !string.IsNullOrWhiteSpace(_Config.StateId_ActivityOnStartActivityTime))
            {
                // Reached only for a started time (From above 0, Until null or 0) and a configured
                // start state; the tracked entity from the writable context is changed and saved.
                var activityDb = await _ServicemanagementContext.Aktivitaeten
                    .Where(q => q.ID == request.ActivityId)
                    .FirstOrDefaultAsync(cancellationToken);

                if (activityDb != null)
                {
                    activityDb.SMZustandID = _Config.StateId_ActivityOnStartActivityTime;
                    await _ServicemanagementContext.SaveChangesAsync(cancellationToken);
                }
            }

            // The result reflects the API or local post; the state update does not change it.
            return success;
        }

        public async Task<bool> Handle(SMActivityTimePatchCommand request, CancellationToken cancellationToken)
        {
            // The patch request carries only the id and times, so activity, date and employee are
            // read from the stored record; if none is found the handler returns false.
            var activityTimeDb = await _ServicemanagementContext.AktZeiten
                .Where(q => q.ID == request.Id)
                .Select(q => new
                {
                    Id = q.ID,
                    ActivityId = q.AktID,
                    Date = q.Datum,
                    EmployeeId = q.MitarbID
                })
                .FirstOrDefaultAsync(cancellationToken);

            if (activityTimeDb != null)
            {
                // With a configured URL only the API is used and a failure returns false at once,
                // unlike the post handler, which falls back locally.
                if (!string.IsNullOrWhiteSpace(_Config.IosApiUrl))
                {
                    // Setting ActivityTimeId makes this an update of the existing record, with the
                    // same divide-by-60 conversion as in posting.
                    var success = await IosApiHelper.TodoTimeAsync(_IosApi, _Config.IosApiUrl, _Config.IosApiKey, new TodoTimePost
                    {
                        ActivityTimeId = activityTimeDb.Id,
                        ActivityId = activityTimeDb.ActivityId,
                        Date = activityTimeDb.Date,
                        EmployeeId = activityTimeDb.EmployeeId,
                        From = Convert.ToInt64(Math.Floor(Convert.ToDecimal(request.From) / 60M)),
                        Until = Convert.ToInt64(Math.Floor(Convert.ToDecimal(request.Until ?? 0) / 60M))
                    }, _CurrentUserResolverService.GetCompanyID(), _CurrentUserResolverService.GetUserID(), _ProtokollContext, cancellationToken);

                    if (!success)
                    {
                        return false;
                    }
                }
                else
                {
                    // Without an API URL the local command gets the request's Period and raw From
                    // and Until.
                    var success = await _Mediator.Send(new ActivityTimePatchCommand
                    {
                        Id = request.Id,
                        Period = request.Period,
                        From = request.From,
                        Until = request.Until
                    }, cancellationToken);

                    if (!success)
                    {
                        return false;
                    }
                }

                // ggf. auch den Zustand der Aktivität setzen
                if (request.Until > 0 && !string.IsNullOrWhiteSpace(_Config.StateId_ActivityOnStopActivityTime))
                {
                    // Reached only when Until is above 0; a null Until makes the comparison false,
                    // so no stop state is set.
                    var activityDb = await _ServicemanagementContext.Aktivitaeten
                        .Where(q => q.ID == activityTimeDb.ActivityId)
                        .FirstOrDefaultAsync(cancellationToken);

                    if (activityDb != null)
                    {
                        activityDb.SMZustandID = _Config.StateId_ActivityOnStopActivityTime;
                        await _ServicemanagementContext.SaveChangesAsync(cancellationToken);
                    }
                }
                // True is returned after a successful update even when the activity row was not
                // found for the state change.
                return true;
            }
            return false;
        }

        public async Task<bool> Handle(SMActivityTimeDeleteCommand request, CancellationToken cancellationToken)
        {
            var activityTimeQuery = new ActivityTimeQuery { Id = request.Id };
            // The query returns a list, and only its first entry's id is passed to the API.
            var activityTimes = await _Mediator.Send(activityTimeQuery, cancellationToken);

            if (activityTimes.Count > 0)
            {
                // A failed API delete falls back to the local delete command; the handler returns
                // true whenever the record was found, whichever path ran.
                if (!await IosApiHelper.TodoTimeDeleteAsync(_IosApi, _Config.IosApiUrl, _Config.IosApiKey, activityTimes[0].Id, _CurrentUserResolverService.GetCompanyID(), _CurrentUserResolverService.GetUserID(), _ProtokollContext, cancellationToken))
                {
                    var activityTimeDeleteCommand = new ActivityTimeDeleteCommand
                    {
                        Id = request.Id,
                        Period = request.Period
                    };
                    await _Mediator.Send(activityTimeDeleteCommand, cancellationToken);
                }
                return true;
            }

            // No record matched the id, so nothing was deleted.
            return false;
        }
    }
}
