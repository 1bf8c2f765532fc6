/*
 * Builds one filtered query over the contacts (KontakteDb) of the signed-in user's company and
 * runs it either as a projected list or as a count. Both handlers go through
 * GetContactQueryWithFilters. That method picks the record set by Id, else by Ids, else by
 * address, then narrows it by active state, text, e-mail and dates, and finally applies Skip and
 * Take. Because paging is part of the shared query, the count reflects the requested page, not the
 * whole match.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Contact;

/// <summary>
/// Contact list and count of the signed-in user's company, with the filters of the contact query
/// (Features.V0.Contact.ContactsQueryHandler).
/// </summary>
public class ContactsQueryHandler : IRequestHandler<ContactListQuery, List<IdCodeDescription>>,
    IRequestHandler<ContactCountQuery, long>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ContactsQueryHandler(
        MasterDataContextReadOnly context,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// The company filter is applied first, so every other filter only narrows that company's
    /// contacts.
    /// </summary>
    private IQueryable<KontakteDb> GetContactQueryWithFilters(ContactBaseQuery request)
    {
        string companyId = _CurrentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);

        IQueryable<KontakteDb> cont = _Context.Kontakte.Where(q => q.FirmaID == companyId);
        // Id wins over Ids, and Ids wins over AddressId. With neither Id nor Ids given, an address
        // id is required and a blank one throws.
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
            Guard.Against.NullOrWhiteSpace(request.AddressId, nameof(request.AddressId));

            // Only this branch sorts the rows: active contacts come first, because false sorts
            // before true, and then contacts are ordered by description.
            cont = cont.Where(q => q.AdrID == request.AddressId)
                       .OrderBy(q => q.Inaktiv)
                       .ThenBy(q => q.Bezeichnung);
        }

        if (request.Active.HasValue)
        {
            // True keeps contacts that are not inactive, false keeps only inactive ones, and null
            // skips the filter.
            cont = request.Active.Value ? cont.Where(q => !q.Inaktiv) : cont.Where(q => q.Inaktiv);
        }

        if (!String.IsNullOrEmpty(request.Searchtext))
        {
            // The search is a case-insensitive substring match on description, addition, first
            // name or surname, and any one of them is enough.
            var searchtext = request.Searchtext.ToLower();
            cont = cont.Where(q => q.Bezeichnung.ToLower().Contains(searchtext) ||
                                   q.Zusatz.ToLower().Contains(searchtext) ||
                                   q.Vorname.ToLower().Contains(searchtext) ||
                                   q.Nachname.ToLower().Contains(searchtext));
        }

        if (!String.IsNullOrEmpty(request.Email))
        {
            var email = request.Email.ToLower();
            cont = cont.Where(q => q.EMail.ToLower().Contains(email));
        }

        // DateTime.MinValue is treated the same as no date, so no date filter is applied.
        if (request.CreatedateFrom.HasValue && request.CreatedateFrom.Value > DateTime.MinValue)
        {
            cont = cont.Where(q => q.CreateDate >= request.CreatedateFrom.Value);
        }

        if (request.UpdatedateFrom.HasValue && request.UpdatedateFrom.Value > DateTime.MinValue)
        {
            cont = cont.Where(q => q.ModifyDate >= request.UpdatedateFrom.Value);
        }

        // Zero or negative values for Skip and Take are ignored.
        if (request.Skip > 0)
        {
            cont = cont.Skip(request.Skip);
        }
        if (request.Take > 0)
        {
            cont = cont.Take(request.Take);
        }

        return cont;
    }

    public async Task<List<IdCodeDescription>> Handle(ContactListQuery request, CancellationToken cancellationToken)
    {
        // Code holds the contact's description, and Description joins the first name and surname
        // with a single space.
        return await GetContactQueryWithFilters(request)
            .Select(q => new IdCodeDescription
            {
                Id = q.ID,
                Code = q.Bezeichnung,
                Description = string.Format("{0} {1}", q.Vorname, q.Nachname)
            })
            .ToListAsync(cancellationToken);
    }

    public async Task<long> Handle(ContactCountQuery request, CancellationToken cancellationToken)
    {
        // Skip and Take are part of the shared query. Example: with 30 matches, Skip 20 and Take
        // 20, the count is 10.
        return await GetContactQueryWithFilters(request).LongCountAsync(cancellationToken);
    }
}
