/*
 * Lists the current user's company's active currencies and marks one as default. The package is
 * asked once for a currency id using the company and the current year. The rows not marked
 * inactive are then read, and each row whose id equals that result gets DefaultCurrency set.
 * Descriptions pick one of three columns by user language.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;
using Microsoft.EntityFrameworkCore;


namespace CYNOVIK.MasterData.BL.Features.V0.Currency;


public class CurrencyTypesQueryHandler : IRequestHandler<CurrencyQuery, List<CurrencyDto>>
{
    private readonly IPackWaehrung _PackWaehrung;
    private readonly MasterDataContext _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;


    public CurrencyTypesQueryHandler(MasterDataContext context
                                   , IPackWaehrung packWaehrung
                                   , ICurrentUserResolverService currentUserResolverService)
    {
        _PackWaehrung = packWaehrung;
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;   
    }


    public async Task<List<CurrencyDto>> Handle(CurrencyQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();

        // Throws when no company id is resolved, before the package or the database is called.
        _ = Guard.Against.NullOrWhiteSpace(companyId);


        {
            // The year string is doubled before the call; in 2025 the argument is "20252025".
            var year = DateTime.Today.Year.ToString();
            var hauptWaehrung = await _PackWaehrung.GethauptwaehridAsync(_Context, companyId, year + year);

            // If the returned value matches no row, every row's DefaultCurrency is false.
            return await _Context.Waehrungen.Where(q => q.FirmaID == companyId && !q.Inaktiv)
                                            .Select(q => new CurrencyDto
                                            {
                                                Id = q.ID,
                                                Description = GetLanguageDescription(q, language),
                                                DefaultCurrency = hauptWaehrung == q.ID,
                                                Symbol = q.Symbol,
                                            })
                                            .ToListAsync(cancellationToken);
        }
    }

    /// <summary>
    /// German, English and Italian map to description columns one to three; any other language
    /// falls back to column one.
    /// </summary>
    private static string? GetLanguageDescription(WaehrungenDb q, JalraRo.Core.Base.Common.UserLanguage userLanguage)
    {
        return userLanguage switch
        {
            JalraRo.Core.Base.Common.UserLanguage.German => q.Bezeichnung1,
            JalraRo.Core.Base.Common.UserLanguage.English => q.Bezeichnung2,
            JalraRo.Core.Base.Common.UserLanguage.Italian => q.Bezeichnung3,

            _ => q.Bezeichnung1
        };
    }
}
