/*
 * Creates, replaces, partially updates and deletes contact records for the current user's company,
 * as MediatR request handlers over a shared MasterDataContext. Each handler reads the company ID
 * from ICurrentUserResolverService, checks its inputs with guard clauses, loads or creates the
 * contact entity, and commits it with SaveChangesAsync. Post and Put both route the request
 * through PostPutContactBaseData, which overwrites every field. Patch writes only the fields the
 * request supplies as non-null. Errors raised while building or saving the entity are rethrown as
 * InvalidOperationException, with the message and the inner exception text joined in one string.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Contact
{
    /// <summary>
    /// One class serves four command types. The three write commands return the contact's ID and
    /// the delete command returns a bool.
    /// </summary>
    public class ContactCommandHandler : IRequestHandler<ContactPostCommand, string>, IRequestHandler<ContactPutCommand, string>, IRequestHandler<ContactPatchCommand, string>, IRequestHandler<ContactDeleteCommand, bool>
    {
        /// <summary>
        /// The handlers' entity changes are tracked on this context and only reach the database
        /// when SaveChangesAsync runs at the end of each handler.
        /// </summary>
        private readonly MasterDataContext _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ContactCommandHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<string> Handle(ContactPostCommand request, CancellationToken cancellationToken)
        {
            // The company ID comes from the current user rather than from the request. Guard
            // throws on a null or whitespace value before any database query runs.
            var companyId = _CurrentUserResolverService.GetCompanyID();

            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.NullOrWhiteSpace(request.AddressId);
            Guard.Against.NullOrWhiteSpace(request.Description);

            // The query matches the address by ID and loads only its ID and Bezeichnung columns.
            // Guard.Against.Null then throws when no address has that ID.
            var adresse = await _Context.Adressen
                .Where(q => q.ID == request.AddressId)
                .Select(q => new { q.ID, q.Bezeichnung })
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(adresse);

            var id = "";
            try
            {
                KontakteDb contact = new()
                {
                    FirmaID = companyId,
                    AdrID = adresse.ID
                };

                // The entity is added to the context before its fields are filled. Because the
                // context tracks it, the values set afterwards are still part of the insert.
                _Context.Kontakte.Add(contact);

                PostPutContactBaseData(request, contact);

                await _Context.SaveChangesAsync(cancellationToken);

                // The ID is read only after SaveChangesAsync has completed. If the save throws,
                // the catch rethrows, so the empty initial value is never returned.
                id = contact.ID;
            }
            catch (Exception ex)
            {
                // Interpolating InnerException uses its ToString text, and a null inner exception
                // contributes an empty string. The new exception does not carry the original as
                // its InnerException.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }

            return id;
        }

        public async Task<string> Handle(ContactPutCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();

            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.NullOrWhiteSpace(request.Id);
            Guard.Against.NullOrWhiteSpace(request.Description);

            // The lookup filters on both company and ID, so a contact that belongs to another
            // company is reported as not found.
            var contact = await _Context.Kontakte
                .Where(q => q.FirmaID == companyId
                    && q.ID == request.Id)
                .FirstOrDefaultAsync(cancellationToken);

            if(contact == null)
                throw new InvalidOperationException($"Contact not found");

            try
            {
                // Put replaces every field from the request. Any field the caller omits is cleared
                // to null, false, 0 or an empty string, unlike Patch.
                PostPutContactBaseData(request, contact);

                await _Context.SaveChangesAsync(cancellationToken);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
            return contact.ID;
        }

        public async Task<string> Handle(ContactPatchCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();

            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.NullOrWhiteSpace(request.Id);

            var contact = await _Context.Kontakte
                .Where(q => q.FirmaID == companyId 
                    && q.ID == request.Id)
                .FirstOrDefaultAsync(cancellationToken);

            if (contact == null)
                throw new InvalidOperationException($"Contact not found");

            try
            {
                // In Patch, a null request value means "leave unchanged". Description is cut to
                // 100 characters, the same limit Post and Put apply.
                if(request.Description != null)
                    contact.Bezeichnung = CommonHelper.GetStringWithMaxLength(request.Description, 100);

                if (request.Optional != null)
                    contact.Zusatz = request.Optional;
                if (request.Firstname != null)
                    contact.Vorname = request.Firstname;
                if (request.Surname != null)
                    contact.Nachname = request.Surname;
                if (request.Salutation != null)
                    contact.AnredeAdresse = request.Salutation;
                if (request.LetterSalutation != null)
                    contact.AnredeBrief = request.LetterSalutation;
                // PadRight(3) pads shorter codes with spaces, so "de" becomes "de ". Codes of
                // three or more characters are stored unchanged.
                if (request.Language != null)
                    contact.KorrSprID = request.Language.PadRight(3);
                // The current stored e-mail value is passed to the helper along with the new list,
                // whereas Post and Put pass only the list. Phone and fax below follow the same
                // pattern.
                if (request.Email != null)
                    contact.EMail = EmailHelper.EmailListToString(request.Email, contact.EMail);
                if (request.EmailPEC != null)
                    contact.EMailPec = request.EmailPEC;
                if (request.Phone != null)
                    contact.Telefon = PhonenumberHelper.PhonenumberListToString(request.Phone, contact.Telefon);
                if (request.Fax != null)
                    contact.Telefax = FaxnumberHelper.FaxnumberListToString(request.Fax, contact.Telefax);
                if (request.Url != null)
                    contact.Url = request.Url;
                // Once the null check has passed, GetValueOrDefault returns the supplied value
                // itself. The false default never applies here, and the same holds for Inactive
                // and the competence flags.
                if (request.DefaultContact != null)
                    contact.Standart = request.DefaultContact.GetValueOrDefault(false);
                if (request.Department != null)
                    contact.Abteilung = request.Department;
                if (request.Comment != null)
                    contact.Bemerkung = request.Comment;
                // The Gender value is stored as its integer value.
                if (request.Gender != null)
                    contact.Geschlecht = (int)request.Gender!;
                if (request.Dateofbirth != null)
                    contact.Geburtsdatum = request.Dateofbirth;
                if (request.PeriodFrom != null)
                    contact.ZeitraumVon = request.PeriodFrom;
                if (request.PeriodTo != null)
                    contact.ZeitraumBis = request.PeriodTo;
                if (request.Position != null)
                    contact.Position = request.Position;
                if (request.Title != null)
                    contact.Titel = request.Title;
                if (request.Inactive != null)
                    contact.Inaktiv = request.Inactive.GetValueOrDefault(false);
                if (request.Competence1 != null)
                    contact.Kompetenz1 = request.Competence1.GetValueOrDefault(false);
                if (request.Competence2 != null)
                    contact.Kompetenz2 = request.Competence2.GetValueOrDefault(false);
                if (request.Competence3 != null)
                    contact.Kompetenz3 = request.Competence3.GetValueOrDefault(false);
                if (request.Competence4 != null)
                    contact.Kompetenz4 = request.Competence4.GetValueOrDefault(false);
                if (request.Competence5 != null)
                    contact.Kompetenz5 = request.Competence5.GetValueOrDefault(false);
                if (request.Competence6 != null)
                    contact.Kompetenz6 = request.Competence6.GetValueOrDefault(false);
                if (request.Competence7 != null)
                    contact.Kompetenz7 = request.Competence7.GetValueOrDefault(false);
                if (request.Competence8 != null)
                    contact.Kompetenz8 = request.Competence8.GetValueOrDefault(false);
                if (request.Competence9 != null)
                    contact.Kompetenz9 = request.Competence9.GetValueOrDefault(false);
                if (request.Competence10 != null)
                    contact.Kompetenz10 = request.Competence10.GetValueOrDefault(false);
                if (request.UserId != null)
                    contact.BenID = request.UserId;

                await _Context.SaveChangesAsync(cancellationToken);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
            return contact.ID;
        }

        /// <summary>
        /// Post and Put both use this method through the shared ContactBaseCommand type. It assigns
        /// every field unconditionally, so the caller must already hold a tracked entity, either
        /// newly added or loaded.
        /// </summary>
        private static void PostPutContactBaseData(ContactBaseCommand request, KontakteDb kontakt)
        {
            kontakt.Bezeichnung = CommonHelper.GetStringWithMaxLength(request.Description, 100);
            kontakt.Zusatz = request.Optional;
            kontakt.Vorname = request.Firstname;
            kontakt.Nachname = request.Surname;
            kontakt.AnredeAdresse = request.Salutation;
            kontakt.AnredeBrief = request.LetterSalutation;
            // A missing or whitespace-only language is stored as an empty string, not null. A
            // supplied code is space-padded to three characters, for example "it" becomes "it ".
            kontakt.KorrSprID = !string.IsNullOrWhiteSpace(request.Language) ? request.Language.PadRight(3) : "";
            // Only the request lists are passed to these helpers, so any earlier e-mail, phone or
            // fax values on the entity play no part in the result.
            kontakt.EMail = EmailHelper.EmailListToString(request.Email);
            kontakt.EMailPec = request.EmailPEC;
            kontakt.Telefon = PhonenumberHelper.PhonenumberListToString(request.Phone);
            kontakt.Telefax = FaxnumberHelper.FaxnumberListToString(request.Fax);
            kontakt.Url = request.Url;
            kontakt.Standart = request.DefaultContact.GetValueOrDefault(false);
            kontakt.Abteilung = request.Department;
            kontakt.Bemerkung = request.Comment;
            // A null Gender is stored as 0.
            kontakt.Geschlecht = request.Gender != null ? (int)request.Gender! : 0;
            kontakt.Geburtsdatum = request.Dateofbirth;
            kontakt.ZeitraumVon = request.PeriodFrom;
            kontakt.ZeitraumBis = request.PeriodTo;
            kontakt.Position = request.Position;
            kontakt.Titel = request.Title;
            // The flags stored here (the inactive flag, the default flag above and the ten
            // competence flags) become false when the request leaves them null.
            kontakt.Inaktiv = request.Inactive.GetValueOrDefault(false);
            kontakt.Kompetenz1 = request.Competence1.GetValueOrDefault(false);
            kontakt.Kompetenz2 = request.Competence2.GetValueOrDefault(false);
            kontakt.Kompetenz3 = request.Competence3.GetValueOrDefault(false);
            kontakt.Kompetenz4 = request.Competence4.GetValueOrDefault(false);
            kontakt.Kompetenz5 = request.Competence5.GetValueOrDefault(false);
            kontakt.Kompetenz6 = request.Competence6.GetValueOrDefault(false);
            kontakt.Kompetenz7 = request.Competence7.GetValueOrDefault(false);
            kontakt.Kompetenz8 = request.Competence8.GetValueOrDefault(false);
            kontakt.Kompetenz9 = request.Competence9.GetValueOrDefault(false);
            kontakt.Kompetenz10 = request.Competence10.GetValueOrDefault(false);
            kontakt.BenID = request.UserId;
        }
        /// <summary>
        /// Deletes the contact that matches the current company and the given ID.
        /// </summary>
        public async Task<bool> Handle(ContactDeleteCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();

            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.NullOrWhiteSpace(request.Id);

            try
            {
                // Unlike Put and Patch, the lookup runs inside the try block, so a failure in the
                // query is also rethrown as InvalidOperationException.
                var contact = await _Context.Kontakte
                    .Where(q => q.FirmaID == companyId
                        && q.ID == request.Id)
                    .FirstOrDefaultAsync(cancellationToken);

                _Context.Kontakte.Remove(contact!);

                await _Context.SaveChangesAsync(cancellationToken);

                // The result is true only after SaveChangesAsync completes. A failure reaches the
                // caller as an exception, never as false.
                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }
    }
}
