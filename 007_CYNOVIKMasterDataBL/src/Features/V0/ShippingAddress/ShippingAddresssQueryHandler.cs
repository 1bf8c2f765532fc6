/*
 * Answers the customer and supplier shipping-address queries from the read-only master-data
 * context, always scoped to the current user's company. Each handler builds an IQueryable step by
 * step: company and owner or id filter, ordering, text, email and map-window filters, then paging.
 * The query runs only once, when the DTO projection is awaited with ToListAsync. The customer path
 * has two modes: explicit ids bypass the owner filter and every other option, otherwise CustomerId
 * is required. The supplier path always requires SupplierId and lets an Id narrow within it. Both
 * paths lower-case Searchtext and Email in place, which changes the caller's request object.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V0.ShippingAddress
{
    public class ShippingAddresssQueryHandler : IRequestHandler<CustomerShippingAddressQuery, List<CustomerShippingAddressDto>>,
                                                IRequestHandler<SupplierShippingAddressQuery, List<SupplierShippingAddressDto>>
    {
        /// <summary>
        /// Both handlers only read through this context.
        /// </summary>
        private readonly MasterDataContextReadOnly _Context;
        /// <summary>
        /// Supplies the company id that scopes every query.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ShippingAddresssQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Throws if the current company id is blank, or if no id is given and CustomerId is blank.
        /// For example, Id "A" with Ids ["B","C"] returns at most row "A".
        /// </summary>
        public async Task<List<CustomerShippingAddressDto>> Handle(CustomerShippingAddressQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();

            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            // A typed null lets both branches below assign an IQueryable of the same entity type.
            var queryToExecute = (IQueryable<KundenZusatzAdressenDb>?)null;

            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                // Folding the single Id into Ids lets one branch handle both forms.
                request.Ids = [request.Id];
            }

            // In id mode only the company filter applies, so ordering, search, map window and
            // paging are skipped and row order is up to the database. Ids from another company
            // simply yield no rows.
            if (request.Ids != null && request.Ids.Any())
            {
                queryToExecute = _Context.KundenZusatzAdressen
                    .Where(q => q.FirmaID == companyId && request.Ids.Contains(q.ID));
            }
            else
            {
                // Outside id mode the owner is the only scope besides company, so a blank
                // CustomerId throws before any query is built.
                Guard.Against.NullOrWhiteSpace(request.CustomerId);

                queryToExecute = _Context.KundenZusatzAdressen
                    .Where(q => q.FirmaID == companyId && q.KunID == request.CustomerId);
                // Ordering comes before the filters and paging; the Where calls added later keep
                // it. Active rows come first because false sorts before true, then rows sort by
                // description, with ID as a tie-breaker so pages stay stable.
                queryToExecute = queryToExecute
                    .OrderBy(q => q.Inaktiv).ThenBy(q => q.Adressen.Bezeichnung).ThenBy(q => q.ID);

                if (!string.IsNullOrEmpty(request.Searchtext))
                {
                    // Both sides are lower-cased for a case-insensitive substring match on either
                    // the search term or the description.
                    request.Searchtext = request.Searchtext.ToLower();
                    queryToExecute = queryToExecute.Where(q => q.Adressen.Suchbegriff.ToLower().Contains(request.Searchtext)
                                                || q.Adressen.Bezeichnung.ToLower().Contains(request.Searchtext));
                }

                if (!string.IsNullOrEmpty(request.Email))
                {
                    request.Email = request.Email.ToLower();
                    // Matches anywhere inside the raw stored email value, not against each address
                    // that EmailHelper later parses from it.
                    queryToExecute = queryToExecute.Where(q => q.Adressen.EMail.ToLower().Contains(request.Email));
                }

                // Half-width of the box around the requested point: MapHelper's offset for 100,
                // widened by 5%. For example, an offset of 0.9 gives 0.945 on either side.
                // Latitude and longitude use the same value.
                var approxDistanceWindow = MapHelper.ApproxDistanceToLatLong(100) * 1.05;

                // A latitude of exactly 0 counts as unset, like null. The bounds are exclusive.
                if (request.MapLat != null && request.MapLat != 0)
                {
                    queryToExecute = queryToExecute.Where(q => q.Adressen.MapLat > request.MapLat - approxDistanceWindow
                                                            && q.Adressen.MapLat < request.MapLat + approxDistanceWindow);
                }

                // Longitude filters on its own, so a request with only one coordinate gets a band
                // rather than a box.
                if (request.MapLong != null && request.MapLong != 0)
                {
                    queryToExecute = queryToExecute.Where(q => q.Adressen.MapLong > request.MapLong - approxDistanceWindow
                                                            && q.Adressen.MapLong < request.MapLong + approxDistanceWindow);
                }

                // Paging comes after ordering and filtering, so Skip and Take count filtered,
                // sorted rows.
                if (request.Skip > 0)
                {
                    queryToExecute = queryToExecute.Skip(request.Skip);
                }

                if (request.Take > 0)
                {
                    queryToExecute = queryToExecute.Take(request.Take);
                }

            }

            // The query runs here. EF Core evaluates the helper calls (email, phone, fax,
            // classification) in this final Select on the client after fetching. Country falls
            // back to an empty string when no country row is linked, and Language to an empty
            // string when the column is blank.
            var result = await queryToExecute
                .Select(q => new CustomerShippingAddressDto
                {
                    Id = q.ID,
                    CompanyId = q.FirmaID,
                    CustomerId = q.KunID,
                    AddressId = q.AdrID,
                    DefaultShippingAddress = q.Vorschlag,
                    Description = q.Adressen.Bezeichnung,
                    Optional = q.Adressen.Zusatz,
                    Street = q.Adressen.Strasse,
                    Streetnumber = q.Adressen.Hausnummer,
                    PostalCode = q.Adressen.PLZ,
                    Town = q.Adressen.Ort,
                    Province = q.Adressen.Provinz,
                    Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                    Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                    IsoVatnumber = new IsoVatnumber
                    {
                        VatNumber = q.Adressen.MwStNr,
                        Isocode = q.Adressen.IsoNr
                    },
                    Taxnumber = q.Adressen.SteuerNr,
                    Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                    EmailPEC = q.Adressen.EMailPEC,
                    Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                    Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                    Url = q.Adressen.Url,
                    Salutation = q.Adressen.AnredeAdresse,
                    LetterSalutation = q.Adressen.AnredeBrief,
                    FreighterId = q.FraID,
                    Note = q.Bemerkung,
                    MapLat = q.Adressen.MapLat,
                    MapLong = q.Adressen.MapLong,
                    Inactive = q.Inaktiv,
                    LockedSince = q.Gesperrt,
                    Area = q.Klassifizierungen_ZoneKlaID != null
                           ? ClassificationHelper.GetClassificationEntireCode(q.Klassifizierungen_ZoneKlaID)
                           : null,
                    OpeningHours = q.OeffnungsZeiten,
                }).ToListAsync(cancellationToken);

            return result;
        }

        /// <summary>
        /// Unlike the customer path, SupplierId is required even with an Id, and the Id narrows
        /// within that supplier instead of replacing the scope. The results carry no Area or
        /// OpeningHours.
        /// </summary>
        public async Task<List<SupplierShippingAddressDto>> Handle(SupplierShippingAddressQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();

            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.SupplierId);

            // Company and supplier scope apply in every mode.
            var source = _Context.LieferantenZusatzAdressen.Where(q => q.FirmaID == companyId && q.LiefID == request.SupplierId);
            if (!string.IsNullOrEmpty(request.Id))
            {
                // With an Id, the ordering, search, map and paging steps below are skipped.
                source = source.Where(q => q.ID == request.Id);
            }
            else
            {
                // Rows sort before paging by description only; ties have no further sort key.
                source = source.OrderBy(q => q.Adressen.Bezeichnung);

                if (!string.IsNullOrEmpty(request.Searchtext))
                {
                    // Same case-insensitive substring match as the customer path, and it also
                    // overwrites the request's value.
                    request.Searchtext = request.Searchtext.ToLower();
                    source = source.Where(q => q.Adressen.Suchbegriff.ToLower().Contains(request.Searchtext)
                                                || q.Adressen.Bezeichnung.ToLower().Contains(request.Searchtext));
                }

                if (!string.IsNullOrEmpty(request.Email))
                {
                    request.Email = request.Email.ToLower();
                    source = source.Where(q => q.Adressen.EMail.ToLower().Contains(request.Email));
                }

                // Same box half-width as the customer path, with 0 treated as unset for each
                // coordinate.
                var approxDistanceWindow = MapHelper.ApproxDistanceToLatLong(100) * 1.05;

                if (request.MapLat != null && request.MapLat != 0)
                {
                    source = source.Where(q => q.Adressen.MapLat > request.MapLat - approxDistanceWindow
                                                            && q.Adressen.MapLat < request.MapLat + approxDistanceWindow);
                }

                if (request.MapLong != null && request.MapLong != 0)
                {
                    source = source.Where(q => q.Adressen.MapLong > request.MapLong - approxDistanceWindow
                                                            && q.Adressen.MapLong < request.MapLong + approxDistanceWindow);
                }

                // Zero or negative values leave the result unpaged.
                if (request.Skip > 0)
                {
                    source = source.Skip(request.Skip);
                }

                if (request.Take > 0)
                {
                    source = source.Take(request.Take);
                }
            }
            // The projection matches the customer one apart from SupplierId; Area and OpeningHours
            // are not set.
            var result = await source
                .Select(q => new SupplierShippingAddressDto
                {
                    Id = q.ID,
                    CompanyId = q.FirmaID,
                    SupplierId = q.LiefID,
                    AddressId = q.AdrID,
                    DefaultShippingAddress = q.Vorschlag,
                    Description = q.Adressen.Bezeichnung,
                    Optional = q.Adressen.Zusatz,
                    Street = q.Adressen.Strasse,
                    Streetnumber = q.Adressen.Hausnummer,
                    PostalCode = q.Adressen.PLZ,
                    Town = q.Adressen.Ort,
                    Province = q.Adressen.Provinz,
                    Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                    Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                    IsoVatnumber = new IsoVatnumber
                    {
                        VatNumber = q.Adressen.MwStNr,
                        Isocode = q.Adressen.IsoNr
                    },
                    Taxnumber = q.Adressen.SteuerNr,
                    Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                    EmailPEC = q.Adressen.EMailPEC,
                    Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                    Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                    Url = q.Adressen.Url,
                    Salutation = q.Adressen.AnredeAdresse,
                    LetterSalutation = q.Adressen.AnredeBrief,
                    FreighterId = q.FraID,
                    Note = q.Bemerkung,
                    MapLat = q.Adressen.MapLat,
                    MapLong = q.Adressen.MapLong,
                    Inactive = q.Inaktiv,
                    LockedSince = q.Gesperrt
                }).ToListAsync(cancellationToken);

            return result;
        }
    }
}
