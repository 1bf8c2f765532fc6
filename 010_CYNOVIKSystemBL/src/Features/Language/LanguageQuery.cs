/*
 * Lists the current company's languages whose DialogSprache flag is true as LanguageDto,
 * optionally narrowed to requested ids and ordered by Reihenfolge then Bezeichnung. The company id
 * comes from the current-user resolver.
 */
using CYNOVIK.System.BL.Radix.Infrastructure;
using Microsoft.EntityFrameworkCore;
using MediatR;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Features.Language;

public class LanguageQuery :IRequest<List<LanguageDto>>
{
    public List<string> Ids {get;set;}
}

public class LanguageQueryHandler(SystemContextReadOnly context, ICurrentUserResolverService currentUserResolverService) : IRequestHandler<LanguageQuery, List<LanguageDto>>
{ 
    private readonly SystemContextReadOnly _Context = context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;

    public async Task<List<LanguageDto>> Handle(LanguageQuery request, CancellationToken cancellationToken)
    {
        var company = _CurrentUserResolverService.GetCompanyID();
        var query = _Context.Sprachen.Where(q => q.FirmaID == company && q.DialogSprache == true);

        // A null or empty Ids list adds no id filter, so every matching language of the company is
        // returned.
        if(request.Ids != null && request.Ids.Any())
         {
             query = query.Where(q => request.Ids.Contains(q.SprID));
         }

        // Trim runs only in the projection; the Ids filter above compares against the untrimmed
        // SprID.
        var result = await query.OrderBy(q=>q.Reihenfolge).ThenBy(q=>q.Bezeichnung).Select(q=>new LanguageDto{ Id = q.SprID.Trim(),  Description = q.Bezeichnung }).ToListAsync(cancellationToken);
        
        return result;
    }
}
