/*
 * Returns the active values of additional-field definitions for the current company, either by
 * explicit value ids or by one definition id, with the description chosen for the user's language.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

public class AdditionalfieldDefinitionValueQueryHandler : IRequestHandler<AdditionalfieldDefinitionValueQuery, List<AdditionalfieldDefinitionValueDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public AdditionalfieldDefinitionValueQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<AdditionalfieldDefinitionValueDto>> Handle(AdditionalfieldDefinitionValueQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();

        var queryable = _Context.ZusatzFelderDefDetail.Where(q => q.FirmaID == companyId && q.Inaktiv == false);

        // Explicit ids take precedence, and AdditionalfieldDefinitionId is then neither checked
        // nor used.
        if (request.Ids is { Count: > 0 })
        {
            queryable = queryable.Where(q => request.Ids.Contains(q.ID));
        }
        else
        {
            // Without ids, a definition id is required: null throws ArgumentNullException, while
            // an empty string passes and is compared as is.
            Guard.Against.Null(request.AdditionalfieldDefinitionId);

            queryable = queryable.Where(q => q.ZusFeldDefID == request.AdditionalfieldDefinitionId);
        }

        // No ordering is applied here; Kode is trimmed of surrounding whitespace in the
        // projection.
        return await queryable
                .Select(q => new AdditionalfieldDefinitionValueDto
                {
                    Id = q.ID,
                    AdditionalfieldDefinitionId = q.ZusFeldDefID,
                    Code = q.Kode.Trim(),
                    Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3)
                })
                .ToListAsync(cancellationToken);
    }
}
