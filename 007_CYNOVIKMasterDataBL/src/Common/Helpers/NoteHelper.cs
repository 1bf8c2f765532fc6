/*
 * Maps note types to parent-type codes, and writes customer and correspondence-address notes into
 * the EF Core context. It also deletes those notes and turns note groups into DTOs. SetNote is the
 * entry point for writes. It resolves group and employee codes to ids, checks that the referenced
 * group, contact and employee exist, then picks a full set or a patch by note type. Entities are
 * only added, changed or removed in the tracked context; none of these methods calls SaveChanges,
 * so the caller must save. Customer notes keep the raw note text and a plain-text copy from
 * RTFHelper; correspondence-address notes store only the converted text.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Note;
using CYNOVIK.MasterData.BL.Features.V1.Note;
using NoteBaseCommand = CYNOVIK.MasterData.BL.Features.V1.Note.NoteBaseCommand;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

using CYNOVIK.MasterData.BL.Infrastructure.Packages;

public static class NoteHelper
{
        /// <summary>
        /// Returns a fixed code for six note types, for example Reclamation gives "PRJ". Any other
        /// type falls through and gives an empty string.
        /// </summary>
        public static string GetParenttypByNotetype(NoteType type)
        {
            if(type == NoteType.Customer) return "KUN";
            if(type == NoteType.CorrespondenceAddress) return "KORRADR";
            if(type == NoteType.Offer) return "ANG";
            if(type == NoteType.Order) return "AUF";
            if (type == NoteType.Reclamation) return "PRJ";
            if (type == NoteType.Supplier) return "LIEF";
           

            return "";
        }

        /// <summary>
        /// Only Customer and CorrespondenceAddress are handled; every other type throws
        /// NotImplementedException before anything is touched. The removal is only staged in the
        /// context.
        /// </summary>
        public static async Task DeleteNote(MasterDataContext context, string companyId, NoteType type, string id, CancellationToken cancellationToken)
        {
            switch (type)
            {
                case NoteType.Customer:
                    await DeleteCustomernote(context, companyId, id, cancellationToken);
                    break;
                case NoteType.CorrespondenceAddress:
                    await DeleteCorrespondenceAddressNote(context, companyId, id, cancellationToken);
                    break;
                default: 
                    throw new NotImplementedException($"Type:{type} not implemented!");
            }
        }

        /// <summary>
        /// Validates the note's references, then writes it. With isPatch, the note with this id
        /// must already exist in the company, and only non-null command fields are changed.
        /// Otherwise a full write overwrites every field and creates the note when id is blank or
        /// not found. Returns the ID property of the written entity.
        /// </summary>
        public static async Task<string> SetNote(MasterDataContext context,IPackRtf packRtf, string companyId, string id, string fkid, NoteBaseCommand note, bool isPatch, CancellationToken cancellationToken)
        {
            if (note.NoteGroup!=null)
            {
                // When only a code is given, the id is looked up among the company's note groups.
                // Stored codes are trimmed and the input is uppercased, so input "abc" matches a
                // stored "ABC  ". If nothing matches, the id stays empty and the check below
                // fails.
                if (string.IsNullOrWhiteSpace(note.NoteGroup.Id) && !string.IsNullOrWhiteSpace(note.NoteGroup.Code))
                {
                    IdCode notegroup = note.NoteGroup;
                    notegroup.Id = await context.NotizenGruppen.Where(q =>
                        q.FirmaID == companyId && 
                        q.Kode.Trim() == note.NoteGroup.Code.ToUpper()
                        ).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                }

                // The existence check matches on id alone, without the company filter used for the
                // code lookup. Guard.Against.Null throws when no group with this id exists.
                var gr = await context.NotizenGruppen.Where(q => q.ID == note.NoteGroup.Id
                ).Select(q => new
                {
                    q.ID,
                    q.Kode
                }).FirstOrDefaultAsync(cancellationToken);

                Guard.Against.Null(gr, "Notegroup");
            }

            // A contact is checked only when a non-blank contact id is supplied. A blank id skips
            // the check and is written to the note as given.
            if (!string.IsNullOrWhiteSpace(note.ContactId))
            {
                var contact =
                    await context.Kontakte.Where(q =>
                            q.ID == note.ContactId)
                        .Select(q => new
                        {
                            q.ID,
                            q.Bezeichnung
                        }).FirstOrDefaultAsync(cancellationToken);

                Guard.Against.Null(contact, "Contact");
            }

            // Same code-to-id resolution and existence check as for the note group, applied to
            // employees of the company.
            if (note.Employee!=null)
            {
                if (string.IsNullOrWhiteSpace(note.Employee.Id) && !string.IsNullOrWhiteSpace(note.Employee.Code))
                {
                    IdCode employee = note.Employee;
                    employee.Id = await context.Mitarbeiter.Where(q =>
                        q.FirmaID == companyId && 
                        q.Kode.Trim() == note.Employee.Code.ToUpper()
                        ).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                }

                var em = await context.Mitarbeiter.Where(q => q.ID == note.Employee.Id
                ).Select(q => new
                {
                    q.ID,
                    q.Kode
                }).FirstOrDefaultAsync(cancellationToken);

                Guard.Against.Null(em, "Employee");
            }

            // Dispatches on the command's own Type, not on a separate parameter. Types other than
            // these two throw after all the reference checks above have run.
            switch (note.Type)
            {
                case NoteType.Customer:
                    if (isPatch)
                        return await PatchCustomerNote(context,packRtf, companyId, id, note, cancellationToken);
                    return await SetCustomerNote(context, packRtf, companyId,id,fkid,note, cancellationToken);
                case NoteType.CorrespondenceAddress:
                    if (isPatch)
                        return await PatchCorrespondenceAddressNote(context, packRtf, companyId, id, note, cancellationToken);
                    return await SetCorrespondenceAddressNote(context,packRtf, companyId,id,fkid,note, cancellationToken);

                default: 
                    throw new NotImplementedException($"Type:{note.Type} not implemented!");
            }
        }

        private static async Task<String> SetCustomerNote(MasterDataContext context, IPackRtf packRtf, string companyId, string id, string fkid, NoteBaseCommand note,
            CancellationToken cancellationToken)
        {
            // Loads the note only when an id is given, and only within the company. If none is
            // found, a new entity owned by the company is created and added to the context.
            KundenNotizenDb? kundenNotiz = null;
            if (!string.IsNullOrWhiteSpace(id))
            {
                kundenNotiz =
                    await context.KundenNotizen.Where(q => q.ID == id && q.FirmaID == companyId)
                        .FirstOrDefaultAsync(cancellationToken); 
            }

            if (kundenNotiz == null)
            {
                kundenNotiz = new KundenNotizenDb()
                {
                    FirmaID = companyId
                };
                context.KundenNotizen.Add(kundenNotiz);
            }

            // Every field is assigned unconditionally, so null values in the command clear the
            // stored values. A missing Ok becomes false.
            kundenNotiz.KunID = fkid;
            kundenNotiz.Betreff = note.Subject;

            kundenNotiz.Datum = note.Date;
            kundenNotiz.ErledigtAm = note.DoneOn;
            kundenNotiz.KontaktID = note.ContactId;
            kundenNotiz.MitArbID = note.Employee?.Id;
            kundenNotiz.Ntzgrpid = note.NoteGroup?.Id;
            kundenNotiz.OK = note.Ok.GetValueOrDefault(false);
            kundenNotiz.Termin = note.Appointment;
            kundenNotiz.Text = note.Note;
            kundenNotiz.TextNoRTF = await RTFHelper.PlainTextFromRtf(packRtf, context, note.Note);

            return kundenNotiz.ID;
        }
        private static async Task<String> SetCorrespondenceAddressNote(MasterDataContext context, IPackRtf packRtf, string companyId, string id, string fkid, NoteBaseCommand note,
            CancellationToken cancellationToken)
        {
            KorrAdressenNotizenDb? korrAdressenNotiz = null;
            if (!string.IsNullOrWhiteSpace(id))
            {
                korrAdressenNotiz =
                    await context.KorrAdressenNotizen.Where(q => q.ID == id && q.FirmaID == companyId)
                        .FirstOrDefaultAsync(cancellationToken); 
            }

            if (korrAdressenNotiz == null)
            {
                korrAdressenNotiz = new KorrAdressenNotizenDb()
                {
                    FirmaID = companyId
                };
                context.KorrAdressenNotizen.Add(korrAdressenNotiz);
            }

            korrAdressenNotiz.KorrAdrID = fkid;
            korrAdressenNotiz.Betreff = note.Subject;

            // A missing date becomes the default value of the date type here, while the customer
            // note takes the nullable date as is.
            korrAdressenNotiz.Datum = note.Date.GetValueOrDefault();
            korrAdressenNotiz.ErledigtAm = note.DoneOn;
            korrAdressenNotiz.KontaktID = note.ContactId;
            korrAdressenNotiz.MitArbID = note.Employee?.Id;
            korrAdressenNotiz.Ntzgrpid = note.NoteGroup?.Id;
            korrAdressenNotiz.OK = note.Ok.GetValueOrDefault(false);
            korrAdressenNotiz.Termin = note.Appointment;
            // Text receives the plain text converted from the note, not the raw note text that the
            // customer note keeps in Text.
            korrAdressenNotiz.Text = await RTFHelper.PlainTextFromRtf(packRtf, context, note.Note);

            return korrAdressenNotiz.ID;
        }

        private static async Task<String> PatchCustomerNote(MasterDataContext context, IPackRtf packRtf, string companyId, string id, NoteBaseCommand note,
            CancellationToken cancellationToken)
        {
            // Unlike the full set, a patch never creates a note. Guard.Against.Null throws when no
            // note with this id exists in the company.
            KundenNotizenDb? noteDb =
                await context.KundenNotizen.Where(q => q.ID == id && q.FirmaID == companyId)
                    .FirstOrDefaultAsync(cancellationToken); 

            Guard.Against.Null(noteDb);

            // Each field changes only when the command carries a value, so null means "leave
            // unchanged". Because of this, a patch cannot clear a field to null.
            if(note.Subject!=null)
                noteDb.Betreff = note.Subject;

            if(note.Date!=null)
                noteDb.Datum = note.Date.Value;

            if(note.DoneOn!=null)
                noteDb.ErledigtAm = note.DoneOn.Value;
            
            if(note.ContactId!=null)
                noteDb.KontaktID = note.ContactId;

            // Presence of the Employee object decides the update, so its Id, resolved earlier in
            // SetNote, replaces the stored employee.
            if(note.Employee!=null)
                noteDb.MitArbID = note.Employee?.Id;

            if(note.NoteGroup!=null)
                noteDb.Ntzgrpid = note.NoteGroup?.Id;

            if(note.Ok!=null)
                noteDb.OK = note.Ok.Value;

            if(note.Appointment!=null)
                noteDb.Termin = note.Appointment.Value;

            // Text and TextNoRTF are updated together so the plain-text copy always matches the
            // stored note text.
            if (note.Note!=null)
            {
                noteDb.Text = note.Note;
                noteDb.TextNoRTF = await RTFHelper.PlainTextFromRtf(packRtf, context, note.Note);
            }

            return noteDb.ID;
        }

        private static async Task<String> PatchCorrespondenceAddressNote(MasterDataContext context, IPackRtf packRtf, string companyId, string id, NoteBaseCommand note,
            CancellationToken cancellationToken)
        {
            KorrAdressenNotizenDb? noteDb =
                await context.KorrAdressenNotizen.Where(q => q.ID == id && q.FirmaID == companyId)
                    .FirstOrDefaultAsync(cancellationToken); 

            Guard.Against.Null(noteDb);

            if(note.Subject!=null)
                noteDb.Betreff = note.Subject;

            if(note.Date!=null)
                noteDb.Datum = note.Date.Value;

            if(note.DoneOn!=null)
                noteDb.ErledigtAm = note.DoneOn.Value;
            
            if(note.ContactId!=null)
                noteDb.KontaktID = note.ContactId;

            if(note.Employee!=null)
                noteDb.MitArbID = note.Employee?.Id;

            if(note.NoteGroup!=null)
                noteDb.Ntzgrpid = note.NoteGroup?.Id;

            if(note.Ok!=null)
                noteDb.OK = note.Ok.Value;

            if(note.Appointment!=null)
                noteDb.Termin = note.Appointment.Value;

            // As in the full set, the correspondence note stores only the converted plain text in
            // Text.
            if (note.Note!=null)
                noteDb.Text = await RTFHelper.PlainTextFromRtf(packRtf, context, note.Note);

            return noteDb.ID;
        }
        
        /// <summary>
        /// Looks up the note by id within the company and stages its removal; the row is deleted
        /// when the caller saves the context.
        /// </summary>
        private static async Task DeleteCustomernote(MasterDataContext context, string companyId, string id,
            CancellationToken cancellationToken)
        {
            KundenNotizenDb? noteDb = await context.KundenNotizen.Where(q => q.ID == id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken)!; 
                                       
            context.KundenNotizen.Remove(noteDb);
        }
        /// <summary>
        /// Same lookup and staged removal as for customer notes, against the correspondence-address
        /// note table.
        /// </summary>
        private static async Task DeleteCorrespondenceAddressNote(MasterDataContext context, string companyId, string id,
            CancellationToken cancellationToken)
        {
            KorrAdressenNotizenDb? noteDb = await context.KorrAdressenNotizen.Where(q => q.ID == id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken)!; 
                                       
            context.KorrAdressenNotizen.Remove(noteDb);
        }

        /// <summary>
        /// Projects the given query to DTOs, so any filtering must already be applied by the
        /// caller. Codes are trimmed, and the description is picked from the three language columns
        /// according to userLanguage. Results are sorted by the trimmed code.
        /// </summary>
        public static async Task<List<NotegroupDto>> Gets(IQueryable<NotizenGruppenDb> query,
            UserLanguage? userLanguage, CancellationToken cancellationToken)
        {
            return await query.Select(q => new NotegroupDto()
                {
                    Id = q.ID,
                    Code = q.Kode.Trim(),
                    Description = CommonHelper.GetLanguageDescription(userLanguage, 
                        q.Bezeichnung1, 
                        q.Bezeichnung2, 
                        q.Bezeichnung3)
                })
                .OrderBy(q=>q.Code)
                .ToListAsync(cancellationToken);
        }
}
