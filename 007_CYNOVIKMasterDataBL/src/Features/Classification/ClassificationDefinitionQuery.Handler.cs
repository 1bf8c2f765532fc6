/*
 * Lists the active classification definitions of one type for the current user's company,
 * optionally narrowed to a single code. The handler reads the company id and the language from the
 * current-user service and filters the read-only master data context. It then projects each row to
 * a DTO whose description is picked from the three description columns by that language.
 * ClassificationsQueryHandler in this document builds this handler directly to get the definitions
 * it later fills with values.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Classification;

public partial class ClassificationDefinitionQuery : IRequest<List<ClassificationDefinitionDto>>
{
    public ClassificationDefinitionQuery()
    {

    }

}

public class ClassificationDefinitionQueryHandler : IRequestHandler<ClassificationDefinitionQuery, List<ClassificationDefinitionDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ClassificationDefinitionQueryHandler(MasterDataContextReadOnly context, Infrastructure.Views.ViewContext viewContext, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<ClassificationDefinitionDto>> Handle(ClassificationDefinitionQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();
        // Throws before any query runs when the user has no company, so a missing company is an
        // error rather than an empty list.
        Guard.Against.NullOrWhiteSpace(companyId);
        // Only rows that are not inactive and whose numeric type equals the request's enum value
        // are kept.
        var x = _Context.KlassifizierungsDef.Where(q => q.FirmaID == companyId && q.Inaktiv == false && q.Typ == (int)request.Type);
        if (!string.IsNullOrWhiteSpace(request.Code))
        {
            // Both sides are trimmed and upper-cased, so a request code of " ab " matches a stored
            // "AB ".
            x = x.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
        }
        // The results are ordered by the sequence column and then by code, which sets the order in
        // which ClassificationsQuery returns its slots.
        return await x
            .OrderBy(q => q.Folge)
            .ThenBy(q => q.Kode)
            .Select(q => new ClassificationDefinitionDto
            {
                Id = q.ID!,
                Code = q.Kode,
                Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3)
            })
            .ToListAsync(cancellationToken);
    }

}

public partial class ClassificationDefinitionDto
{
}
