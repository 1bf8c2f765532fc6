/*
 * Returns the notes of the current user's company for one note type, optionally narrowed to a
 * single note or to one parent record, each filled with display names and plain text. Rows come
 * from the notes info view filtered by the parent type mapped from the note type, are projected to
 * DTOs, and then enriched in memory. Employee names, contact names and language-specific note
 * group descriptions are each fetched once as dictionaries keyed by the ids found in the result.
 * The current user's company, user and language are read before the guards run.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Helpers;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;

namespace CYNOVIK.MasterData.BL.Features.V0.Note
{
    public class NotesQueryHandler : IRequestHandler<NoteQuery, List<NoteDto>>
    {
        private readonly MasterDataContext _Context;
        private readonly ViewContext _ViewContext;
        private readonly IPackRtf _PackRtf;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public NotesQueryHandler(MasterDataContext context, ViewContext viewContext, IPackRtf packRtf, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _ViewContext = viewContext;
            _PackRtf = packRtf;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<NoteDto>> Handle(NoteQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();            
            var userLanguage = _CurrentUserResolverService.GetUserLanguage();

            // The request null check runs only after the current-user values are read, and a blank
            // company id throws here.
            Guard.Against.Null(request, "Request");
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            // Rejects an unset type before any query, since no parent type could be derived from
            // it.
            if (request.Type == Common.Enums.NoteType.Unknow)
                throw new NotImplementedException("Parameter Type not set");

            var viewNoteQuery = _ViewContext.ViewNotizeninfo.Where(q => q.Firmaid == companyId && q.Parenttype == Common.Helpers.NoteHelper.GetParenttypByNotetype(request.Type));
            // A blank Id or FkId adds no filter, so with both blank every note of that parent type
            // in the company is returned.
            if (!string.IsNullOrWhiteSpace(request.Id))
                viewNoteQuery = viewNoteQuery.Where(q => q.Notizid == request.Id);

            if (!string.IsNullOrWhiteSpace(request.FkId))
                viewNoteQuery = viewNoteQuery.Where(q => q.Parentid == request.FkId);

            // NoteNoRtf starts as a copy of the raw text and is replaced below only when the text
            // contains RTF.
            var notes = await viewNoteQuery.Select(q => new NoteDto()
            {
                Id = q.Notizid,
                Fkid = q.Parentid,
                Subject = q.Notizbetreff,
                CompanyId = q.Firmaid,
                ContactId = q.Kontaktid,
                Date = q.Notizdatum,
                Appointment = q.Notiztermin,
                DoneOn = q.Notizerledigtam,
                EmployeeId = q.Mitarbid,
                Ok = q.Notizok,
                Note = q.Notiztext,
                NoteNoRtf = q.Notiztext,    //Take Same and convert it if needes
                NotegroupId = q.Ntzgrpid,
            }).ToListAsync(cancellationToken);

            // With no notes the lookups are skipped and the empty list is returned.
            if (notes?.Count > 0)
            {
                var sprID = Common.Helpers.CommonHelper.GetRadixSprId(userLanguage);

                // Maps employee id to "first last"; ToDictionaryAsync throws if the query yields
                // the same id twice.
                var nMitarb = await _Context.Mitarbeiter.Where(q => notes.Select(q1 => q1.EmployeeId).Distinct().ToList().Contains(q.ID)).Select(q => new { ID = q.ID, data = $"{q.Vorname} {q.Nachname}" }).ToDictionaryAsync(q => q.ID, q => q.data);
                var nContact = await _Context.Kontakte.Where(q => notes.Select(q1 => q1.ContactId).Distinct().ToList().Contains(q.ID)).Select(q => new { ID = q.ID, data = $"{q.Vorname} {q.Nachname}" }).ToDictionaryAsync(q => q.ID, q => q.data);
                // Group rows match only when their trimmed language id equals the upper-cased user
                // language id, so groups in other languages leave Notegroup unset.
                var nNotizengruppen = await _ViewContext.ViewNotizengruppen.Where(q => notes.Select(q1 => q1.NotegroupId).Distinct().ToList().Contains(q.Ntzgrpid) && q.Sprid.Trim() == sprID.Trim().ToUpper()).Select(q => new { q.Ntzgrpid, data = new Common.ValueObjects.IdCodeDescription()
                {
                    Code = q.Ntzgrpkode.Trim(),
                    Description = q.Ntzgrpbezeichnung,
                } }).ToDictionaryAsync(q => q.Ntzgrpid, q => q.data);

                foreach (var note in notes)
                {
                    // A note whose id is blank or not found keeps its name field unset instead of
                    // failing.
                    if (!string.IsNullOrWhiteSpace(note.EmployeeId) && nMitarb.TryGetValue(note.EmployeeId, out string? nMitarb1))
                        note.Employee = nMitarb1;
                    if (!string.IsNullOrWhiteSpace(note.ContactId) && nContact.TryGetValue(note.ContactId, out string? nContact1))
                        note.Contact = nContact1;

                    if (!string.IsNullOrWhiteSpace(note.NotegroupId) && nNotizengruppen.TryGetValue(note.NotegroupId, out Common.ValueObjects.IdCodeDescription? nNotizengruppen1))
                        note.Notegroup = nNotizengruppen1.Description;
                    if (!string.IsNullOrWhiteSpace(note.Note))
                    {
                        // Only text containing "rtf1" is converted, one awaited call per note in
                        // list order.
                        if (note.Note.Contains(@"rtf1"))
                            note.NoteNoRtf = await RTFHelper.PlainTextFromRtf(_PackRtf, _Context, note.Note);
                    }
                }
            }
            return notes;
        }
    }    
}
