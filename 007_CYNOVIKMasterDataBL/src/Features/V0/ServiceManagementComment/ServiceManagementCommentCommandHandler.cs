/*
 * Creates, replaces, partially updates, deletes and bulk-marks-as-read service-management notes in
 * SMNotizen, each scoped to the company ID returned by the current-user resolver. Every handler
 * reads that company ID first, loads or builds the rows, and persists them with one
 * SaveChangesAsync call on the shared ServicemanagementContext. A note is linked to a call,
 * activity or ticket by copying FkId into CallID, AktID or TckID according to the note type, and
 * the bulk handler filters on that same column. The create, replace, patch and delete handlers
 * rethrow any failure as InvalidOperationException.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment;

/// <summary>
/// One class implements five MediatR request handlers, and MediatR picks the Handle overload by the
/// request type.
/// </summary>
public class ServiceManagementCommentCommandHandler(ServicemanagementContext context,
       ICurrentUserResolverService currentUserResolverService) :
       IRequestHandler<ServiceManagementCommentPostCommand, string>,
       IRequestHandler<ServiceManagementCommentPutCommand, string>,
       IRequestHandler<ServiceManagementCommentPatchCommand, string>,
       IRequestHandler<ServiceManagementCommentDeleteCommand, bool>,
       IRequestHandler<ServiceManagementCommentPatchAllExternalUnreadToReadCommand, bool> {


    /// <summary>
    /// Builds a new note with Typ fixed at 2 and IntExt starting at 1 (internal), then returns the
    /// ID of the saved row.
    /// </summary>
    public async Task<string> Handle(ServiceManagementCommentPostCommand request, CancellationToken cancellationToken) {
        var companyId = currentUserResolverService.GetCompanyID();
        var userId = currentUserResolverService.GetUserID();

        Guard.Against.NullOrWhiteSpace(companyId);

        Guard.Against.NullOrWhiteSpace(request.FkId);
        Guard.Against.Null(request.Type);

        try {
            var commentDb = new SMNotizenDb() {
                FirmaID = companyId,
                Typ = 2, //allways 2
                KontaktID = request.ContactId,
                MitArbID = request.EmployeeId,
                Text = request.Note,
                IntExt = 1, //allways 1
            };

            // Any type other than Call or Activity falls through to the ticket column TckID.
            if (request.Type == CYNOVIK.MasterData.BL.Common.Enums.ServicemanangementNoteType.Call) {
                commentDb.CallID = request.FkId;
            } else if (request.Type == CYNOVIK.MasterData.BL.Common.Enums.ServicemanangementNoteType.Activity) {
                commentDb.AktID = request.FkId;
            } else {
                commentDb.TckID = request.FkId;
            }

            // With a supplied date, Zeit is left unset; otherwise Datum is today and Zeit is
            // seconds since midnight, e.g. 14:05:09 gives 14*3600 + 5*60 + 9 = 50709.
            if (request.Date != null) {
                commentDb.Datum = request.Date;
            } else {
                commentDb.Datum = DateTime.Today;
                commentDb.Zeit = DateTime.Now.Hour * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second;
            }

            if (request.ReadOn != null) {
                commentDb.GelesenAm = (DateTime)request.ReadOn;
            }

            if (request.SentOn != null) {
                commentDb.SentOn = (DateTime)request.SentOn;
            }

            // A null External counts as false, so the note stays internal.
            if (request.External ?? false) {
                commentDb.IntExt = 2; //2 is external
            }

            //Update Html version - so that links are clickable and line breadks visble
            commentDb.TextLongHTML = HtmlHelper.ConvertTextToHTML(request.Note, null);

            //-Save the data
            context.SMNotizen.Add(commentDb);

            //find mitarbeiter
            if (string.IsNullOrWhiteSpace(commentDb.MitArbID)) {
                //santiy check incase it was not handed over, get by user id

                var mitarbeiter = await context.Mitarbeiter.Where(q => q.FirmaID == companyId && q.BenID == userId).Select(q => new { q.ID, q.FirmaID }).FirstOrDefaultAsync(cancellationToken);

                // The lookup runs after Add but before SaveChangesAsync, so the found employee ID
                // is still part of the insert; if no employee matches company and user, MitArbID
                // stays empty.
                if (mitarbeiter != null) {
                    commentDb.MitArbID = mitarbeiter.ID;
                }
            }

            await context.SaveChangesAsync(cancellationToken);

            return commentDb.ID;
        } catch (Exception ex) {
            // The original exception type is lost; only its message and the inner exception's text
            // survive in the new message.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// Full replace: every editable field is overwritten from the request, so null Date, ReadOn or
    /// SentOn clear the stored values, and Zeit is reset to 0; the linked ID columns and Typ are
    /// not touched.
    /// </summary>
    public async Task<string> Handle(ServiceManagementCommentPutCommand request, CancellationToken cancellationToken) {
        var companyId = currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.NullOrWhiteSpace(request.Id);

        // Filtering by company makes a note of another company look missing, and the guard below
        // then throws.
        var commentDb = await context.SMNotizen.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(commentDb);

        try {
            commentDb.KontaktID = request.ContactId;
            commentDb.MitArbID = request.EmployeeId;
            commentDb.Text = request.Note;
            commentDb.Datum = request.Date;
            commentDb.Zeit = 0;
            commentDb.GelesenAm = request.ReadOn;
            commentDb.SentOn = request.SentOn;
            commentDb.IntExt = (request.External ?? false) ? 2 : 1;
            commentDb.Text = request.Note;

            //Update Html version - so that links are clickable and line breadks visble
            commentDb.TextLongHTML = HtmlHelper.ConvertTextToHTML(request.Note, null);

            await context.SaveChangesAsync(cancellationToken);

            return commentDb.ID;
        } catch (Exception ex) {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// Partial update: strings overwrite only when non-empty and not whitespace, other values only
    /// when non-null, so a field cannot be cleared through this command.
    /// </summary>
    public async Task<string> Handle(ServiceManagementCommentPatchCommand request, CancellationToken cancellationToken) {
        var companyId = currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.NullOrWhiteSpace(request.Id);

        var commentDb = await context.SMNotizen.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(commentDb);

        try {
            if (!string.IsNullOrWhiteSpace(request.ContactId)) {
                commentDb.KontaktID = request.ContactId;
            }
            if (!string.IsNullOrWhiteSpace(request.EmployeeId)) {
                commentDb.MitArbID = request.EmployeeId;
            }

            if (!string.IsNullOrWhiteSpace(request.Note)) {
                commentDb.Text = request.Note;
                //Update Html version - so that links are clickable and line breadks visble
                commentDb.TextLongHTML = HtmlHelper.ConvertTextToHTML(request.Note, null);

            }
            // A new date always resets Zeit to 0, since the stored time of day no longer belongs
            // to it.
            if (request.Date != null) {
                commentDb.Datum = request.Date;
                commentDb.Zeit = 0;
            }
            if (request.ReadOn != null) {
                commentDb.GelesenAm = (DateTime)request.ReadOn;
            }
            if (request.SentOn != null) {
                commentDb.SentOn = (DateTime)request.SentOn;
            }
            // Inside this branch External is non-null, so the ?? fallback is never used here.
            if (request.External != null) {
                commentDb.IntExt = (request.External ?? false) ? 2 : 1;
            }

            await context.SaveChangesAsync(cancellationToken);

            return commentDb.ID;
        } catch (Exception ex) {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// Looks the note up within the caller's company, removes it and returns true after saving.
    /// </summary>
    public async Task<bool> Handle(ServiceManagementCommentDeleteCommand request, CancellationToken cancellationToken) {
        var companyId = currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.NullOrWhiteSpace(request.Id);
        try {
            var commentDb = await context.SMNotizen.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);
            context.SMNotizen.Remove(commentDb);

            await context.SaveChangesAsync(cancellationToken);
            return true;
        } catch (Exception ex) {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// Marks every unread external note (Typ 2, IntExt 2, GelesenAm null) of one call, activity or
    /// ticket as read with the current local time; it returns true even when nothing matched, and
    /// its exceptions are not wrapped.
    /// </summary>
    public async Task<bool> Handle(ServiceManagementCommentPatchAllExternalUnreadToReadCommand request, CancellationToken cancellationToken) {
        var companyId = currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(request.FkId);
        Guard.Against.Null(request.Type);

        var commentsQuery = context.SMNotizen
            .Where(q => q.FirmaID == companyId
            && q.Typ == 2
            && q.GelesenAm == null
            && q.IntExt == 2); // is external

        if (request.Type == CYNOVIK.MasterData.BL.Common.Enums.ServicemanangementNoteType.Call) {
            commentsQuery = commentsQuery.Where(q => q.CallID == request.FkId);
        } else if (request.Type == CYNOVIK.MasterData.BL.Common.Enums.ServicemanangementNoteType.Activity) {
            commentsQuery = commentsQuery.Where(q => q.AktID == request.FkId);
        } else {
            commentsQuery = commentsQuery.Where(q => q.TckID == request.FkId);
        }

        // Loading the entities lets change tracking record each new GelesenAm, so the single
        // SaveChangesAsync below writes them all together.
        var commentsToPatchAsRead = await commentsQuery.ToListAsync(cancellationToken);

        foreach (var item in commentsToPatchAsRead) {
            item.GelesenAm = DateTime.Now;
        }

        await context.SaveChangesAsync(cancellationToken);

        return true;
    }
}
