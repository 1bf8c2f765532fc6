/*
 * Returns the active note groups of the current user's company, optionally narrowed to one Id and
 * to a code. Filters are added to the same deferred query, so together they run as one database
 * request. The filtered query and the user's language then go to NoteHelper.Gets, which builds the
 * returned list.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Note;

public class NotegroupDto
{
	public string? Id { get; set; }
	public string? Code { get; set; }
	public string? Description { set; get; }
}

public class NotegroupQuery : IRequest<List<NotegroupDto>>
{
	public string? Id { get; set; }
	public string? Code { get; set; }
}

public class NotegroupQueryHandler : IRequestHandler<NotegroupQuery, List<NotegroupDto>>
{
	private readonly MasterDataContextReadOnly _Context;
	private readonly ICurrentUserResolverService _CurrentUserResolverService;

	public NotegroupQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
	{
		_Context = context;
		_CurrentUserResolverService = currentUserResolverService;
	}

	public async Task<List<NotegroupDto>> Handle(NotegroupQuery request, CancellationToken cancellationToken)
	{
		var companyId = _CurrentUserResolverService.GetCompanyID();
		var userLanguage = _CurrentUserResolverService.GetUserLanguage();

		// Throws before any query is built when no company is resolved, so results never mix
		// companies.
		Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

		var result = _Context.NotizenGruppen
			.Where(q => q.FirmaID == companyId && !q.Inaktiv);

		// A null, empty or whitespace Id adds no filter.
		if (!string.IsNullOrWhiteSpace(request.Id))
		{
			result = result.Where(q => q.ID == request.Id);
		}

		if (!string.IsNullOrWhiteSpace(request.Code))
		{
			// Both sides are trimmed and upper-cased, so a request code " ab " matches a stored
			// "AB ".
			result = result.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
		}

		return await NoteHelper.Gets(result, userLanguage, cancellationToken);
	}
}
