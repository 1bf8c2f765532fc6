/*
 * Builds the additional-field view for one record of a given type: it loads the field definitions
 * for request.Type, then overlays any stored values for request.FkId onto them. The current user
 * supplies the company, used when reading values, and the language, used to pick the description
 * text. Definitions come from an AdditionalfieldDefinitionQueryHandler built directly on the same
 * context and resolver. Definitions without a stored value stay in the result with unset value
 * fields.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Additionalfield;

public class AdditionalfieldsQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService) : IRequestHandler<AdditionalfieldsQuery, AdditionalfieldsDto>
{
    private readonly MasterDataContextReadOnly _Context = context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;

    public async Task<AdditionalfieldsDto> Handle(AdditionalfieldsQuery request, CancellationToken cancellationToken)
    {
        // The ! only silences nullability analysis; the guard below performs the real check.
        var companyId = _CurrentUserResolverService.GetCompanyID()!;
        var userLanguage = _CurrentUserResolverService.GetUserLanguage();

        // These guards throw before any query runs, so a blank company or FkId, or a null Type,
        // never reaches the database.
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.Null(request.Type);
        Guard.Against.NullOrWhiteSpace(request.FkId);

        // Starting with an empty list means a type with no definitions yields an empty list, not
        // null.
        AdditionalfieldsDto result = new()
        {
            FkId = request.FkId,
            Type = request.Type,
            Additionalfields = []
        };

        // Created by hand rather than sent through MediatR, so it shares this handler's context
        // and resolver; OnlyForApp passes straight through.
        AdditionalfieldDefinitionQueryHandler additionalfieldDefinitionQueryHandler = new(_Context, _CurrentUserResolverService);
        var additionalfieldDefinitionData = await additionalfieldDefinitionQueryHandler.Handle(new AdditionalfieldDefinitionQuery() { Type = request.Type, OnlyForApp = request.OnlyForApp }, cancellationToken);

        // One entry per definition; Id and the value properties stay unset until a stored value
        // matches.
        result.Additionalfields = additionalfieldDefinitionData.Select(q => new Additionalfield
        {
            DefinitionId = q.Id,
            DefinitionCode = q.Code,
            DefinitionDescription = q.Description,
            DefinitionFeldFieldspec = q.FieldSpecification,
            DefinitionFeldType = q.FieldType,
            DefinitionIsMandatory = q.IsMandatory,
        }).ToList();

        // Skips reading values entirely when no definitions were returned.
        if (result.Additionalfields != null && result.Additionalfields.Count > 0)
        {
            // Read
            var additionalfieldsData = await AdditionalfieldHelper.ReadList(_Context, companyId, request.Type, null, [request.FkId]);
            if (additionalfieldsData != null && additionalfieldsData.Count > 0)
            {
                foreach (var additionalfieldValue in additionalfieldsData)
                {
                    // Matches on definition id, so values whose DefId has no definition are
                    // dropped. With definitions A and B and a stored value only for B, A keeps
                    // null values while B is filled.
                    var additionalfield = result.Additionalfields.FirstOrDefault(q => q.DefinitionId == additionalfieldValue.DefId);
                    if (additionalfield != null)
                    {
                        additionalfield.Id = additionalfieldValue.Id;
                        additionalfield.StringValue = additionalfieldValue.StringValue;
                        additionalfield.DateValue = additionalfieldValue.DateValue;
                        additionalfield.LogicValue = additionalfieldValue.LogicValue;
                        additionalfield.NumberValue = additionalfieldValue.NumberValue;
                        // Passes the user's language with the DE, IT and EN texts to choose the
                        // description to show.
                        additionalfield.Description = CommonHelper.GetLanguageDescription(userLanguage, additionalfieldValue.DescriptionDE, additionalfieldValue.DescriptionIT, additionalfieldValue.DescriptionEN);
                    }
                }
            }
        }

        return result;
    }
}
