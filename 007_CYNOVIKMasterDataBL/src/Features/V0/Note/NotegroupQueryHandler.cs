/*
 * Lists the current company's active note groups through a read-only context, optionally narrowed
 * by id or ids and by a trimmed, case-insensitive code, then passes the query and the user's
 * language to NoteHelper.Gets for the result.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Common.Helpers;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Note;

public class NotegroupQueryHandler : IRequestHandler<NotegroupQuery, List<NotegroupDto>>
{
    private readonly MasterDataContextReadOnly _context;
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public NotegroupQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _context = context;
        _currentUserResolverService = currentUserResolverService;
    }

    public async Task<List<NotegroupDto>> Handle(NotegroupQuery request, CancellationToken cancellationToken)
    {
        var companyId = _currentUserResolverService.GetCompanyID();
        var userLanguage = _currentUserResolverService.GetUserLanguage();

        // Throws when no company id is resolved, before any query is built.
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        var query = _context.NotizenGruppen
            .Where(q =>
                q.FirmaID == companyId && !q.Inaktiv
            );

        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            // A set Id overwrites any Ids list, so Id "A" with Ids ["B","C"] filters on A only.
            request.Ids = [request.Id];
        }

        if (request.Ids is { Count: > 0 })
        {
            query = query.Where(q => request.Ids.Contains(q.ID));
        }

        if (!string.IsNullOrWhiteSpace(request.Code))
        {
            // Both sides are trimmed and upper-cased, so the code " ab " matches a stored "AB".
            query = query.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
        }

        var noteGroups = await NoteHelper.Gets(query, userLanguage, cancellationToken);

        return noteGroups;
    }
}
