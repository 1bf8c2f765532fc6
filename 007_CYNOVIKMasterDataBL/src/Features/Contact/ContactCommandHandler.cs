/*
 * Handles MediatR create, full-replace, partial-update and delete requests for contact records,
 * tied to the company ID resolved for the current user. Create and full replace share one mapping
 * method that overwrites every contact column from the request. The partial update copies only the
 * fields the request supplies. Each handler checks its inputs with guard clauses, then builds or
 * loads the tracked entity and commits it with one SaveChangesAsync call; failures inside each try
 * block are rethrown as InvalidOperationException carrying the original message and inner
 * exception text.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.Contact;

public class ContactCommandHandler :
    IRequestHandler<ContactPostCommand, string>,
    IRequestHandler<ContactPutCommand, string>,
    IRequestHandler<ContactPatchCommand, string>,
    IRequestHandler<ContactDeleteCommand, bool>
{
    /// <summary>
    /// Put, Patch and Delete filter their contact lookup by the resolver's company ID, and Post
    /// stamps that ID on the new contact, so the company is read again on every call.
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
        var companyId = _CurrentUserResolverService.GetCompanyID();
        // These guards run outside the try block, so a missing company, address or description
        // surfaces as the library's argument exception and is not wrapped in
        // InvalidOperationException.
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.NullOrWhiteSpace(request.AddressId);
        Guard.Against.NullOrWhiteSpace(request.Description);

        // The lookup projects to an anonymous type, so EF Core does not track an address entity;
        // only its ID is carried onto the new contact.
        var adresse = await _Context.Adressen.Where(q => q.ID == request.AddressId)
                                             .Select(q => new { q.ID, q.Bezeichnung })
                                             .FirstOrDefaultAsync(cancellationToken);

        Guard.Against.Null(adresse);

        // Stays empty only if the try block never completes, and in that case the catch always
        // throws, so an empty string is never returned.
        var strID = "";

        try
        {
            var kontakt = new KontakteDb()
            {
                FirmaID = companyId,
                AdrID = adresse.ID
            };

            // The contact is added before the mapping fills its columns; both steps only touch the
            // change tracker, and nothing reaches the database until the save below.
            _Context.Kontakte.Add(kontakt);

            PostPutContactBaseData(request, kontakt);

            await _Context.SaveChangesAsync(cancellationToken);
            // The ID is read only after a successful save, so the caller receives the key of the
            // stored row.
            strID = kontakt.ID;
        }
        catch (Exception ex)
        {
            // Any exception, including a cancelled save, becomes InvalidOperationException whose
            // message joins the original message and the inner exception's text.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }

        return strID;
    }

    public async Task<string> Handle(ContactPutCommand request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.NullOrWhiteSpace(request.Id);
        Guard.Against.NullOrWhiteSpace(request.Description);

        var query = _Context.Kontakte;

        // Filtering by company as well as ID means a contact that belongs to another company is
        // reported as not found rather than overwritten.
        var kontakt = await query.Where(q => q.FirmaID == companyId && q.ID == request.Id).FirstOrDefaultAsync(cancellationToken);

        if (kontakt == null)
            throw new InvalidOperationException("Contact not found");

        try
        {
            // A full replace: every column is overwritten, so fields left out of the request are
            // cleared, while FirmaID and AdrID keep their stored values.
            PostPutContactBaseData(request, kontakt);

            await _Context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }

        return kontakt.ID;
    }

    public async Task<string> Handle(ContactPatchCommand request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.NullOrWhiteSpace(request.Id);

        var query = _Context.Kontakte;

        var kontakt = await query.Where(q => q.FirmaID == companyId && q.ID == request.Id).FirstOrDefaultAsync(cancellationToken);

        if (kontakt == null)
            throw new InvalidOperationException("Contact not found");

        try
        {
            // Each field is copied only when supplied; null or whitespace strings leave the stored
            // value, so a patch can set values but cannot clear a text field.
            if (!string.IsNullOrWhiteSpace(request.Description))
                kontakt.Bezeichnung = CommonHelper.GetStringWithMaxLength(request.Description, 100);

            if (!string.IsNullOrWhiteSpace(request.Optional))
                kontakt.Zusatz = request.Optional;

            if (!string.IsNullOrWhiteSpace(request.Firstname))
                kontakt.Vorname = request.Firstname;

            if (!string.IsNullOrWhiteSpace(request.Surname))
                kontakt.Nachname = request.Surname;

            if (!string.IsNullOrWhiteSpace(request.Salutation))
                kontakt.AnredeAdresse = request.Salutation;

            if (!string.IsNullOrWhiteSpace(request.LetterSalutation))
                kontakt.AnredeBrief = request.LetterSalutation;

            if (!string.IsNullOrWhiteSpace(request.Language))
                kontakt.KorrSprID = request.Language.PadRight(3);

            // With a null list the lifted comparison is false, and an empty list fails Count > 0,
            // so both keep the stored addresses.
            if (request.Email?.Count > 0)
                kontakt.EMail = EmailHelper.EmailListToString(request.Email);

            if (!string.IsNullOrWhiteSpace(request.EmailPEC))
                kontakt.EMailPec = request.EmailPEC;

            if (request.Phone?.Count > 0)
                kontakt.Telefon = PhonenumberHelper.PhonenumberListToString(request.Phone);

            if (request.Fax?.Count > 0)
                kontakt.Telefax = FaxnumberHelper.FaxnumberListToString(request.Fax);

            if (!string.IsNullOrWhiteSpace(request.Url))
                kontakt.Url = request.Url;

            // A supplied false is written as false; GetValueOrDefault only matters when the value
            // is null, which this check already excludes.
            if (request.DefaultContact != null)
                kontakt.Standart = request.DefaultContact.GetValueOrDefault(false);

            if (!string.IsNullOrWhiteSpace(request.Department))
                kontakt.Abteilung = request.Department;

            if (!string.IsNullOrWhiteSpace(request.Comment))
                kontakt.Bemerkung = request.Comment;

            // The enum is stored by its numeric value.
            if (request.Gender != null)
                kontakt.Geschlecht = (int)request.Gender.Value;

            if (request.Dateofbirth != null)
                kontakt.Geburtsdatum = request.Dateofbirth;

            if (request.PeriodFrom != null)
                kontakt.ZeitraumVon = request.PeriodFrom;

            if (request.PeriodTo != null)
                kontakt.ZeitraumBis = request.PeriodTo;

            if (!string.IsNullOrWhiteSpace(request.Position))
                kontakt.Position = request.Position;

            if (!string.IsNullOrWhiteSpace(request.Title))
                kontakt.Titel = request.Title;

            if (request.Inactive != null)
                kontakt.Inaktiv = request.Inactive.GetValueOrDefault(false);

            if (request.Competence1 != null)
                kontakt.Kompetenz1 = request.Competence1.GetValueOrDefault(false);

            if (request.Competence2 != null)
                kontakt.Kompetenz2 = request.Competence2.GetValueOrDefault(false);

            if (request.Competence3 != null)
                kontakt.Kompetenz3 = request.Competence3.GetValueOrDefault(false);

            if (request.Competence4 != null)
                kontakt.Kompetenz4 = request.Competence4.GetValueOrDefault(false);

            if (request.Competence5 != null)
                kontakt.Kompetenz5 = request.Competence5.GetValueOrDefault(false);

            if (request.Competence6 != null)
                kontakt.Kompetenz6 = request.Competence6.GetValueOrDefault(false);

            if (request.Competence7 != null)
                kontakt.Kompetenz7 = request.Competence7.GetValueOrDefault(false);

            if (request.Competence8 != null)
                kontakt.Kompetenz8 = request.Competence8.GetValueOrDefault(false);

            if (request.Competence9 != null)
                kontakt.Kompetenz9 = request.Competence9.GetValueOrDefault(false);

            if (request.Competence10 != null)
                kontakt.Kompetenz10 = request.Competence10.GetValueOrDefault(false);

            if (!string.IsNullOrWhiteSpace(request.UserId))
                kontakt.BenID = request.UserId;

            // All supplied changes are committed together in one save.
            await _Context.SaveChangesAsync(cancellationToken);

        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }

        return kontakt.ID;
    }

    /// <summary>
    /// Shared by Post and Put, so it accepts the common ContactBaseCommand; it assigns every mapped
    /// column unconditionally, turning absent values into null, an empty string, 0 or false.
    /// </summary>
    private static void PostPutContactBaseData(ContactBaseCommand request, KontakteDb kontakt)
    {
        kontakt.Bezeichnung = CommonHelper.GetStringWithMaxLength(request.Description, 100);
        kontakt.Zusatz = request.Optional;
        kontakt.Vorname = request.Firstname;
        kontakt.Nachname = request.Surname;
        kontakt.AnredeAdresse = request.Salutation;
        kontakt.AnredeBrief = request.LetterSalutation;
        // A missing language is stored as an empty string, not null; otherwise it is padded to
        // three characters as in the patch.
        kontakt.KorrSprID = !string.IsNullOrWhiteSpace(request.Language) ? request.Language.PadRight(3) : "";
        kontakt.EMail = EmailHelper.EmailListToString(request.Email);
        kontakt.EMailPec = request.EmailPEC;
        kontakt.Telefon = PhonenumberHelper.PhonenumberListToString(request.Phone);
        kontakt.Telefax = FaxnumberHelper.FaxnumberListToString(request.Fax);
        kontakt.Url = request.Url;
        kontakt.Standart = request.DefaultContact.GetValueOrDefault(false);
        kontakt.Abteilung = request.Department;
        kontakt.Bemerkung = request.Comment;
        // Without a gender the column is set to 0.
        kontakt.Geschlecht = request.Gender.HasValue ? (int)request.Gender.Value : 0;
        kontakt.Geburtsdatum = request.Dateofbirth;
        kontakt.ZeitraumVon = request.PeriodFrom;
        kontakt.ZeitraumBis = request.PeriodTo;
        kontakt.Position = request.Position;
        kontakt.Titel = request.Title;
        // The inactive flag and the ten competence flags default to false when the request leaves
        // them null.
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

    public async Task<bool> Handle(ContactDeleteCommand request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.NullOrWhiteSpace(request.Id);

        try
        {
            // The lookup sits inside the try block, so database errors while searching are wrapped
            // in InvalidOperationException like the removal.
            var query = _Context.Kontakte;

            var kontakt = await query.Where(q => q.FirmaID == companyId && q.ID == request.Id).FirstOrDefaultAsync(cancellationToken);

            _Context.Kontakte.Remove(kontakt);
            await _Context.SaveChangesAsync(cancellationToken);

            // True is returned only after the removal has been saved; every failure path throws
            // instead of returning false.
            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }

    }
}
