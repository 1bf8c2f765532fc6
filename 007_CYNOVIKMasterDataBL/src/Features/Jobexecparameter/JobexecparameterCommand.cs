/*
 * Defines post and delete request shapes for job execution parameters, and a handler that serves
 * the V0 variants of those requests against the JobExecParameter set of MasterDataContext. A post
 * resolves the company ID from the current-user service and guards the required fields. It then
 * builds a new row with ExecCount 0, copies the optional fields, saves, and returns the row's ID.
 * A delete loads the row by ID, removes it and saves. Both paths turn any exception into an
 * InvalidOperationException that carries only the message.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.Jobexecparameter
{
    public class JobexecparameterPostCommand : IRequest<String>
    {
        public String Call { get; set; }
        public String CustomerId { get; set; }
        public int? State { get; set; }
        public String Code1 { get; set; }
        public string Value1 { get; set; }
        public string Code2 { get; set; }
        public string Value2 { get; set; }
        public string Code3 { get; set; }
        public string Value3 { get; set; }
        public string Code4 { get; set; }
        public string Value4 { get; set; }
        public string Code5 { get; set; }
        public string Value5 { get; set; }
        public string ReportÍd { get; set; }

    }

    public class JobexecparameterDeleteCommand : IRequest<Boolean>
    {
        public string Id { get; set; }
    }
    public class JobexecparameterCommandHandler : IRequestHandler<V0.Jobexecparameter.JobexecparameterPostCommand, String>,
        IRequestHandler<V0.Jobexecparameter.JobexecparameterDeleteCommand, Boolean>
    {
        private readonly MasterDataContext _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;
        public JobexecparameterCommandHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }
        public async Task<String> Handle(V0.Jobexecparameter.JobexecparameterPostCommand request, CancellationToken cancellationToken)
        {
            try
            {
                // If the resolver service itself is null, the null-conditional yields a null
                // companyId, and the guard on the next line rejects it.
                var companyId = _CurrentUserResolverService?.GetCompanyID();
                // Each guard throws on null, empty or whitespace-only input. The catch below
                // rewraps that throw, so callers receive an InvalidOperationException rather than
                // an argument exception.
                Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
                Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.Call, nameof(request.Call));
                Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.Code1, nameof(request.Code1));
                Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.Value1, nameof(request.Value1));
                // This defaults the state on the request object itself, so the .Value read below
                // cannot throw. For example, a post with no State stores Status 0.
                if (request.State == null) request.State = 0;

                // Company, call, status, code 1 and value 1 are always set here. Every new row
                // starts with ExecCount 0.
                Infrastructure.MasterData.JobExecParameterDb jbprExec = new(){ FirmaID=companyId, AufRuf=request.Call, Status=request.State.Value,
                    ExecCount=0, Kode1=request.Code1, Wert1=request.Value1 };

                // The optional fields are copied only when non-empty, otherwise the entity keeps
                // its default. A whitespace-only string still counts as non-empty and is stored.
                if (!string.IsNullOrEmpty(request.CustomerId))
                {
                    jbprExec.KunID = request.CustomerId;
                }

                // Each code and value is tested on its own, so a row can hold Kode2 without Wert2,
                // or the reverse.
                if (!string.IsNullOrEmpty(request.Code2))
                {
                    jbprExec.Kode2 = request.Code2;
                }

                if (!string.IsNullOrEmpty(request.Value2))
                {
                    jbprExec.Wert2 = request.Value2;
                }

                if (!string.IsNullOrEmpty(request.Code3))
                {
                    jbprExec.Kode3 = request.Code3;
                }

                if (!string.IsNullOrEmpty(request.Value3))
                {
                    jbprExec.Wert3 = request.Value3;
                }

                if (!string.IsNullOrEmpty(request.Code4))
                {
                    jbprExec.Kode4 = request.Code4;
                }

                if (!string.IsNullOrEmpty(request.Value4))
                {
                    jbprExec.Wert4 = request.Value4;
                }

                if (!string.IsNullOrEmpty(request.Code5))
                {
                    jbprExec.Kode5 = request.Code5;
                }

                if (!string.IsNullOrEmpty(request.Value5))
                {
                    jbprExec.Wert5 = request.Value5;
                }

                if (!string.IsNullOrEmpty(request.ReportId))
                {
                    jbprExec.ReportID = request.ReportId;
                }

                _Context.JobExecParameter.Add(jbprExec);
                // The row is written here; if saving fails, the catch below reports only the
                // exception's message.
                await _Context.SaveChangesAsync(cancellationToken);

                // The ID is read after SaveChangesAsync, so any value filled in during the save is
                // what gets returned.
                return jbprExec.ID;
            }
            catch (Exception ex)
            {
                // The original exception is not attached as the inner exception, so its type and
                // stack trace do not reach the caller.
                throw new InvalidOperationException(ex.Message);
            }


        }

        public async Task<bool> Handle(V0.Jobexecparameter.JobexecparameterDeleteCommand request, CancellationToken cancellationToken)
        {
            try
            {
                // Only the first row whose ID equals request.Id is taken. The cancellation token
                // applies to this query and to the save.
                var jobparam_exec = await _Context.JobExecParameter.Where(q => q.ID == request.Id)
                    .FirstOrDefaultAsync(cancellationToken);

                // This throw is raised inside the try, so the catch below rewraps it with the same
                // message.
                if (jobparam_exec == null) throw new InvalidOperationException("JobExecParameter not found!");

                _Context.JobExecParameter.Remove(jobparam_exec);
                await _Context.SaveChangesAsync(cancellationToken);
                // Success is always reported as true, because every failure path throws instead of
                // returning false.
                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(ex.Message);
            }
        }
    }

}
