/*
 * Answers a note query for the current user's company by filtering a notes view on company, on the
 * parent type mapped from the requested note type, and optionally on note id and parent id. Each
 * row becomes a NoteDto whose employee, contact and note group carry only an id at first.
 * Descriptions for the distinct linked ids are then loaded in up to three batch queries and
 * swapped in. Notes whose text looks like RTF also get a plain-text copy.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Note;

public class NotesQueryHandler(MasterDataContext context
  , ViewContext viewContext
  , IPackRtf packRtf
  , ICurrentUserResolverService currentUserResolverService)
  : IRequestHandler<NoteQuery, List<NoteDto>>
{
  public async Task<List<NoteDto>> Handle(NoteQuery request, CancellationToken cancellationToken)
  {
    string companyId = currentUserResolverService.GetCompanyID();
    currentUserResolverService.GetUserID();
    var userLanguage = currentUserResolverService.GetUserLanguage();

    Guard.Against.Null(request, "Request");
    Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

    // A Type left at its default value is rejected before any query runs.
    if (request.Type == default)
    {
      throw new NotImplementedException("Parameter Type not set");
    }

    // 1. Grundabfrage aus der View
    var query = viewContext.ViewNotizeninfo
      .Where(q => q.Firmaid == companyId
               && q.Parenttype == NoteHelper.GetParenttypByNotetype(request.Type));

    // Blank Id or FkId means that filter is not applied, so the result can span every parent of
    // that type.
    if (!string.IsNullOrWhiteSpace(request.Id))
    {
      query = query.Where(q => q.Notizid == request.Id);
    }
    if (!string.IsNullOrWhiteSpace(request.FkId))
    {
      query = query.Where(q => q.Parentid == request.FkId);
    }

    // 2. Projektion auf NoteDto
    var notes = await query.Select(q => new NoteDto
    {
      Id = q.Notizid,
      MasterId = q.Parentid,
      Subject = q.Notizbetreff,
      CompanyId = q.Firmaid,
      Contact = string.IsNullOrEmpty(q.Kontaktid) ? null : new IdCode { Id = q.Kontaktid },
      Date = q.Notizdatum,
      Appointment = q.Notiztermin,
      DoneOn = q.Notizerledigtam,
      Employee = string.IsNullOrEmpty(q.Mitarbid) ? null : new IdCodeDescription { Id = q.Mitarbid },
      Ok = q.Notizok,
      Note = q.Notiztext,
      NoteNoRtf = q.Notiztext,
      NoteGroup = string.IsNullOrEmpty(q.Ntzgrpid) ? null : new IdCodeDescription { Id = q.Ntzgrpid }
    }).ToListAsync(cancellationToken);

    // 3. Zusatzdaten (Beschreibungen) einmalig vorladen, um Lookups zu ermöglichen
    if (notes?.Count > 0)
    {
      // The language id is used only for the note group lookup below.
      string sprId = CommonHelper.GetRadixSprId(userLanguage);

      // Mitarbeiter-Beschreibungen
      var idsMitarbeiter = notes.Where(n => n.Employee != null).Select(n => n.Employee!.Id).Distinct().ToList();
      // Starting empty lets the enrichment loop simply miss when no note references an employee.
      Dictionary<string, IdCodeDescription> descriptionsMitarbeiter = [];
      if (idsMitarbeiter.Any())
      {
        // Contains becomes a single IN query. The description is "first last", so a missing first
        // name leaves a leading space.
        descriptionsMitarbeiter = await context.Mitarbeiter
          .Where(q => idsMitarbeiter.Contains(q.ID))
          .Select(q => new { q.ID, data = new IdCodeDescription { Id = q.ID, Code = q.Kode!.Trim(), Description = string.Format("{0} {1}", q.Vorname, q.Nachname) } })
          .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
      }

      // Kontakt-Beschreibungen
      Dictionary<string, IdCode> descriptionsKontakte = [];
      var idsKontakte = notes.Where(n => n.Contact != null).Select(n => n.Contact!.Id).Distinct().ToList();
      if (idsKontakte.Any())
      {
        descriptionsKontakte = await context.Kontakte
          .Where(q => idsKontakte.Contains(q.ID))
          .Select(q => new { q.ID, data = new IdCode { Id = q.ID, Code = string.Format("{0} {1}", q.Vorname, q.Nachname) } })
          .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
      }

      // Notizgruppen-Beschreibungen (View)
      Dictionary<string, IdCodeDescription> descriptionsNotizgruppen = [];
      var idsNotizgruppen = notes.Where(n => n.NoteGroup != null).Select(n => n.NoteGroup!.Id).Distinct().ToList();
      if (idsNotizgruppen.Any())
      {
        // Only group rows in the user's language match, comparing the trimmed view value with the
        // trimmed upper-cased language id. A group without such a row keeps its bare id.
        descriptionsNotizgruppen = await viewContext.ViewNotizengruppen
          .Where(q => idsNotizgruppen.Contains(q.Ntzgrpid)
                   && q.Sprid.Trim() == sprId.Trim().ToUpper())
          .Select(q => new { q.Ntzgrpid, data = new IdCodeDescription { Id = q.Ntzgrpid, Code = q.Ntzgrpkode!.Trim(), Description = q.Ntzgrpbezeichnung } })
          .ToDictionaryAsync(q => q.Ntzgrpid, q => q.data, cancellationToken);
      }

      // 4. Stammdaten anreichern
      foreach (var note in notes)
      {
        // The placeholder object is replaced, not filled in. Ids with no loaded row keep Code and
        // Description empty.
        if (note.Employee != null && descriptionsMitarbeiter.TryGetValue(note.Employee.Id, out var mitarbeiter))
        {
          note.Employee = mitarbeiter;
        }
        if (note.Contact != null && descriptionsKontakte.TryGetValue(note.Contact.Id, out var contact))
        {
          note.Contact = contact;
        }
        if (note.NoteGroup != null && descriptionsNotizgruppen.TryGetValue(note.NoteGroup.Id, out var noteGroup))
        {
          note.NoteGroup = noteGroup;
        }
        // Any text containing "rtf1" anywhere is treated as RTF. Otherwise NoteNoRtf keeps the raw
        // text copied in the projection.
        if (!string.IsNullOrWhiteSpace(note.Note) && note.Note.Contains(@"rtf1"))
        {
          // Conversions are awaited one note at a time on the same context.
          note.NoteNoRtf = await RTFHelper.PlainTextFromRtf(packRtf, context, note.Note);
        }
      }
    }
    // ToListAsync returns a list, possibly empty, so an empty result skips enrichment and returns
    // no notes.
    return notes!;
  }
}
