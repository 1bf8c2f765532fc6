/*
 * Implements MediatR handlers that create, replace, partially update and delete service-management
 * notes in ServicemanagementContext, each scoped to the current user's company. Every handler
 * first reads the company ID from the current-user resolver and guards its inputs, then changes
 * the SMNotizen set and saves. Create attaches the note to a call, activity or ticket through
 * FkId, chosen by Type. Put overwrites every editable field, while Patch changes only fields the
 * request fills in. Note text is stored as RTF in both Text and TextLongRTF, with an HTML copy in
 * TextLongHTML.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementNote
{
    /// <summary>
    /// One class handles four separate command types, and the handlers share no state beyond the
    /// injected context and services.
    /// </summary>
    public class ServicemanangementNoteCommandHandler :
        IRequestHandler<ServicemanangementNotePostCommand, string>,
        IRequestHandler<ServicemanangementNotePutCommand, string>,
        IRequestHandler<ServicemanangementNotePatchCommand, string>,
        IRequestHandler<ServicemanangementNoteDeleteCommand, bool>
    {
        private readonly ServicemanagementContext _Context;
        private readonly IPackRtf _PackRtf;
        /// <summary>
        /// Supplies the company ID that scopes every query and insert here, plus the user ID used
        /// to find a default employee.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ServicemanangementNoteCommandHandler(ServicemanagementContext context, IPackRtf packRtf, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _PackRtf = packRtf;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<string> Handle(ServicemanangementNotePostCommand request, CancellationToken cancellationToken)
        {
            // Get the needed information.
            var companyId = _CurrentUserResolverService.GetCompanyID();
            // The user ID is not guarded, because it is used only to look up a fallback employee,
            // and a missing value simply matches no row.
            var userId = _CurrentUserResolverService.GetUserID();
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.FkId, nameof(request.FkId));
            // Type must be present because it decides which parent foreign key receives FkId
            // below.
            Guard.Against.Null(request.Type, nameof(request.Type));

            try
            {
                // Insert the new Note.
                var notiz = new SMNotizenDb()
                {
                    FirmaID = companyId,
                    Typ = 1,
                    KontaktID = request.ContactId,
                    MitArbID = request.EmployeeId,
                    NtzGrpID = request.NotegroupId,
                    Text = request.Note
                };

                // The Parent object can be a Call, Acitivity or Ticket.
                if (request.Type == ServicemanangementNoteType.Call)
                {
                    notiz.CallID = request.FkId;
                }
                else if (request.Type == ServicemanangementNoteType.Activity)
                {
                    notiz.AktID = request.FkId;
                }
                else
                {
                    // Any Type other than Call or Activity lands here, so the ticket link is the
                    // default branch.
                    notiz.TckID = request.FkId;
                }

                // The date of the node can be a single date or today.
                if (request.Date.HasValue)
                {
                    notiz.Datum = request.Date;
                }
                else
                {
                    notiz.Datum = DateTime.Today;
                    // Zeit holds seconds since midnight. For example, 14:05:30 gives 14*3600 +
                    // 5*60 + 30 = 50730. It is set only when no date is supplied, so an explicit
                    // date leaves Zeit unset.
                    notiz.Zeit = (DateTime.Now.Hour * 3600) + (DateTime.Now.Minute * 60) + DateTime.Now.Second;
                }

                // The note can be markt as done.
                if (request.DoneOn.HasValue)
                {
                    notiz.ErledigtAm = request.DoneOn.Value;
                }

                notiz.TextLongRTF = RTFHelper.PlainTextToRtf(request.Note);
                // This overwrites the plain note assigned in the initializer, so Text ends up
                // holding the same RTF as TextLongRTF.
                notiz.Text = notiz.TextLongRTF;
                notiz.TextLongHTML = HtmlHelper.ConvertTextToHTML(request.Note);

                // The entity is tracked from this point, so the employee assigned below is still
                // included in the following SaveChangesAsync.
                _Context.SMNotizen.Add(notiz);

                // Before saving, the employee of the current user is set if none is given.
                if (string.IsNullOrWhiteSpace(notiz.MitArbID))
                {
                    // Get the employee of the current user.
                    var mitarbeiter = await _Context.Mitarbeiter.Where(q => q.FirmaID == companyId && q.BenID == userId).Select(q => new { q.ID, q.FirmaID }).FirstOrDefaultAsync(cancellationToken);
                    // If the user has no employee row in this company, MitArbID stays blank and
                    // the note is saved without an employee.
                    if (mitarbeiter != null)
                    {
                        notiz.MitArbID = mitarbeiter.ID;
                    }
                }

                // Save the changes.
                await _Context.SaveChangesAsync(cancellationToken);
                // The ID is read from the entity after saving, so it reflects whatever value the
                // save left on it.
                return notiz.ID;
            }
            catch (Exception ex)
            {
                // Errors inside the try are rethrown as InvalidOperationException whose message
                // joins the original message and the inner exception's text. The original
                // exception type is not kept.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        public async Task<string> Handle(ServicemanangementNotePutCommand request, CancellationToken cancellationToken)
        {
            // Get the needed information.
            var companyId = _CurrentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            // Filtering by FirmaID makes a note of another company look missing. The guard that
            // follows then throws outside the try, so that error is not wrapped.
            var notiz = await _Context.SMNotizen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
            Guard.Against.Null(notiz, nameof(notiz));

            try
            {
                notiz.KontaktID = request.ContactId;
                notiz.MitArbID = request.EmployeeId;
                notiz.NtzGrpID = request.NotegroupId;
                notiz.Text = request.Note;                
                // Unlike Patch, a null Date clears Datum here, and Zeit is left as it was.
                notiz.Datum = request.Date;
                // A null DoneOn clears ErledigtAm, which marks the note as not done.
                notiz.ErledigtAm = request.DoneOn == null ? (DateTime?)null : request.DoneOn.Value;
                notiz.TextLongRTF = RTFHelper.PlainTextToRtf(request.Note);
                notiz.Text = notiz.TextLongRTF;
                notiz.TextLongHTML = HtmlHelper.ConvertTextToHTML(request.Note);

                // Save the changes.
                await _Context.SaveChangesAsync(cancellationToken);
                return notiz.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        public async Task<string> Handle(ServicemanangementNotePatchCommand request, CancellationToken cancellationToken)
        {
            // Get the needed information.
            var companyId = _CurrentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var notiz = await _Context.SMNotizen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
            Guard.Against.Null(notiz, nameof(notiz));

            try
            {
                // Patch treats null or whitespace strings as "keep the current value", so it
                // cannot clear a field.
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

                // The three text columns change together only when a non-blank note is sent, which
                // keeps the RTF and HTML forms in step.
                if (!string.IsNullOrWhiteSpace(request.Note))
                {
                    notiz.TextLongRTF = RTFHelper.PlainTextToRtf(request.Note);
                    notiz.Text = notiz.TextLongRTF;
                    notiz.TextLongHTML = HtmlHelper.ConvertTextToHTML(request.Note);
                }

                // Nullable dates follow the same rule: a missing value leaves the stored date
                // untouched.
                if (request.Date.HasValue)
                {
                    notiz.Datum = request.Date;
                }


                if (request.DoneOn.HasValue)
                {
                    notiz.ErledigtAm = request.DoneOn.Value;
                }

                // Save the changes.
                await _Context.SaveChangesAsync(cancellationToken);
                return notiz.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }


        public async Task<bool> Handle(ServicemanangementNoteDeleteCommand request, CancellationToken cancellationToken)
        {
            // Get the needed information.
            var companyId = _CurrentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            try
            {
                // The lookup uses the same company filter as the other handlers, so only notes of
                // the current company can be removed.
                var notiz = await _Context.SMNotizen.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);
                _Context.SMNotizen.Remove(notiz);

                // Save the changes.
                await _Context.SaveChangesAsync(cancellationToken);
                // True is returned only after a successful save. Failures throw instead of
                // returning false.
                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }
    }
}
