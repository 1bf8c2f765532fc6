/*
 * Handles a MediatR request to send report information for a ticket. It first confirms that the
 * ticket exists. It then settles on one recipient: the given Email, or else the email address of
 * an employee in the ticket's company, found by EmployeeId or by the current user's id. It chooses
 * email or fax according to whether that recipient contains '@'. Finally it sends a
 * JobexecparameterPostCommand through the mediator and returns that command's string id.
 */
using CYNOVIK.MasterData.BL.Features.V0.Jobexecparameter;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.V0.Ticket
{
    public class TicketSendInfoPostCommand : IRequest<string>
    {
        public string TicketId { set; get; }
        public string ReportId { set; get; }
        public string EmployeeId { set; get; }
        public string Email { set; get; }
    }
    public class TicketSendInfoCommandHandler : IRequestHandler<TicketSendInfoPostCommand, string>
    {
        private readonly ServicemanagementContext _Context;
        private readonly IMediator _Mediator;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;
        public TicketSendInfoCommandHandler(ServicemanagementContext context, IMediator mediator, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _Mediator = mediator;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<string> Handle(TicketSendInfoPostCommand request, CancellationToken cancellationToken)
        {

            // The user id is read up front but only used when neither Email nor EmployeeId is
            // supplied.
            var userId = _CurrentUserResolverService.GetUserID();

            // Ardalis guards throw, so a blank TicketId ends the request before any query runs.
            Guard.Against.NullOrWhiteSpace(request.TicketId, nameof(request.TicketId));

            // Projects just FirmaID and ID; the result is null when no ticket matches.
            var ticket = await _Context.Tickets.Where(q => q.ID == request.TicketId).Select(q => new { q.FirmaID, q.ID }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(ticket, "Ticket", "Ticket nicht vorhanden");

            // A supplied Email skips the lookup entirely, and EmployeeId is then ignored.
            if (string.IsNullOrWhiteSpace(request.Email))
            {
                // Filtering by the ticket's FirmaID means an EmployeeId from another company finds
                // nothing.
                var query = _Context.Mitarbeiter.Where(q => q.FirmaID == ticket.FirmaID);
                if (!string.IsNullOrWhiteSpace(request.EmployeeId))
                {
                    query = query.Where(q => q.ID == request.EmployeeId);
                }
                else
                {
                    query = query.Where(q => q.BenID == userId);
                }
                var m = await query
                    .Select(q => new { q.ID, q.Adressen.EMail }).FirstOrDefaultAsync(cancellationToken);
                // With no match, Email stays empty and the guard below throws.
                if (m != null)
                {
                    request.Email = m.EMail;
                }
            }
            Guard.Against.NullOrWhiteSpace(request.Email, nameof(request.Email));
            var l = request.Email.Split(';').ToList().AsQueryable().Select(q => q.Trim()).Where(q => !string.IsNullOrWhiteSpace(q)).Distinct().ToList();
            if (l.Count > 0)
            {
                request.Email = l[0];
            }
            Guard.Against.NullOrWhiteSpace(request.Email, nameof(request.Email));

            string code2;
            // Any value without '@', such as "+49 30 1234", is routed as fax.
            if(request.Email.Contains('@'))
            {
                code2 = "email";
            }
            else
            {
                code2 = "fax";
            }

            // Code1/Value1 carry the ticket id, Code2/Value2 carry the channel and address, and
            // ReportId is passed through even when null.
            var command = new JobexecparameterPostCommand
            {
                Call = "CLSJOBEXEC1597SENDWEBARBEITSBERICHT",
                State = 0,
                Code1 = "TCKID",
                Value1 = ticket.ID,
                Code2 = code2,
                Value2 = request.Email,
                ReportId = request.ReportId,
            };

            // The returned string is whatever the JobexecparameterPostCommand handler yields.
            var id = await _Mediator.Send(command, cancellationToken);

            return id;


        }
    }
}
