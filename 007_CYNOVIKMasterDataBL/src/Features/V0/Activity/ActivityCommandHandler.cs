/*
 * Handles the two activity commands, one creating and one partially updating an activity row in
 * the service-management context, and records protocol entries in a separate protocol context.
 * Create resolves the activity's ticket, then fills in a default register and date and looks up a
 * year code. It calls the package service, which writes the row, then reloads the row to set visit
 * type and texts. Patch checks the state, copies the non-null fields and may store a note on a
 * serial number. It then recomputes the ticket state and, after a state change, may push an
 * appointment through the mediator.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Exchange;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity
{
  public class ActivityCommandHandler : IRequestHandler<ActivityPostCommand, string>,
    IRequestHandler<ActivityPatchCommand, bool>
  {
    private readonly ServicemanagementContext _Context;
    private readonly ServicemanagementContextReadOnly _ContextReadOnly;
    private readonly ProtokollContext _ProtokollContext;
    private readonly IPackService1 _PackService1;
    private readonly IMediator _Mediator;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;
    private readonly IPackAcslib _PackAcsLib;

    public ActivityCommandHandler(ServicemanagementContext context, ServicemanagementContextReadOnly contextReadOnly, ProtokollContext protokollContext,
      IPackService1 packService1,
      IMediator mediator,
      ICurrentUserResolverService currentUserResolverService,
      IPackAcslib packAcsLib)
    {
      _Context = context;
      _ContextReadOnly = contextReadOnly;
      _PackService1 = packService1;
      _ProtokollContext = protokollContext;
      _Mediator = mediator;
      _CurrentUserResolverService = currentUserResolverService;
      _PackAcsLib = packAcsLib;
    }

    public async Task<string> Handle(ActivityPostCommand request, CancellationToken cancellationToken)
    {
      try
      {
        Guard.Against.NullOrWhiteSpace(request.TicketId, nameof(request.TicketId));
        Guard.Against.NullOrWhiteSpace(request.EmployeeId, nameof(request.EmployeeId));

        // Only company, ID and the register's linked register ID are projected; when the ticket
        // has no register, AktivityRegisterId becomes an empty string rather than null.
        var ticket = await _Context.Tickets.Where(q => q.ID == request.TicketId)
          .Select(q => new
          {
            q.FirmaID,
            q.ID,
            AktivityRegisterId = (q.Register_TckRegID != null ? q.Register_TckRegID.RegVerbundeneRegID : "")
          }).FirstOrDefaultAsync(cancellationToken);

        Guard.Against.Null(ticket, nameof(ticket));

        _CurrentUserResolverService.GetCompanyID();



        // A blank RegisterId falls back to the ticket's linked register, which itself may be an
        // empty string.
        if (string.IsNullOrWhiteSpace(request.RegisterId))
        {
          //Default aus SM.Tickets
          request.RegisterId = ticket.AktivityRegisterId;
        }

        if (request.Date == null)
        {
          // DateTime.Today is the local date at midnight, so the year lookup and the created
          // activity use a time-free date.
          request.Date = DateTime.Today;
        }

        // Selects the Kode of a Typ 1 year of the ticket's company whose begin/end range includes
        // the date; if none matches, yearName is null and is passed on unchanged.
        var yearName = await _Context.Jahre.Where(q => q.FirmaID == ticket.FirmaID &&
                                                              q.Typ == 1 &&
                                                              q.DatumBeginn <= request.Date.Value &&
                                                              q.DatumEnde >= request.Date.Value
        ).Select(q => q.Kode).FirstOrDefaultAsync(cancellationToken);

        try
        {
          string id;
          {
            // The package service inserts the activity through the same context and returns the
            // new ID in Result and any message in Description.
            var result = await _PackService1.CreateaktivitaetAsync(_Context, ticket.FirmaID, ticket.ID, request.RegisterId,
              yearName, request.Date.Value,
              request.StateId,
              request.InvoiceTypeId, request.ActivityTypeId, request.EmployeeId, "", "", 1);

            id = result.Result;

            // Failure is detected only when a Description is present and no ID came back. A blank
            // ID with a blank Description falls through, and the Guard after the reload then
            // throws.
            if (!string.IsNullOrWhiteSpace(result.Description) && string.IsNullOrWhiteSpace(id))
            {
              await ProtocollHelper.CreateProtocoll(_ProtokollContext, ticket.FirmaID, _CurrentUserResolverService.GetUserID(), "WS_ActivityPostCommand", "ERROR", $"Error on call PackService1.Createaktivitaet: {result.Description}", cancellationToken);
              throw new InvalidOperationException($"Error: {result.Description}");
            }
          }

          // Reloads the row just created so the fields the package call does not take can be set
          // and saved on the tracked entity.
          var activityDb = await _Context.Aktivitaeten.FirstOrDefaultAsync(q => q.ID == id, cancellationToken);
          Guard.Against.Null(activityDb, nameof(activityDb));

          if (request.FollowUpVisitType != null)
          {
            activityDb.Nachbesuch = (int)request.FollowUpVisitType;
          }
          
          // The technical text is always assigned, while the customer text below is only
          // overwritten when non-blank; both pass through the HTML helper capped at 3400.
          activityDb.TechnischenText = HtmlHelper.GetHTMLTextWithMaxLength(request.TechnicalDescription, maxLength: 3400);

          if (!string.IsNullOrWhiteSpace(request.CustomerDescription))
          {
            activityDb.KundenText = HtmlHelper.GetHTMLTextWithMaxLength(request.CustomerDescription, maxLength: 3400);
          }            

          await _Context.SaveChangesAsync(cancellationToken);

          // The INFO protocol entry is written only after SaveChangesAsync succeeds.
          await ProtocollHelper.CreateProtocoll(_ProtokollContext, ticket.FirmaID, _CurrentUserResolverService.GetUserID(), "WS_ActivityPostCommand", "INFO", $"Activity created: {activityDb.ID}", cancellationToken);

          return activityDb.ID;
        }
        catch (Exception ex)
        {
          // Any failure, including the one thrown above, is rethrown carrying only the messages of
          // the exception and its direct inner exception. For example, a Description "X" ends up
          // as "Error: Error: X - Detail:".
          throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }
      }
      catch(Exception ex)
      {
        throw;        
      }
    }

    public async Task<bool> Handle(ActivityPatchCommand request, CancellationToken cancellationToken)
    {
      try
      {
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        if (!string.IsNullOrWhiteSpace(request.StateId))
        {
          // The state is validated before the activity is loaded, so an unknown StateId fails with
          // a "State not found" guard exception and nothing is changed.
          var state = await _Context.SMZustaende.Where(q => q.ID == request.StateId).Select(q => new
          {
            q.ID
          }).FirstOrDefaultAsync(cancellationToken);

          Guard.Against.Null(state, "State", $"State not found");
        }

        var activityDb = await _Context.Aktivitaeten.FirstOrDefaultAsync(q => q.ID == request.Id, cancellationToken);
        Guard.Against.Null(activityDb, nameof(activityDb));

        try
        {
          // Records whether the state was set, which decides at the end whether the appointment
          // command is sent.
          bool isStateIdChange = false;
          {
            // For the ID fields, null means "leave unchanged", while an empty string is still
            // written; StateId instead is skipped when blank.
            if (request.EmployeeId != null)
            {
              activityDb.MitArbID = request.EmployeeId;
            }

            if (!string.IsNullOrWhiteSpace(request.StateId))
            {
              activityDb.SMZustandID = request.StateId;
              isStateIdChange = true;
            }
            
            if (request.ActivityTypeId != null)
            {
              activityDb.AktArtID = request.ActivityTypeId;
            }

            if (request.InvoiceTypeId != null)
            {
              activityDb.SMFakArtID = request.InvoiceTypeId;
            }

            // A null text keeps the current value; an empty string is passed through the HTML
            // helper and replaces it.
            if (request.TechnicalDescription != null)
            {
              activityDb.TechnischenText = HtmlHelper.GetHTMLTextWithMaxLength(request.TechnicalDescription, maxLength: 3400);
            }

            if (request.CustomerDescription != null)
            {
              activityDb.KundenText = HtmlHelper.GetHTMLTextWithMaxLength(request.CustomerDescription, maxLength: 3400);
            }

            if (request.UnitUp.HasValue)
            {
              activityDb.UnitUp = request.UnitUp.Value;
            }

            if (request.UnitUpDateTime.HasValue)
            {
              activityDb.DatumUhrzeitUnitUp = request.UnitUpDateTime.Value;
            }
            
            // The follow-up note is stored on the serial number of the ticket's first article that
            // has a serial ID, ordered by Position then ID. If no such article or serial number
            // exists, the note is silently dropped.
            if (request.NextActivityDescription != null)
            {
              var ticketArticleFirst = await _Context.TicketsArtikel
                .Where(q => q.TckID == activityDb.TckID && !String.IsNullOrEmpty(q.Snid))
                .OrderBy(q => q.Position)
                .ThenBy(q => q.ID)
                .Select(q => new
                {
                  q.ID,
                  q.Snid
                }).FirstOrDefaultAsync(cancellationToken);

              if (ticketArticleFirst != null)
              {
                var seriennummer = await _Context.Seriennummern.Where(q => q.ID == ticketArticleFirst.Snid).FirstOrDefaultAsync(cancellationToken);

                if (seriennummer != null)
                {
                  seriennummer.NotizNextAktivitaet = request.NextActivityDescription;
                }
              }
            }
            
            // Saves the activity and serial-number changes before the ticket state is recomputed,
            // so the query below sees the patched state.
            await _Context.SaveChangesAsync(cancellationToken);

            var ticketDb = await _Context.Tickets.Where(q => q.ID == activityDb.TckID).FirstOrDefaultAsync(cancellationToken);
            if (ticketDb != null)
            {
              //Status bestimmen:
              var stateIdsDone = await _Context.SMZustaende.Where(q => q.Status == 4).Select(q => q.ID).ToListAsync(cancellationToken);
              if (stateIdsDone.Count > 0)
              {
                // Finds non-template activities of the same ticket whose state is outside that
                // set; the patched activity is included.
                var result = await _Context.Aktivitaeten.Where(q => q.TckID == activityDb.TckID &&
                                                                  q.Template == false &&
                                                                  !stateIdsDone.Contains(q.SMZustandID!)).Select(q => new
                                                                  {
                                                                    q.ID
                                                                  }).ToListAsync(cancellationToken);

                if (result == null || result.Count == 0)
                {
                  // When no such activity remains, the ticket takes the first ID of the list,
                  // which has no explicit ordering.
                  ticketDb.SMZustandID = stateIdsDone.FirstOrDefault();
                }
              }
              
              await _Context.SaveChangesAsync(cancellationToken);
            }

            if (isStateIdChange)
            {
              // The appointment command is sent only after a state change and only when the
              // settings query returns true.
              if (await _Mediator.Send(new ExchangeRadixValidSettingsQuery(), cancellationToken))
              {
                await _Mediator.Send(new ExchangeRadixCreateUpdateAppointmentCommand { ActivityId = activityDb.ID }, cancellationToken);
              }
            }
          }
          return true;
          
        }
        catch (Exception ex)
        {
          // Wraps any failure the same way as the create handler, keeping only the outer and inner
          // messages.
          throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }
      }
      catch(Exception ex)
      {
        throw;        
      }
    }
    
  }
}
