/*
 * Answers a contact query by building one EF Core query over the read-only master data context,
 * always limited to the current user's company. Rows are chosen by a single ID, else by a list of
 * IDs, else by an address ID taken from the request or looked up from a customer, supplier or
 * correspondence address. Optional active, text, email and date filters and skip/take then narrow
 * the query before it is projected into ContactDto objects. The lowercased search text and email,
 * and any resolved address ID, are written back into the request object.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Contact;

public class ContactsQueryHandler : IRequestHandler<ContactQuery, List<ContactDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    /// <summary>
    /// CTOR
    /// </summary>
    public ContactsQueryHandler(
        MasterDataContextReadOnly context,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<ContactDto>> Handle(ContactQuery request, CancellationToken cancellationToken)
    {
        //-> Get company from the used company
        string companyId = _CurrentUserResolverService.GetCompanyID();
        // Throws when the current user has no company ID, so the query below never runs without
        // the company filter.
        Guard.Against.NullOrWhiteSpace(companyId);

        // Each later step adds to this company-limited IQueryable, and nothing reaches the
        // database until ToListAsync at the end.
        IQueryable<KontakteDb> cont = _Context.Kontakte.Where(q => q.FirmaID == companyId);
        // Only one selection mode applies. Id beats Ids, and Ids beats the address lookup, so Id
        // "K1" with Ids [K2, K3] returns at most K1.
        if (!String.IsNullOrEmpty(request.Id))
        {
            cont = cont.Where(q => q.ID == request.Id);
        }
        else if (request.Ids?.Count > 0)
        {
            cont = cont.Where(q => request.Ids.Contains(q.ID));
        }
        else
        {
            // Contacts hang off the address row of a customer, supplier or correspondence address.
            request.AddressId ??= !string.IsNullOrEmpty(request.CustomerId)
                ? await _Context.Kunden.Where(q => q.ID == request.CustomerId).Select(q => q.AdrID).FirstOrDefaultAsync(cancellationToken)
                : !string.IsNullOrEmpty(request.SupplierId)
                    ? await _Context.Lieferanten.Where(q => q.ID == request.SupplierId).Select(q => q.AdrID).FirstOrDefaultAsync(cancellationToken)
                    : !string.IsNullOrEmpty(request.CorrespondenceAddressId)
                        ? await _Context.KorrespondenzAdressen.Where(q => q.ID == request.CorrespondenceAddressId).Select(q => q.AdrID).FirstOrDefaultAsync(cancellationToken)
                        : null;
            // An AddressId already on the request is kept. Otherwise the customer, supplier and
            // correspondence IDs are tried in that order, and only the first non-empty one is
            // used. A missing ID or a lookup with no matching row leaves null, and the guard then
            // throws.
            Guard.Against.NullOrWhiteSpace(request.AddressId, nameof(request.AddressId));

            // Booleans sort false before true, so active contacts come first, each group ordered
            // by description. The other selection modes add no ordering.
            cont = cont.Where(q => q.AdrID == request.AddressId)
                       .OrderBy(q => q.Inaktiv)
                       .ThenBy(q => q.Bezeichnung);
        }

        // A null Active applies no filter. True keeps only active contacts and false keeps only
        // inactive ones.
        if (request.Active.HasValue)
        {
            if (request.Active.Value)
            {
                cont = cont.Where(q => !q.Inaktiv);
            }
            else
            {
                cont = cont.Where(q => q.Inaktiv);
            }
        }

        if (!String.IsNullOrEmpty(request.Searchtext))
        {
            // Both sides are lowercased, so "MEIER" matches "Meier" in the description, addition,
            // first name or surname.
            request.Searchtext = request.Searchtext.ToLower();

            cont = cont.Where(q => q.Bezeichnung.ToLower().Contains(request.Searchtext) ||
                                   q.Zusatz.ToLower().Contains(request.Searchtext) ||
                                   q.Vorname.ToLower().Contains(request.Searchtext) ||
                                   q.Nachname.ToLower().Contains(request.Searchtext));
        }

        if (!String.IsNullOrEmpty(request.Email))
        {
            request.Email = request.Email.ToLower();

            // Matches a substring of the raw EMail column before it is split into a list by
            // EmailHelper.
            cont = cont.Where(q => q.EMail.ToLower().Contains(request.Email));
        }

        if (request.CreatedateFrom.HasValue)
        {
            // DateTime.MinValue is treated like null, so no create-date filter is added.
            if (request.CreatedateFrom.Value > DateTime.MinValue)
            {
                cont = cont.Where(q => q.CreateDate >= request.CreatedateFrom.Value);
            }
        }

        if (request.UpdatedateFrom.HasValue)
        {
            if (request.UpdatedateFrom.Value > DateTime.MinValue)
            {
                cont = cont.Where(q => q.ModifyDate >= request.UpdatedateFrom.Value);
            }
        }

        // Skip runs before Take, so Skip 20 with Take 10 returns rows 21 to 30. Zero or negative
        // values leave out the step.
        if (request.Skip > 0)
        {
            cont = cont.Skip(request.Skip);
        }
        if (request.Take > 0)
        {
            cont = cont.Take(request.Take);
        }

        // EF Core runs the helper calls in this final projection on the client after the rows are
        // read. Language becomes an empty string when KorrSprID is blank, the birth date loses its
        // time part, and Geschlecht is cast straight to Gendertype.
        return await cont.Select(q => new ContactDto
                         {
                             Id = q.ID,
                             CompanyId = q.FirmaID,
                             AddressId = q.AdrID,
                             UserId = q.BenID,
                             DefaultContact = q.Standart,
                             Description = q.Bezeichnung,
                             Optional = q.Zusatz,
                             Firstname = q.Vorname,
                             Surname = q.Nachname,
                             Language = !String.IsNullOrWhiteSpace(q.KorrSprID) ? q.KorrSprID.Trim() : "",
                             Email = EmailHelper.ValueToEmailList(q.EMail),
                             EmailPEC = q.EMailPec,
                             Phone = PhonenumberHelper.ValueToPhonenumberList(q.Telefon),
                             Fax = FaxnumberHelper.ValueToFaxnumberList(q.Telefax),
                             Salutation = q.AnredeAdresse,
                             LetterSalutation = q.AnredeBrief,
                             Comment = q.Bemerkung,
                             Dateofbirth = q.Geburtsdatum.HasValue ? q.Geburtsdatum.Value.Date : (DateTime?)null,
                             Department = q.Abteilung,
                             Gender = (Gendertype)q.Geschlecht,
                             PeriodFrom = q.ZeitraumVon,
                             PeriodTo = q.ZeitraumBis,
                             Position = q.Position,
                             Title = q.Titel,
                             Url = q.Url,
                             Inactive = q.Inaktiv,
                             Competence1 = q.Kompetenz1,
                             Competence2 = q.Kompetenz2,
                             Competence3 = q.Kompetenz3,
                             Competence4 = q.Kompetenz4,
                             Competence5 = q.Kompetenz5,
                             Competence6 = q.Kompetenz6,
                             Competence7 = q.Kompetenz7,
                             Competence8 = q.Kompetenz8,
                             Competence9 = q.Kompetenz9,
                             Competence10 = q.Kompetenz10,
                             Createdate = q.CreateDate,
                             Updatedate = q.ModifyDate
                         })
                         .ToListAsync(cancellationToken);
    }
}
