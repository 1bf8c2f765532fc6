/*
 * Returns one graphic ID for an employee by filtering the read-only context's employee graphics on
 * the employee ID, and on the graphic definition as well when a non-blank definition ID is given.
 * The handler projects the matching rows to their graphic ID and takes the first one, or null when
 * none match.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.EntityFrameworkStatics;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData.WGW10Elemente;
using MediatR;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Features.Employee;

public class EmployeeGraficQuery : IRequest<string>
{
    public string EmployeeId { get; set; }  
    public string GraphicDefinitionId { get; set; } 
}

public class EmployeeGraficQueryHandler : IRequestHandler<EmployeeGraficQuery, string>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;
    public EmployeeGraficQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<string> Handle(EmployeeGraficQuery request, CancellationToken cancellationToken)
    {
        // Only null is rejected, with an ArgumentNullException; an empty or whitespace EmployeeId
        // passes and matches rows holding that exact value.
        Guard.Against.Null(request.EmployeeId, nameof(request.EmployeeId));
        var query = _Context.MitarbeiterGrafiken.Where(q => q.MitArbID == request.EmployeeId);
       
        if(string.IsNullOrWhiteSpace(request.GraphicDefinitionId) == false)
        {
            query = query.Where(q => q.GrafDefID == request.GraphicDefinitionId);
        }

        // Selecting only GrafikID keeps the query to one column, and FirstOrDefaultAsync gives
        // null when no row matches.
        return  await query.Select(q => q.GrafikID).FirstOrDefaultAsync(cancellationToken);
    }
}
