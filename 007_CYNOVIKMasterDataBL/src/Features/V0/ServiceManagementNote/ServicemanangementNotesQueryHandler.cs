/*
 * Answers a MediatR query for the current user's company's service management notes, limited to
 * rows whose Typ is 1. Rows are chosen either by explicit IDs or by a note type with an optional
 * foreign key. Matching rows are projected and then turned into DTOs ordered by date and employee.
 * For each DTO the note group description is looked up in the user's language, and RTF note text
 * is converted to plain text. Notes come from the read-only service management context, group
 * names from the view context, and the master data context goes only to the RTF conversion.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementNote;

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

/// <summary>
/// Handle service management note query messages
/// </summary>
/// <seealso cref="IRequestHandler{ServicemanangementNoteQuery, List{ServicemanangementNoteDto}}" />
public class ServicemanangementNotesQueryHandler : IRequestHandler<ServicemanangementNoteQuery, List<ServicemanangementNoteDto>>
{
    private readonly ServicemanagementContextReadOnly _ContextReadOnly;
    private readonly MasterDataContext _Context;
    private readonly ViewContext _ViewContext;
    /// <summary>
    /// Used only together with _Context, as arguments to RTFHelper.PlainTextFromRtf.
    /// </summary>
    private readonly IPackRtf _PackRtf;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    /// <summary>
    /// Initializes a new instance of the <see cref="ServicemanangementNotesQueryHandler"/> class.
    /// </summary>
    /// <param name="contextReadOnly">The service management context read only.</param>
    /// <param name="context">The master data context.</param>
    /// <param name="viewContext">The view  context.</param>
    /// <param name="packRtf">RTF helper.</param>
    /// <param name="currentUserResolverService">The current user resolver service.</param>
    public ServicemanangementNotesQueryHandler(ServicemanagementContextReadOnly contextReadOnly, MasterDataContext context, ViewContext viewContext, IPackRtf packRtf, ICurrentUserResolverService currentUserResolverService)
    {
        _ContextReadOnly = contextReadOnly;
        _Context = context;
        _ViewContext = viewContext;
        _PackRtf = packRtf;
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Handles the service management note query
    /// </summary>
    /// <param name="request">The request.</param>
    /// <param name="cancellationToken">Cancellation initiated by client</param>
    /// <returns>
    /// The service management notes
    /// </returns>
    public async Task<List<ServicemanangementNoteDto>> Handle(ServicemanangementNoteQuery request, CancellationToken cancellationToken)
    {
        // Company and language come from the current user, not the request; the guard below throws
        // before any query runs if the company ID is null or whitespace.
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var lang = _CurrentUserResolverService.GetUserLanguage();

        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId);

        // The query stays deferred and is narrowed by the branches below until the projection
        // executes it.
        IQueryable<SMNotizenDb> smnotizenTempQuery = _ContextReadOnly.SMNotizen
            .Where(q => q.FirmaID == companyId
                && q.Typ == 1);

        // A single Id replaces any Ids list on the request object itself, so Id "A" with Ids
        // ["B","C"] returns only note A.
        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            request.Ids = new List<string>() { request.Id };
        }

        // When IDs are given, Type and FkId are ignored entirely.
        if (request.Ids != null && request.Ids.Count > 0)
        {
            smnotizenTempQuery = smnotizenTempQuery.Where(q => request.Ids.Contains(q.ID));
        }
        else
        {
            // Type is required only when no IDs are given; a null Type throws here.
            Ardalis.GuardClauses.Guard.Against.Null(request.Type);

            if (!string.IsNullOrWhiteSpace(request.FkId))
            {
                // Any type other than Call or Activity falls through to the ticket ID filter.
                if (request.Type == ServicemanangementNoteType.Call)
                {
                    smnotizenTempQuery = smnotizenTempQuery.Where(q => q.CallID == request.FkId);
                }
                else if (request.Type == ServicemanangementNoteType.Activity)
                {
                    smnotizenTempQuery = smnotizenTempQuery.Where(q => q.AktID == request.FkId);
                }
                else
                {
                    smnotizenTempQuery = smnotizenTempQuery.Where(q => q.TckID == request.FkId);
                }
            }
            else
            {
                // Without a foreign key, this returns every company note linked to any record of
                // the requested kind.
                if (request.Type == ServicemanangementNoteType.Call)
                {
                    smnotizenTempQuery = smnotizenTempQuery.Where(q => !string.IsNullOrEmpty(q.CallID));
                }
                else if (request.Type == ServicemanangementNoteType.Activity)
                {
                    smnotizenTempQuery = smnotizenTempQuery.Where(q => !string.IsNullOrEmpty(q.AktID));
                }
                else
                {
                    smnotizenTempQuery = smnotizenTempQuery.Where(q => !string.IsNullOrEmpty(q.TckID));
                }
            }
        }

        // NoteNoRtf starts as the raw text and is converted later. Contact and Employee become
        // "first last" names, or null when the related row is missing.
        var smnotizen = await smnotizenTempQuery.Select(q => new
        {
            q.ID,
            q.TckID,
            q.AktID,
            q.CallID,
            ContactId = q.KontaktID,
            Contact = q.Kontakte != null ? $"{q.Kontakte.Vorname} {q.Kontakte.Nachname}" : null,
            Date = q.Datum,
            DoneOn = q.ErledigtAm,
            EmployeeId = q.MitArbID,
            Employee = q.Mitarbeiter != null ? $"{q.Mitarbeiter.Vorname} {q.Mitarbeiter.Nachname}" : null,
            Note = q.Text,
            NoteNoRtf = q.Text,
            NotegroupId = q.NtzGrpID
        })
            .ToListAsync(cancellationToken);

        var smNotizen = new List<ServicemanangementNoteDto>();
        // With no matching notes, an empty list is returned and the note group view is never
        // queried.
        if (smnotizen?.Count > 0)
        {
            var sprID = CommonHelper.GetRadixSprId(lang);

            // Get the note groups of the notes in the user's language
            var notegroups = await _ViewContext.ViewNotizengruppen
                .Where(q => smnotizen.Select(r => r.NotegroupId).Distinct().ToList().Contains(q.Ntzgrpid)
                && q.Sprid.Trim() == sprID.Trim().ToUpper())
                .Select(q => new
                {
                    q.Ntzgrpid,
                    data = new IdCodeDescription
                    {
                        Code = q.Ntzgrpkode.Trim(),
                        Description = q.Ntzgrpbezeichnung,
                    }
                })
                .ToDictionaryAsync(q => q.Ntzgrpid, q => q.data);

            // Sorting happens in memory by date, then by employee name. Notes without an employee
            // sort first among equal dates.
            foreach (var smnotiz in smnotizen.OrderBy(q => q.Date).ThenBy(q => q.Employee))
            {
                var item = new ServicemanangementNoteDto
                {
                    Id = smnotiz.ID,
                    ContactId = smnotiz.ContactId,
                    Contact = smnotiz.Contact,
                    Date = smnotiz.Date,
                    DoneOn = smnotiz.DoneOn,
                    EmployeeId = smnotiz.EmployeeId,
                    Employee = smnotiz.Employee,
                    Note = smnotiz.Note,
                    NoteNoRtf = smnotiz.NoteNoRtf,
                    NotegroupId = smnotiz.NotegroupId,
                };

                // When several keys are set, ticket wins over activity and activity over call. A
                // note with none of them keeps the default Type and a null FkId.
                if (!string.IsNullOrWhiteSpace(smnotiz.TckID))
                {
                    item.Type = ServicemanangementNoteType.Ticket;
                    item.FkId = smnotiz.TckID;
                }
                else if (!string.IsNullOrWhiteSpace(smnotiz.AktID))
                {
                    item.Type = ServicemanangementNoteType.Activity;
                    item.FkId = smnotiz.AktID;
                }
                else if (!string.IsNullOrWhiteSpace(smnotiz.CallID))
                {
                    item.Type = ServicemanangementNoteType.Call;
                    item.FkId = smnotiz.CallID;
                }

                // A group with no row in the user's language leaves Notegroup unset rather than
                // failing.
                if (!string.IsNullOrWhiteSpace(item.NotegroupId)
                && notegroups.TryGetValue(item.NotegroupId, out var ng))
                {
                    item.Notegroup = ng.Description;
                }

                // RTF is detected by the substring "rtf1". Only NoteNoRtf is converted; Note keeps
                // the original markup. Each conversion is awaited one note at a time.
                if (!string.IsNullOrWhiteSpace(item.Note) && item.Note.Contains("rtf1"))
                {
                    item.NoteNoRtf = await RTFHelper.PlainTextFromRtf(_PackRtf, _Context, item.Note);
                }

                // Both fields pass through GetValidText after any conversion, so the plain text is
                // cleaned as well.
                item.NoteNoRtf = CommonHelper.GetValidText(item.NoteNoRtf);
                item.Note = CommonHelper.GetValidText(item.Note);

                smNotizen.Add(item);
            }
        }

        // The result is never null, only possibly empty.
        return smNotizen;
    }
}
