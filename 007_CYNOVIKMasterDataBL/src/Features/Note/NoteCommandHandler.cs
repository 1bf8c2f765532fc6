/*
 * Handles note create, update and delete requests sent through MediatR. Each handler reads the
 * company ID from the current-user service, checks the request with guard clauses, passes the work
 * to NoteHelper, and then saves the shared MasterDataContext. Create and update both go through
 * SetNote and differ only in which key they fill in. Any failure inside the try block is rethrown
 * as an InvalidOperationException.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Note;

public class NoteCommandHandler :
	IRequestHandler<NotePostCommand, string>,
	IRequestHandler<NotePutCommand, string>,
	IRequestHandler<NoteDeleteCommand, bool>
{
	private readonly MasterDataContext _Context;
	private readonly IPackRtf _PackRtf;
	private readonly ICurrentUserResolverService _CurrentUserResolverService;

	public NoteCommandHandler(MasterDataContext context, IPackRtf packRtf, ICurrentUserResolverService currentUserResolverService)
	{
		_Context = context;
		_PackRtf = packRtf;
		_CurrentUserResolverService = currentUserResolverService;
	}

	public async Task<string> Handle(NotePostCommand request, CancellationToken cancellationToken)
	{
		// The company ID is read before the request is null-checked, and it is guarded on the next
		// lines.
		var companyId = _CurrentUserResolverService.GetCompanyID();

		Guard.Against.Null(request, nameof(request));
		Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
		Guard.Against.NullOrWhiteSpace(request.FkId, nameof(request.FkId));
		Guard.Against.NullOrWhiteSpace(request.Subject, nameof(request.Subject));
		Guard.Against.NullOrWhiteSpace(request.EmployeeId, nameof(request.EmployeeId));

		try
		{
			// On create, the note id is passed as an empty string and the parent FkId is supplied.
			// The string that SetNote returns is passed back to the caller.
			var result = await NoteHelper.SetNote(_Context, _PackRtf, companyId, "", request.FkId, request, cancellationToken);
			// Changes are saved only after the helper returns, so nothing is saved if the helper
			// throws.
			await _Context.SaveChangesAsync(cancellationToken);
			return result;
		}
		catch (Exception ex)
		{
			// The guard calls run outside the try block, so their argument exceptions reach the
			// caller unwrapped. A null InnerException leaves an empty part after the dash.
			throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
		}
	}

	public async Task<string> Handle(NotePutCommand request, CancellationToken cancellationToken)
	{
		var companyId = _CurrentUserResolverService.GetCompanyID();

		Guard.Against.Null(request, nameof(request));
		Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
		Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
		Guard.Against.NullOrWhiteSpace(request.Subject, nameof(request.Subject));
		Guard.Against.NullOrWhiteSpace(request.EmployeeId, nameof(request.EmployeeId));

		try
		{

			// This is the same call as on create, but with the two keys swapped: the existing Id
			// is filled in and FkId is empty.
			var result = await NoteHelper.SetNote(_Context, _PackRtf, companyId, request.Id, "", request, cancellationToken);
			await _Context.SaveChangesAsync(cancellationToken);
			return result;
		}
		catch (Exception ex)
		{
			throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
		}
	}
	public async Task<bool> Handle(NoteDeleteCommand request, CancellationToken cancellationToken)
	{
		var companyId = _CurrentUserResolverService.GetCompanyID();

		Guard.Against.Null(request, nameof(request));
		Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

		try
		{
			await NoteHelper.DeleteNote(_Context, companyId, request.Type, request.Id, cancellationToken);
			await _Context.SaveChangesAsync(cancellationToken);
			// This returns true only after the save succeeds. Failures are thrown, never returned
			// as false.
			return true;
		}
		catch (Exception ex)
		{
			throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
		}
	}
}
