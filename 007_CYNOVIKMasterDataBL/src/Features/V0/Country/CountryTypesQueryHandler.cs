/*
 * Lists the current user's company's countries sorted by code, optionally narrowed to one code and
 * to a set of ids. The filters build on one IQueryable that runs as a single database query. The
 * user's language chooses each row's description.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Addresses;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Country;


public class CountryTypesQueryHandler : IRequestHandler<CountryQuery, List<CountryDto>>
{
    private readonly AddressesContext _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;


    public CountryTypesQueryHandler(AddressesContext context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;    
    }


    public async Task<List<CountryDto>> Handle(CountryQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();

        // Throws when the user has no company id, before any query runs, so countries are always
        // read for one company.
        _ = Guard.Against.NullOrWhiteSpace(companyId);

        var query = _Context.Landesbezeichnungen
                                           .Where(q => q.FirmaID == companyId);

        if (!string.IsNullOrWhiteSpace(request.Code))
        {
            // Compares lowercased values, but only the stored code is trimmed, so a stored "de "
            // matches a request of "DE" while a request of " DE" matches nothing.
            query = query.Where(q => q.Kode.Trim().ToLower() == request.Code.ToLower());
        }

        // An empty id list adds no filter, so it returns every country just as null does.
        if (request.Ids is not null && request.Ids.Any())
        {
            query = query.Where(q => request.Ids.Contains(q.ID));
        }

        return await query.OrderBy(q => q.Kode)
                                       .Select(q => new CountryDto
                                       {
                                           Id = q.ID,
                                           Code = q.Kode,
                                           Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                                       })
                                       .ToListAsync(cancellationToken);
    }
}
