/*
 * Defines the MediatR requests for creating, replacing, partially updating and deleting notes, and
 * one handler that serves all four. Each handler first reads the current company id and checks its
 * required fields with guard clauses. It then passes the work to NoteHelper.SetNote or
 * NoteHelper.DeleteNote on the shared MasterDataContext. SaveChangesAsync runs only after the
 * helper returns, so a helper failure leaves the pending changes unsaved. Any exception from
 * either step is rethrown as an InvalidOperationException whose message joins the original message
 * and its inner exception.
 */
using MediatR;

using Microsoft.EntityFrameworkCore;

using Ardalis.GuardClauses;

using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Features.V1.Note
{
    /// <summary>
    /// Fields shared by the post, put and patch commands; the whole command object is handed to
    /// NoteHelper.SetNote, which reads these values from it.
    /// </summary>
    public class NoteBaseCommand
    {
        public NoteType Type { get; set; }
        public IdCode? Employee { get; set; }
        public DateTime? Date { get; set; }
        public string? Subject { get; set; }
        public string? Note { get; set; }
        public IdCode? NoteGroup { get; set; }
        public string? ContactId { get; set; }
        public DateTime? Appointment { get; set; }
        public bool? Ok { get; set; }
        public DateTime? DoneOn { get; set; }
    }

    public class NotePostCommand : NoteBaseCommand, IRequest<string>
    {
        /// <summary>
        /// Passed to SetNote as its master-id argument, while the note-id argument stays empty, so
        /// a new note is tied to this record.
        /// </summary>
        public string MasterId { get; set; } = null!;
    }

    public class NotePatchCommand : NoteBaseCommand, IRequest<string>
    {
        public string Id { get; set; } = null!;
    }

    public class NotePutCommand : NoteBaseCommand, IRequest<string>
    {
        public string Id { get; set; } = null!;
    }

    /// <summary>
    /// Carries only what NoteHelper.DeleteNote takes, the note id and its type, and answers with a
    /// bool.
    /// </summary>
    public class NoteDeleteCommand : IRequest<bool>
    {
        public string? Id { get; set; }
        public NoteType Type { get; set; }
    }

    public class NoteCommandHandler : IRequestHandler<NotePostCommand, string>,
                                      IRequestHandler<NotePutCommand, string>,
                                      IRequestHandler<NotePatchCommand, string>,
                                      IRequestHandler<NoteDeleteCommand, bool>
    {
        private readonly MasterDataContext _context;
        private readonly IPackRtf _packRtf;
        private readonly ICurrentUserResolverService _currentUserResolverService;

        public NoteCommandHandler(MasterDataContext context,
                                  IPackRtf packRtf,
                                  ICurrentUserResolverService currentUserResolverService)
        {
            _context = context;
            _packRtf = packRtf;
            _currentUserResolverService = currentUserResolverService;
        }

        public async Task<string> Handle(NotePostCommand request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();

            Guard.Against.NullOrWhiteSpace(request.MasterId, nameof(request.MasterId));
            Guard.Against.NullOrWhiteSpace(request.Subject, nameof(request.Subject));
            Guard.Against.Null(request.Employee, nameof(request.Employee));
            Guard.Against.Null(request.Type, nameof(request.Type));

            try
            {
                // An empty note id plus the master id makes this a create; the false flag is the
                // one the patch handler sets to true.
                var result = await NoteHelper.SetNote(_context, _packRtf, companyId, "", request.MasterId, request, false, cancellationToken);

                // Saving after the helper means that if SetNote throws, nothing is written.
                await _context.SaveChangesAsync(cancellationToken);

                return result;
            }
            catch (Exception ex)
            {
                // Wraps every failure, guard errors excluded since they run before the try, so
                // callers see a single exception type carrying the original message and inner
                // exception text.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        public async Task<string> Handle(NotePutCommand request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();

            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
            Guard.Against.NullOrWhiteSpace(request.Subject, nameof(request.Subject));
            Guard.Against.Null(request.Employee, nameof(request.Employee));
            Guard.Against.Null(request.Type, nameof(request.Type));

            try
            {
                // Put mirrors post with the arguments swapped: the existing note id is given and
                // the master id is empty, still with the false flag.
                var result = await NoteHelper.SetNote(_context, _packRtf, companyId, request.Id, "", request, false, cancellationToken);

                await _context.SaveChangesAsync(cancellationToken);

                return result;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        public async Task<string> Handle(NotePatchCommand request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();

            // Patch checks only Id and Type, so Subject and Employee may be null here, unlike put;
            // the handler passes true as SetNote's flag.
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
            Guard.Against.Null(request.Type, nameof(request.Type));

            try
            {
                var result = await NoteHelper.SetNote(_context, _packRtf, companyId, request.Id, "", request, true, cancellationToken);

                await _context.SaveChangesAsync(cancellationToken);

                return result;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        public async Task<bool> Handle(NoteDeleteCommand request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();

            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            try
            {
                await NoteHelper.DeleteNote(_context, companyId, request.Type, request.Id, cancellationToken);

                await _context.SaveChangesAsync(cancellationToken);

                // True is returned only once the save completes; a failed delete surfaces as an
                // exception, never as false.
                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }
    }
}
