/*
 * Reads the classification values from the view context in the user's language, either for one
 * definition or for an explicit list of value ids. The language is first turned into a language id
 * by CommonHelper.GetRadixSprId, and only view rows with that id are returned. Each row becomes a
 * DTO with a trimmed code, ordered by the full code.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Classification;

public class ClassificationDefinitionValueQuery : IRequest<List<ClassificationDefinitionValueDto>>
{
    public string ClassificationDefinitionId { get; set; } = null!;
    // Classification value ids (Klaid) as the sync queue stores them; when set, they replace the definition filter.
    public List<string>? FkIds { get; set; }
}

public class ClassificationDefinitionValueQueryHandler : IRequestHandler<ClassificationDefinitionValueQuery, List<ClassificationDefinitionValueDto>>
{
    private readonly ViewContext _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ClassificationDefinitionValueQueryHandler(ViewContext context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<ClassificationDefinitionValueDto>> Handle(ClassificationDefinitionValueQuery request, CancellationToken cancellationToken)
    {
        var language = _CurrentUserResolverService.GetUserLanguage();
        // The definition id is required only when no id list is given. With FkIds set, it may be
        // null because it is not used.
        if (request.FkIds == null) Guard.Against.Null(request.ClassificationDefinitionId);
        var sprId = CommonHelper.GetRadixSprId(language);
        // A non-null but empty FkIds list matches no rows, so it returns an empty result rather
        // than falling back to the definition filter.
        return await _Context.ViewKlassifizierungen.OrderBy(q => q.Klakodegesamt).Where(q => (request.FkIds != null ? request.FkIds.Contains(q.Klaid) : q.Kladefid == request.ClassificationDefinitionId) && q.Sprid == sprId).Select(q => new ClassificationDefinitionValueDto
        {
            Id = q.Klaid,
            Code = q.Klakodegesamt.Trim(),
            Description = q.Klabezeichnung,
        }).ToListAsync(cancellationToken);
    }
}

public class ClassificationDefinitionValueDto
{
    public string Id { get; set; } = null!;
    public string Code { get; set; } = null!;
    public string Description { get; set; } = null!;
}
