/*
 * Creates, replaces, partially updates and deletes service-management notes for the current user's
 * company, with one MediatR handler per command. Each handler reads the company ID from the
 * current-user resolver and guards the required IDs before doing any work. The update and delete
 * handlers look up the note by ID and company, so a note from another company behaves like a
 * missing one. Every note text is stored three ways: as RTF from RTFHelper, as that same RTF in
 * Text, and as HTML. Each handler ends with a single SaveChangesAsync on the shared context.
 */
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Microsoft.EntityFrameworkCore;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.ServicemanangementNote;

public class ServicemanangementNoteCommandHandler :
        IRequestHandler<ServicemanangementNotePostCommand, string>
        , IRequestHandler<ServicemanangementNotePutCommand, string>
        , IRequestHandler<ServicemanangementNotePatchCommand, string>
        , IRequestHandler<ServicemanangementNoteDeleteCommand, bool>
{
        /// <summary>
        /// Shared EF context used by all four handlers, and also passed to RTFHelper when building
        /// note text.
        /// </summary>
        private readonly ServicemanagementContext _Context;
        private readonly IPackRtf _PackRtf;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ServicemanangementNoteCommandHandler(ServicemanagementContext context, IPackRtf packRtf, ICurrentUserResolverService currentUserResolverService)
        {
                _Context = context;
                _PackRtf = packRtf;
                _CurrentUserResolverService = currentUserResolverService;
        }

    /// <summary>
    /// Builds a new note from the command, links it to a call, activity or ticket, and fills in the
    /// employee from the current user when none is given.
    /// </summary>
    public async Task<string> Handle(ServicemanangementNotePostCommand request, CancellationToken cancellationToken)
    {
                var companyId = _CurrentUserResolverService!.GetCompanyID();
                var userId = _CurrentUserResolverService!.GetUserID();
                Guard.Against.NullOrWhiteSpace(companyId);
                Guard.Against.NullOrWhiteSpace(request.FkId);
                // These guards run outside the try block, so a failure raises the guard's own
                // exception and is not wrapped.
                Guard.Against.Null(request.Type);

                try
                {
                        // Typ is always 1 for notes created here; Text is replaced by the RTF
                        // string further down.
                        var smNotiz = new SMNotizenDb
                        {
                                Typ = 1,
                                KontaktID = request.ContactId,
                                MitArbID = request.EmployeeId,
                                NtzGrpID = request.NotegroupId,
                                Text = request.Note
                        };

                        // The Type decides which foreign key gets FkId: Call sets CallID, Activity
                        // sets AktID, and any other value sets TckID.
                        if (request.Type == Common.Enums.ServicemanangementNoteType.Call)
                        {
                                smNotiz.CallID = request.FkId;
                        }
                        else if (request.Type == Common.Enums.ServicemanangementNoteType.Activity)
                        {
                                smNotiz.AktID = request.FkId;
                        }
                        else
                        {
                                smNotiz.TckID = request.FkId;
                        }

                        // Zeit is only filled when no date is given. It holds seconds since
                        // midnight, so 14:05:30 gives 14*3600 + 5*60 + 30 = 50730.
                        if (request.Date.HasValue)
                        {
                                smNotiz.Datum = request.Date;
                        }
                        else
                        {
                                smNotiz.Datum = DateTime.Today;
                                smNotiz.Zeit = (DateTime.Now.Hour * 3600) + (DateTime.Now.Minute * 60) + DateTime.Now.Second;
                        }

                        if (request.DoneOn.HasValue)
                        {
                                smNotiz.ErledigtAm = request.DoneOn.Value;
                        }

                        // Text ends up holding the RTF, not the plain note. The HTML is built
                        // separately from the original plain note.
                        var rtf = await RTFHelper.PlainTextToRtf(_PackRtf, _Context, request.Note);
                        smNotiz.TextLongRTF = rtf;
                        smNotiz.Text = smNotiz.TextLongRTF;
                        smNotiz.TextLongHTML = request.Note.ConvertTextToHTML();

                        _Context.SMNotizen.Add(smNotiz);

                        // The entity is already tracked after Add, so setting MitArbID here is
                        // still saved by the SaveChangesAsync below. The lookup matches the
                        // employee by company and user ID. If none is found, MitArbID stays blank.
                        if (string.IsNullOrWhiteSpace(smNotiz.MitArbID))
                        {
                                var employee = await _Context.Mitarbeiter
                                        .Where(q => q.FirmaID == companyId && q.BenID == userId)
                                        .Select(q => new { q.ID, q.FirmaID }).FirstOrDefaultAsync(cancellationToken);

                                if (employee != null)
                                {
                                        smNotiz.MitArbID = employee.ID;
                                }
                        }
                        await _Context.SaveChangesAsync(cancellationToken);
                        // Returns the ID the saved entity holds after SaveChangesAsync.
                        return smNotiz.ID;
                }
                catch (Exception ex)
                {
                        // Any failure inside the try block is rethrown as
                        // InvalidOperationException. Its message combines the caught message with
                        // the inner exception's string form.
                        throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
                }
        }

        /// <summary>
        /// Full replace: every editable field is overwritten from the command. A null Date or
        /// DoneOn therefore clears the stored value. Zeit is left untouched.
        /// </summary>
        public async Task<string> Handle(ServicemanangementNotePutCommand request, CancellationToken cancellationToken)
        {
                var companyId = _CurrentUserResolverService!.GetCompanyID();
                Guard.Against.NullOrWhiteSpace(companyId);
                Guard.Against.NullOrWhiteSpace(request.Id);

                var notiz = await _Context.SMNotizen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);

                // A note that is missing or belongs to another company fails here, before the try
                // block, so the error is not wrapped.
                Guard.Against.Null(notiz);

                try
                {
                        notiz.KontaktID = request.ContactId;
                        notiz.MitArbID = request.EmployeeId;
                        notiz.NtzGrpID = request.NotegroupId;
                        notiz.Text = request.Note;
                        notiz.Datum = request.Date;
                        notiz.ErledigtAm = request.DoneOn;

                        // Recomputes RTF and HTML from the new note text, the same way the create
                        // handler does.
                        var rtf = await RTFHelper.PlainTextToRtf(_PackRtf, _Context, request.Note);
                        notiz.TextLongRTF = rtf;
                        notiz.Text = notiz.TextLongRTF;
                        notiz.TextLongHTML = request.Note.ConvertTextToHTML();

                        await _Context.SaveChangesAsync(cancellationToken);
                        return notiz.ID;
                }
                catch (Exception ex)
                {
                        throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
                }
        }

        /// <summary>
        /// Partial update: a field changes only when the command supplies a non-blank string or a
        /// non-null date. Because of this, a patch can never clear a field. For example, an empty
        /// ContactId leaves KontaktID unchanged.
        /// </summary>
        public async Task<string> Handle(ServicemanangementNotePatchCommand request, CancellationToken cancellationToken)
        {
                var companyId = _CurrentUserResolverService!.GetCompanyID();
                Guard.Against.NullOrWhiteSpace(companyId);
                Guard.Against.NullOrWhiteSpace(request.Id);

                var notiz = await _Context.SMNotizen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);

                Guard.Against.Null(notiz);

                //Firma soll ich nicht ändern dürfen

                try
                {
                        if (!string.IsNullOrWhiteSpace(request.ContactId))
                        {
                                notiz.KontaktID = request.ContactId;
                        }

                        if (!string.IsNullOrWhiteSpace(request.EmployeeId))
                        {
                                notiz.MitArbID = request.EmployeeId;
                        }

                        if (!string.IsNullOrWhiteSpace(request.NotegroupId))
                        {
                                notiz.NtzGrpID = request.NotegroupId;
                        }

                        // The RTF, Text and HTML forms are only regenerated when a new note text
                        // is sent, which keeps the three consistent.
                        if (!string.IsNullOrWhiteSpace(request.Note))
                        {
                                var rtf = await RTFHelper.PlainTextToRtf(_PackRtf, _Context, request.Note);
                                notiz.TextLongRTF = rtf;
                                notiz.Text = notiz.TextLongRTF;
                                notiz.TextLongHTML = request.Note.ConvertTextToHTML();
                        }

                        if (request.Date.HasValue)
                        {
                                notiz.Datum = request.Date;
                        }

                        if (request.DoneOn.HasValue)
                        {
                                notiz.ErledigtAm = request.DoneOn.Value;
                        }

                        await _Context.SaveChangesAsync(cancellationToken);
                        return notiz.ID;
                }
                catch (Exception ex)
                {
                        throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
                }
        }

        /// <summary>
        /// Deletes the note matching the ID and the current company, then returns true once the
        /// save succeeds.
        /// </summary>
        public async Task<bool> Handle(ServicemanangementNoteDeleteCommand request, CancellationToken cancellationToken)
        {
                var companyId = _CurrentUserResolverService!.GetCompanyID();
                Guard.Against.NullOrWhiteSpace(companyId);
                Guard.Against.NullOrWhiteSpace(request.Id);
                try
                {
                       // The lookup is inside the try block, so any exception from the query,
                       // Remove or save comes back wrapped as InvalidOperationException.
                       var notiz = await _Context.SMNotizen.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);
                        _Context.SMNotizen.Remove(notiz!);
                        await _Context.SaveChangesAsync(cancellationToken);
                        return true;
                }
                catch (Exception ex)
                {
                        throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
                }
        }
}
