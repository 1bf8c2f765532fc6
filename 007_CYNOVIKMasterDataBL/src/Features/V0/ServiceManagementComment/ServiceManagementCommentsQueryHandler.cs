/*
 * Returns the current company's service-management notes as DTOs, chosen either by explicit IDs or
 * by the kind of record they hang on. Handle limits rows to the caller's company ID and to Typ 2,
 * then takes one of two paths: an ID list, which a single Id replaces, or a required Type with an
 * optional FkId. The query is sorted, projected with contact and employee summaries, and loaded in
 * one database round trip. Each row is then mapped in memory, where its note type, foreign key,
 * plain text, image flag and time of day are worked out.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using System.Linq.Expressions;
using CYNOVIK.MasterData.BL.Common.Helpers;

namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment;

/// <summary>
/// QueryHandler for ServiceManagementComments (SMNotizen)
/// </summary>
public class ServiceManagementCommentsQueryHandler(
    ServicemanagementContextReadOnly contextReadOnly,
    ICurrentUserResolverService currentUserResolverService) : IRequestHandler<ServiceManagementCommentQuery, List<ServiceManagementCommentDto>>
{
    ServicemanagementContextReadOnly _contextReadOnly = contextReadOnly;
    ICurrentUserResolverService _currentUserResolverService = currentUserResolverService;

    public async Task<List<ServiceManagementCommentDto>> Handle(ServiceManagementCommentQuery request, CancellationToken cancellationToken)
    {
        string companyId = _currentUserResolverService.GetCompanyID();
        // Throws before any query runs if the user has no company, so results never cross
        // companies.
        Guard.Against.NullOrWhiteSpace(companyId);

        var q = _contextReadOnly.SMNotizen.Where(q => q.FirmaID == companyId && q.Typ == 2);

        // A single Id overwrites whatever Ids the caller sent, which changes the request object
        // itself.
        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            request.Ids = new List<string> { request.Id };
        }

        if(request.Ids != null && request.Ids.Count > 0)
        {
            q = q.Where(q => request.Ids.Contains(q.ID));
        }
        else
        {
            // Type is only needed when no IDs are given, and a null Type throws here.
            Guard.Against.Null(request.Type);

            if (!string.IsNullOrWhiteSpace(request.FkId))
            {
                // Any Type other than Call or Activity falls through to the ticket column.
                if (request.Type == ServicemanangementNoteType.Call)
                {
                    q = q.Where(q => q.CallID == request.FkId);
                }
                else if (request.Type == ServicemanangementNoteType.Activity)
                {
                    q = q.Where(q => q.AktID == request.FkId);
                }
                else
                {
                    q = q.Where(q => q.TckID == request.FkId);
                }

            }
            else
            {
                // With no FkId, every note whose column for that type is filled in is returned.
                if (request.Type == ServicemanangementNoteType.Call)
                {
                    q = q.Where(q => !string.IsNullOrEmpty(q.CallID));
                }
                else if (request.Type == ServicemanangementNoteType.Activity)
                {
                    q = q.Where(q => !string.IsNullOrEmpty(q.AktID));
                }
                else
                {
                    q = q.Where(q => !string.IsNullOrEmpty(q.TckID));
                }
            }
        }

        // Sorting by ID after Datum keeps notes with the same date in a fixed order.
        var dbLists = await q
            .OrderBy(q => q.Datum)
            .ThenBy(q => q.ID)
            .Select(q => new
            {
                q.ID, q.TckID, q.AktID, q.CallID,
                Contact = (q.Kontakte != null) ? new IdCodeDescription { Id = q.KontaktID, Code = q.Kontakte.Bezeichnung, Description = string.Format("{0} {1}", q.Kontakte.Vorname, q.Kontakte.Nachname) } : null!,
                Date = q.Datum, q.GelesenAm, q.SentOn,
                Employee = (q.Mitarbeiter != null) ? new IdCodeDescription { Id = q.MitArbID, Code = q.Mitarbeiter.Kode, Description = string.Format("{0} {1}", q.Mitarbeiter.Vorname, q.Mitarbeiter.Nachname) } : null!,
                Note = q.TextLongHTML, NoteNoHtml = q.Text,
                q.IntExt, q.Zeit
            })
            .ToListAsync(cancellationToken);

        var result = new List<ServiceManagementCommentDto>();
        if (dbLists?.Count > 0)
        {
            foreach (var dbItem in dbLists)
            {
                var dbDto = new ServiceManagementCommentDto
                {
                    Id = dbItem.ID,
                    Date = dbItem.Date,
                    SentOn = dbItem.SentOn,
                    ReadOn = dbItem.GelesenAm,
                    External = (dbItem.IntExt == 2),
                    Employee = dbItem.Employee,
                    Contact = dbItem.Contact,
                    Note = dbItem.Note,
                    NoteNoHtml = dbItem.NoteNoHtml,
                    HtmlContainImages = false
                };
                // Ticket wins over Activity and Activity over Call when several keys are filled;
                // if none is, Type and FkId keep their defaults.
                if (!string.IsNullOrWhiteSpace(dbItem.TckID))
                {
                    dbDto.Type = ServicemanangementNoteType.Ticket;
                    dbDto.FkId = dbItem.TckID;
                }
                else if (!string.IsNullOrWhiteSpace(dbItem.AktID))
                {
                    dbDto.Type = ServicemanangementNoteType.Activity;
                    dbDto.FkId = dbItem.AktID;
                }
                else if (!string.IsNullOrWhiteSpace(dbItem.CallID))
                {
                    dbDto.Type = ServicemanangementNoteType.Call;
                    dbDto.FkId = dbItem.CallID;
                }

                if (!string.IsNullOrWhiteSpace(dbDto.Note))
                {
                    // Plain text is rebuilt from the HTML whenever it exists, so the stored Text
                    // is only kept when the HTML is blank.
                    dbDto.NoteNoHtml = HtmlHelper.GetPlainTextFromHTML(dbDto.Note);
                    // Upper-casing makes the image check ignore case, e.g. "<img src" matches.
                    dbDto.HtmlContainImages = dbDto.Note.ToUpper().Contains("<IMG SRC");
                }

                if (dbItem.Zeit > 0)
                {
                    // Zeit counts seconds from midnight and replaces any time part of Date, e.g.
                    // Zeit 3600 gives 01:00 on that day, or on today when Date is null.
                    dbDto.Date = (dbDto.Date ?? DateTime.Today).Date.AddSeconds(dbItem.Zeit);
                }

                result.Add(dbDto);
            }
        }

        return result;
    }
}
