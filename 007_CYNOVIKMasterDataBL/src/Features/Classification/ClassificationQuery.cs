/*
 * Returns classification assignments of one foreign-key type for the current user's company. The
 * work is passed to ClassificationHelper.ReadList, together with the company id, the user's
 * language and the optional definition and id filters. The handler only resolves the user context,
 * checks that a company is present and shapes the arguments. ClassificationDto holds a
 * definition's id, code and description, plus the assigned value's id, code and description. The
 * value fields stay nullable, so a definition can be reported without a value.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Classification;

public class ClassificationQuery : IRequest<List<ClassificationDto>>
{
    public ClassificationFkType Type { get; set; }
    public string? DefId { get; set; }

    public List<string>? FkIds { get; set; }

}

public class ClassificationQueryHandler : IRequestHandler<ClassificationQuery, List<ClassificationDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ViewContext _ViewContext;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ClassificationQueryHandler(MasterDataContextReadOnly context, ViewContext viewContext, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _ViewContext = viewContext;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<ClassificationDto>> Handle(ClassificationQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();

        Guard.Against.NullOrWhiteSpace(companyId);

        // A blank or whitespace DefId becomes null instead of a one-item list, and FkIds is passed
        // through unchanged.
        return await ClassificationHelper.ReadList(_Context, _ViewContext, firmaId: companyId, type: request.Type, string.IsNullOrWhiteSpace(request.DefId) ? null : new List<string> { request.DefId }, request.FkIds, language: language);
    }
}

public class ClassificationDto
{
    public string? Id { get; set; }
    public string? FkId { get; set; }
    public string DefinitionId { get; set; } = null!;
    public string DefinitionCode { get; set; } = null!;
    public string DefinitionDescription { get; set; } = null!;
    public ClassificationFkType Type { get; set; }
    public string? ClassificationId { get; set; }
    public string? ClassificationCode { get; set; }
    public string? ClassificationDescription { get; set; }
}
