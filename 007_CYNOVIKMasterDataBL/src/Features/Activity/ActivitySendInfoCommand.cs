/*
 * Queues emails with information about one activity. The MediatR handler checks the activity id
 * and confirms the activity exists in the service-management database. It then sends one
 * job-execution parameter command per recipient address through the mediator, and writes nothing
 * itself.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Features.V0.Jobexecparameter;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.Activity
{
    public class ActivitySendInfoPostCommand : IRequest<bool>
    {
        public string ActivityId { get; set; }
        public List<string> Emails { get; set; }
    }

    public class ActivitySendInfoCommandHandler : IRequestHandler<ActivitySendInfoPostCommand, bool>
    {
        private readonly ServicemanagementContext _Context;
        private readonly IMediator _Mediator;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ActivitySendInfoCommandHandler(ServicemanagementContext context, IMediator mediator, ICurrentUserResolverService currentUserResolverService)
        {
            this._Context = context;
            this._Mediator = mediator;
            this._CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<bool> Handle(ActivitySendInfoPostCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(request.ActivityId, nameof(request.ActivityId));
            // Projects only the id and company id, so no full entity is loaded; no match yields
            // null, which the next guard turns into an exception before any job is queued.
            var aktivitaet = await _Context.Aktivitaeten.Where(q => q.ID == request.ActivityId).Select(q => new {q.FirmaID, q.ID }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(aktivitaet, nameof(aktivitaet));

            // A null or empty address list queues nothing and still returns true.
            if (request.Emails != null && request.Emails.Count > 0)
            {
                foreach (var email in request.Emails)
                {
                    // Each address gets its own job record tagged with the activity id, sent and
                    // awaited one after another; an exception on one address leaves the later ones
                    // unsent.
                    var jobExec = await this._Mediator.Send(new JobexecparameterPostCommand
                    {
                        Call = "CLSJOBEXEC1597SENDWEBARBEITSBERICHT",
                        State = 0,
                        Code1 = "AKTID", Value1 = aktivitaet.ID,
                        Code2 = "email", Value2 = email
                    }
                    , cancellationToken);
                }
            }

            return true;
        }

    }
}
