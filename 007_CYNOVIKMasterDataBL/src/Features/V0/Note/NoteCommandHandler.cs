/*
 * Handles MediatR commands that create, update and delete notes for the current user's company.
 * Post and put both copy their request into the V1 NoteBaseCommand and pass it to
 * NoteHelper.SetNote, differing only in the key they supply: post gives an empty id plus the FkId,
 * put gives the note id plus an empty FkId. Delete goes through NoteHelper.DeleteNote. Each
 * handler saves the shared context only after the helper returns, and rethrows any failure inside
 * its try block as InvalidOperationException.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Common.Helpers;
using MediatR;
using NoteBaseCommandV1 = CYNOVIK.MasterData.BL.Features.V1.Note.NoteBaseCommand;

namespace CYNOVIK.MasterData.BL.Features.V0.Note;

public class NoteCommandHandler : IRequestHandler<NotePostCommand, string>,
    IRequestHandler<NotePutCommand, string>, IRequestHandler<NoteDeleteCommand, bool>
{
    /// <summary>
    /// Shared by the NoteHelper calls and SaveChangesAsync, so whatever the helpers change in it is
    /// written only by the handler's own save.
    /// </summary>
    private readonly MasterDataContext _context;
    private readonly IPackRtf _packRtf;
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public NoteCommandHandler(MasterDataContext context, IPackRtf packRtf,
        ICurrentUserResolverService currentUserResolverService)
    {
        _context = context;
        _packRtf = packRtf;
        _currentUserResolverService = currentUserResolverService;
    }

    public async Task<string> Handle(NotePostCommand request, CancellationToken cancellationToken)
    {
        // The company comes from the current user, not from the request.
        var companyId = _currentUserResolverService.GetCompanyID();

        Guard.Against.Null(request, nameof(request));

        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        Guard.Against.NullOrWhiteSpace(request.FkId, nameof(request.FkId));
        Guard.Against.NullOrWhiteSpace(request.Subject, nameof(request.Subject));
        // These guards sit outside the try block, so their argument exceptions reach the caller
        // unwrapped.
        Guard.Against.NullOrWhiteSpace(request.EmployeeId, nameof(request.EmployeeId));

        try
        {
            // EmployeeId was already required above, so Employee always gets an IdCode here;
            // NotegroupId is optional and a blank value becomes a null NoteGroup.
            var note = new NoteBaseCommandV1
            {
                Note = request.Note,
                Appointment = request.Appointment,
                ContactId = request.ContactId,
                Date = request.Date,
                Subject = request.Subject,
                Ok = request.Ok,
                DoneOn = request.DoneOn,
                Type = request.Type,
                Employee = string.IsNullOrWhiteSpace(request.EmployeeId) ? null : new IdCode { Id = request.EmployeeId },
                NoteGroup = string.IsNullOrWhiteSpace(request.NotegroupId) ? null : new IdCode { Id = request.NotegroupId }
            };

            var result = await NoteHelper.SetNote(_context, _packRtf, companyId, "", request.FkId, note, default, cancellationToken);

            // Runs after SetNote succeeds, so a failing SetNote leaves nothing saved by this
            // handler.
            await _context.SaveChangesAsync(cancellationToken);

            return result;
        }
        catch (Exception e)
        {
            // Only the message and the inner exception's text survive; the original exception type
            // and stack trace are not kept.
            throw new InvalidOperationException(e.Message + " - " + e.InnerException);
        }
    }

    public async Task<string> Handle(NotePutCommand request, CancellationToken cancellationToken)
    {
        var companyId = _currentUserResolverService.GetCompanyID();

        Guard.Against.Null(request, nameof(request));

        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
        Guard.Against.NullOrWhiteSpace(request.Subject, nameof(request.Subject));
        Guard.Against.NullOrWhiteSpace(request.EmployeeId, nameof(request.EmployeeId));

        try
        {
            var note = new NoteBaseCommandV1
            {
                Note = request.Note,
                Appointment = request.Appointment,
                ContactId = request.ContactId,
                Date = request.Date,
                Subject = request.Subject,
                Ok = request.Ok,
                DoneOn = request.DoneOn,
                Type = request.Type,
                Employee = string.IsNullOrWhiteSpace(request.EmployeeId) ? null : new IdCode { Id = request.EmployeeId },
                NoteGroup = string.IsNullOrWhiteSpace(request.NotegroupId) ? null : new IdCode { Id = request.NotegroupId }
            };

            // The note id is given and FkId is left empty, the reverse of the post handler.
            var result = await NoteHelper.SetNote(_context, _packRtf, companyId, request.Id, "", note, default,
                cancellationToken);

            await _context.SaveChangesAsync(cancellationToken);

            return result;
        }
        catch (Exception e)
        {
            throw new InvalidOperationException(e.Message + " - " + e.InnerException);
        }
    }

    public async Task<bool> Handle(NoteDeleteCommand request, CancellationToken cancellationToken)
    {
        var companyId = _currentUserResolverService.GetCompanyID();

        Guard.Against.Null(request, nameof(request));

        // Unlike post and put, companyId is not checked here and reaches DeleteNote as resolved.
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        try
        {
            await NoteHelper.DeleteNote(_context, companyId, request.Type, request.Id, cancellationToken);

            await _context.SaveChangesAsync(cancellationToken);

            // Failures throw, so false is never returned.
            return true;
        }
        catch (Exception e)
        {
            throw new InvalidOperationException(e.Message + " - " + e.InnerException);
        }
    }
}
