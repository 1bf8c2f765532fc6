using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V0.Employee;

/// <summary>
/// Query to retrieve graphics for positions/functions by employeeId and grafikdefinition
/// </summary>
public class EmployeeGraficQuery : IRequest<string>
{
    /// <summary>
    /// Gets or sets the id of the requested employee (mandatory).
    /// </summary>
    public string EmployeeId { get; set; }
    /// <summary>
    /// Gets or sets the id of the GraphicDefinitionId (optional).
    /// </summary>
    public string GraphicDefinitionId { get; set; }
}

/// <summary>
/// Looks up a single graphic id for an employee, optionally narrowed to one graphic definition,
/// from the read-only context.
/// </summary>
public class EmployeeGraficQueryHandler : IRequestHandler<EmployeeGraficQuery, string>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public EmployeeGraficQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)    
    {
        this._Context = context;
        this._CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<string> Handle(EmployeeGraficQuery request, CancellationToken cancellationToken)
    {

        // A null employee id throws before any query runs; an empty or whitespace id is not
        // rejected here and simply matches no row or the empty id.
        Guard.Against.Null(request.EmployeeId);

        var dtosQuery = this._Context.MitarbeiterGrafiken
            .Where(q => q.MitArbID == request.EmployeeId);

        // A null, empty or whitespace definition id skips this filter, so the first graphic of the
        // employee under any definition is returned.
        if (!string.IsNullOrWhiteSpace(request.GraphicDefinitionId))
        {
            dtosQuery = dtosQuery.Where(q => q.GrafDefID == request.GraphicDefinitionId);
        }

        // Takes only the first match with no ordering, so with several graphics which one is
        // returned is left to the database; no match yields null.
        var result = await dtosQuery.Select(q => q.GrafikID).FirstOrDefaultAsync(cancellationToken);

        return result;
    }
}
