/*
 * Returns the active additional-field definitions of the current user's company as
 * AdditionalfieldDefinitionDto. One EF Core query is built on the read-only context. An explicit
 * id list overrides every other filter; otherwise the app-visibility and type filters are stacked.
 * Sorting and projection are part of the query that ToListAsync runs.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

public class AdditionalfieldDefinitionQueryHandler : IRequestHandler<AdditionalfieldDefinitionQuery, List<AdditionalfieldDefinitionDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public AdditionalfieldDefinitionQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<AdditionalfieldDefinitionDto>> Handle(AdditionalfieldDefinitionQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();

        // Throws before any query runs if the user has no company, since every row is scoped by
        // FirmaID.
        Guard.Against.NullOrWhiteSpace(companyId);

        var queryable = _Context.ZusatzFelderDef.Where(q => q.FirmaID == companyId && q.Inaktiv == false);

        // A non-empty Ids list wins and OnlyForApp and Type are then ignored; a null or empty list
        // falls through to the filters below.
        if (request.Ids is { Count: > 0 })
        {
            queryable = queryable.Where(q => request.Ids.Contains(q.ID));
        }
        else
        {
            if (request.OnlyForApp.HasValue)
            {
                if (request.OnlyForApp.Value)
                {
                    // Only rows with these stored field types are kept; a definition with FeldTyp
                    // 5, for example, is dropped even if ZusFeldEingabeServiceApp is above zero.
                    var fieldTypes = new List<int> { 1, 2, 3, 4, 6, 7, 8 };
                    queryable = queryable.Where(q => q.ZusFeldEingabeServiceApp > 0 && fieldTypes.Contains(q.FeldTyp));
                }
                else
                {
                    queryable = queryable.Where(q => q.ZusFeldEingabeServiceApp == 0);
                }
            }

            // CorrespondenceAddress also pulls in rows with Typ 1; any other non-zero type must
            // match exactly, and zero (default) applies no type filter.
            if (request.Type == AdditionalfieldType.CorrespondenceAddress)
            {
                queryable = queryable.Where(q => q.Typ == (int)request.Type || q.Typ == 1);
            }
            else if (request.Type != default)
            {
                queryable = queryable.Where(q => q.Typ == (int)request.Type);
            }
        }

        // Sorted by Folge, then Kode. IsMandatory is true only when ZusFeldEingabeServiceApp
        // equals 2, so a value of 1 passes the OnlyForApp filter but is optional.
        return await queryable
                .OrderBy(q => q.Folge)
                .ThenBy(q => q.Kode)
                .Select(q => new AdditionalfieldDefinitionDto
                {
                    Id = q.ID,
                    Code = q.Kode.Trim(),
                    Type = (AdditionalfieldType)q.Typ,
                    FieldType = (AdditionalfieldFieldType)q.FeldTyp,
                    FieldSpecification = q.FeldFieldspec,
                    Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                    IsMandatory = q.ZusFeldEingabeServiceApp == 2,
                    FieldDecimal = q.FeldDezimal,
                    FieldLength = q.FeldLaenge
                })
                .ToListAsync(cancellationToken);
    }
}
