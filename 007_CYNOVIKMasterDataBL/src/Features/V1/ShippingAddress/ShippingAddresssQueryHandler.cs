/*
 * Answers the six shipping address requests against a read-only master data context, one half for
 * customer addresses and one for supplier addresses. Each Handle call goes through its side's
 * filter builder, which scopes rows to the current user's company and adds ID, owner, text, email,
 * map and paging filters to a query that has not run yet. The handler then counts the rows,
 * projects them to ID, code and description items, or projects them to full DTOs, and runs the
 * query asynchronously with the caller's cancellation token. The builders also write back into the
 * request object, lowercasing its text fields and copying Id into Ids.
 */
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.ShippingAddress
{
    /// <summary>
    /// Implements six request handler interfaces; its only state is the two injected services, so
    /// calls share nothing beyond the request objects they change.
    /// </summary>
    public class ShippingAddresssQueryHandler :
        IRequestHandler<CustomerShippingAddressQuery, List<CustomerShippingAddressDto>>,
        IRequestHandler<CustomerShippingAddressListQuery, List<IdCodeDescription>>,
        IRequestHandler<CustomerShippingAddressCountQuery, long>,
        IRequestHandler<SupplierShippingAddressQuery, List<SupplierShippingAddressDto>>,
        IRequestHandler<SupplierShippingAddressListQuery, List<IdCodeDescription>>,
        IRequestHandler<SupplierShippingAddressCountQuery, long>
    {
        /// <summary>
        /// Read-only master data context; the handlers here only query through it.
        /// </summary>
        private readonly MasterDataContextReadOnly _context;
        /// <summary>
        /// Source of the company ID that every query is scoped to.
        /// </summary>
        private readonly ICurrentUserResolverService _currentUserResolverService;

        public ShippingAddresssQueryHandler(MasterDataContextReadOnly context,
                                    ICurrentUserResolverService currentUserResolverService)
        {
            _context = context;
            _currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Builds the shared filtered query for the customer handlers. It is still deferred, so
        /// each handler adds its own projection before running it. The count handler skips the
        /// paging, so it counts all matching rows.
        /// </summary>
        private IQueryable<KundenZusatzAdressenDb> GetCustomerShippingAddressQueryWithFilters(CustomerShippingAddressBaseQuery request, CancellationToken cancellationToken)
        {
            // Every row must belong to the current user's company, and this filter is applied
            // before any other.
            var companyId = _currentUserResolverService.GetCompanyID();

            IQueryable<KundenZusatzAdressenDb> query = _context.KundenZusatzAdressen.Where(q => q.FirmaID == companyId);

            // A single Id becomes a one-item Ids list on the request itself, so Id wins over any
            // Ids the caller set and the caller sees the changed request.
            if (!string.IsNullOrWhiteSpace(request.Id))
                request.Ids = new() { request.Id };

            // With IDs, rows are picked only by company and membership in the list; owner, text,
            // email and map filters, the ordering and Skip/Take are all left out, so the rows come
            // back in whatever order the database returns.
            if (request.Ids != null && request.Ids.Any())
                query = query.Where(q => request.Ids.Contains(q.ID));
            else
            {
                // A blank owner ID keeps the addresses of all customers of the company.
                if (!string.IsNullOrWhiteSpace(request.CustomerId))
                    query = query.Where(q => q.KunID == request.CustomerId);

                // Active addresses sort before inactive ones (false before true), then by
                // description, with ID last so equal descriptions still have a fixed order and the
                // Skip and Take below cut pages from a stable sequence.
                query = query.OrderBy(q => q.Inaktiv).ThenBy(q => q.Adressen.Bezeichnung).ThenBy(q => q.ID);

                if (!string.IsNullOrEmpty(request.SearchText))
                {
                    // The search text is lowercased in the request and both columns are lowercased
                    // in the query, giving a case-insensitive substring match on search term or
                    // description; for example "main" matches a description "Main Depot".
                    request.SearchText = request.SearchText.ToLower();
                    query = query.Where(q => q.Adressen.Suchbegriff.ToLower().Contains(request.SearchText) || q.Adressen.Bezeichnung.ToLower().Contains(request.SearchText));
                }

                if (!string.IsNullOrEmpty(request.Email))
                {
                    request.Email = request.Email.ToLower();
                    // Same case-insensitive substring match, applied to the raw email column of
                    // the linked address.
                    query = query.Where(q => q.Adressen.EMail.ToLower().Contains(request.Email));
                }

                // The window is the helper's conversion of 100 kilometers into coordinate units,
                // widened by the factor 1.05; the same value bounds both latitude and longitude.
                var approxDistanceWindow = MapHelper.ApproxDistanceToLatLong(100) * 1.05; // 5% more than 100 kilometers

                // A latitude of exactly 0 counts as no filter. Otherwise the bounds are strict:
                // with MapLat 46.0 and window w, only rows with 46.0 - w < latitude < 46.0 + w
                // remain.
                if (request.MapLat != null && request.MapLat != 0)
                    query = query.Where(q => q.Adressen.MapLat > request.MapLat - approxDistanceWindow && q.Adressen.MapLat < request.MapLat + approxDistanceWindow);

                // The longitude filter also needs MapLat to be non-null, though not non-zero, so a
                // MapLong given with a null MapLat filters nothing.
                if (request.MapLat != null && request.MapLong != null && request.MapLong != 0)
                    query = query.Where(q => q.Adressen.MapLong > request.MapLong - approxDistanceWindow && q.Adressen.MapLong < request.MapLong + approxDistanceWindow);

                // Count requests are recognised by type here. A Skip or Take of zero or less adds
                // no skip or no limit; for example Skip 20 and Take 10 return rows 21 to 30 of the
                // sorted set.
                if (request.Skip > 0 && request is not CustomerShippingAddressCountQuery)
                    query = query.Skip(request.Skip);

                if (request.Take > 0 && request is not CustomerShippingAddressCountQuery)
                    query = query.Take(request.Take);
            }

            return query;
        }

        /// <summary>
        /// Follows the customer builder step for step over supplier shipping addresses, with LiefID
        /// as the owner column; the two are separate copies, so a filter change in one does not
        /// reach the other.
        /// </summary>
        private IQueryable<LieferantenZusatzAdressenDb> GetSupplierShippingAddressQueryWithFilters(SupplierShippingAddressBaseQuery request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();

            IQueryable<LieferantenZusatzAdressenDb> query = _context.LieferantenZusatzAdressen.Where(q => q.FirmaID == companyId);

            if (!string.IsNullOrWhiteSpace(request.Id))
                request.Ids = new() { request.Id };

            if (request.Ids != null && request.Ids.Any())
                query = query.Where(q => request.Ids.Contains(q.ID));
            else
            {
                // A blank SupplierId keeps the addresses of all suppliers of the company; only the
                // full supplier request guards against that.
                if (!string.IsNullOrWhiteSpace(request.SupplierId))
                    query = query.Where(q => q.LiefID == request.SupplierId);

                query = query.OrderBy(q => q.Inaktiv).ThenBy(q => q.Adressen.Bezeichnung).ThenBy(q => q.ID);

                if (!string.IsNullOrEmpty(request.SearchText))
                {
                    request.SearchText = request.SearchText.ToLower();
                    query = query.Where(q => q.Adressen.Suchbegriff.ToLower().Contains(request.SearchText) || q.Adressen.Bezeichnung.ToLower().Contains(request.SearchText));
                }

                if (!string.IsNullOrEmpty(request.Email))
                {
                    request.Email = request.Email.ToLower();
                    query = query.Where(q => q.Adressen.EMail.ToLower().Contains(request.Email));
                }

                var approxDistanceWindow = MapHelper.ApproxDistanceToLatLong(100) * 1.05; // 5% more than 100 kilometers

                // As on the customer side, a null or zero coordinate switches that side of the
                // bounding box off.
                if (request.MapLat != null && request.MapLat != 0)
                    query = query.Where(q => q.Adressen.MapLat > request.MapLat - approxDistanceWindow && q.Adressen.MapLat < request.MapLat + approxDistanceWindow);

                if (request.MapLat != null && request.MapLong != null && request.MapLong != 0)
                    query = query.Where(q => q.Adressen.MapLong > request.MapLong - approxDistanceWindow && q.Adressen.MapLong < request.MapLong + approxDistanceWindow);

                // Only the supplier count type is exempt from paging; the full and list requests
                // both page.
                if (request.Skip > 0 && request is not SupplierShippingAddressCountQuery)
                    query = query.Skip(request.Skip);

                if (request.Take > 0 && request is not SupplierShippingAddressCountQuery)
                    query = query.Take(request.Take);
            }

            return query;
        }

        // ------------------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------------------
        // ---------------------------------Customer shipping address queries------------------------------
        // ------------------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------------------

        public async Task<long> Handle(CustomerShippingAddressCountQuery request, CancellationToken cancellationToken)
        {
            // Skip/Take are not applied to the count, so this is the total of matching rows.
            long res = await GetCustomerShippingAddressQueryWithFilters(request, cancellationToken).CountAsync(cancellationToken);
            return res;
        }

        /// <summary>
        /// Returns short items: Id and Code come from the shipping address row itself (its own
        /// Suchbegriff, not the linked address's), Description from the linked address. The OrderBy
        /// runs after the builder's paging, so a page is cut in status and description order and
        /// then re-sorted by Code; in the ID branch it is the only ordering.
        /// </summary>
        public async Task<List<IdCodeDescription>> Handle(CustomerShippingAddressListQuery request, CancellationToken cancellationToken)
        {
            List<IdCodeDescription> result = await GetCustomerShippingAddressQueryWithFilters(request, cancellationToken)
                                                            .Select(q => new IdCodeDescription
                                                            {
                                                                Id = q.ID,
                                                                Code = q.Suchbegriff,
                                                                Description = q.Adressen.Bezeichnung
                                                            })
                                                            .OrderBy(q => q.Code)
                                                            .ToListAsync(cancellationToken);
            return result;
        }

        /// <summary>
        /// Projects each row to a full DTO inside the query, so only the selected columns and the
        /// joined address, country, freighter and classification data are read.
        /// </summary>
        public async Task<List<CustomerShippingAddressDto>> Handle(CustomerShippingAddressQuery request, CancellationToken cancellationToken)
        {
            string? companyId = _currentUserResolverService.GetCompanyID();

            // Country and Language fall back to "" rather than null, and IsoVatNumber is always
            // built even when both its parts are empty. Freighter and Area are null when the
            // linked record is missing; Area takes its Id from ZoneKlaID and its code from the
            // classification helper. The Email, Phone and Fax lists come from helpers called on
            // the single stored column; EF Core runs such calls on the client in the final
            // projection.
            List<CustomerShippingAddressDto> result = await GetCustomerShippingAddressQueryWithFilters(request, cancellationToken)
                                                            .Select(q => new CustomerShippingAddressDto
                                                            {
                                                                Id = q.ID,
                                                                CompanyId = q.FirmaID,
                                                                CustomerId = q.KunID,
                                                                AddressId = q.AdrID,
                                                                DefaultShippingAddress = q.Vorschlag,
                                                                Description = q.Adressen.Bezeichnung,
                                                                Description2 = q.Adressen.Zusatz,
                                                                Street = q.Adressen.Strasse,
                                                                StreetNumber = q.Adressen.Hausnummer,
                                                                PostalCode = q.Adressen.PLZ,
                                                                Town = q.Adressen.Ort,
                                                                Province = q.Adressen.Provinz,
                                                                Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                                                                Language = !String.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                                                                IsoVatNumber = new IsoVatnumber
                                                                {
                                                                    VatNumber = q.Adressen.MwStNr,
                                                                    Isocode = q.Adressen.IsoNr
                                                                },
                                                                TaxNumber = q.Adressen.SteuerNr,
                                                                Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                                                                EmailPEC = q.Adressen.EMailPEC,
                                                                Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                                                                Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                                                                Url = q.Adressen.Url,
                                                                Salutation = q.Adressen.AnredeAdresse,
                                                                LetterSalutation = q.Adressen.AnredeBrief,
                                                                Freighter = q.Fraechter != null ? new IdCode
                                                                {
                                                                    Id = q.Fraechter.ID,
                                                                    Code = q.Fraechter.Kode.Trim()
                                                                } : null,
                                                                Note = q.Bemerkung,
                                                                MapLat = q.Adressen.MapLat,
                                                                MapLong = q.Adressen.MapLong,
                                                                Inactive = q.Inaktiv,
                                                                LockedSince = q.Gesperrt,
                                                                Area = q.Klassifizierungen_ZoneKlaID != null ? new IdCode()
                                                                {
                                                                    Id = q.ZoneKlaID,
                                                                    Code = ClassificationHelper.GetClassificationEntireCode(q.Klassifizierungen_ZoneKlaID)
                                                                } : null,
                                                                OpeningHours = q.OeffnungsZeiten
                                                            })
                                                            .ToListAsync(cancellationToken);

            return result;
        }

        // ------------------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------------------
        // ---------------------------------Supplier shipping address queries------------------------------
        // ------------------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------------------

        public async Task<List<SupplierShippingAddressDto>> Handle(SupplierShippingAddressQuery request, CancellationToken cancellationToken)
        {
            // Read here only for the guard below; the builder fetches the company ID again on its
            // own.
            string? companyId = _currentUserResolverService.GetCompanyID();
            // Unlike the count and list handlers, the full supplier query requires a company and,
            // without an Id or Ids (the ID branch ignores SupplierId), a SupplierId.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            // Guard.Against.NullOrWhiteSpace throws before any query runs, so a missing company or
            // supplier ends the request with an exception rather than an empty list.
            if (string.IsNullOrWhiteSpace(request.Id) && (request.Ids == null || !request.Ids.Any()))
                Guard.Against.NullOrWhiteSpace(request.SupplierId, "request.SupplierId");

            // Same mapping as the customer projection minus Area and OpeningHours, so Area stays
            // null for supplier addresses.
            List<SupplierShippingAddressDto> result = await GetSupplierShippingAddressQueryWithFilters(request, cancellationToken)
                                                            .Select(q => new SupplierShippingAddressDto
                                                            {
                                                                Id = q.ID,
                                                                CompanyId = q.FirmaID,
                                                                SupplierId = q.LiefID,
                                                                AddressId = q.AdrID,
                                                                DefaultShippingAddress = q.Vorschlag,
                                                                Description = q.Adressen.Bezeichnung,
                                                                Description2 = q.Adressen.Zusatz,
                                                                Street = q.Adressen.Strasse,
                                                                StreetNumber = q.Adressen.Hausnummer,
                                                                PostalCode = q.Adressen.PLZ,
                                                                Town = q.Adressen.Ort,
                                                                Province = q.Adressen.Provinz,
                                                                Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                                                                Language = !String.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                                                                IsoVatNumber = new IsoVatnumber
                                                                {
                                                                    VatNumber = q.Adressen.MwStNr,
                                                                    Isocode = q.Adressen.IsoNr
                                                                },
                                                                TaxNumber = q.Adressen.SteuerNr,
                                                                Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                                                                EmailPEC = q.Adressen.EMailPEC,
                                                                Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                                                                Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                                                                Url = q.Adressen.Url,
                                                                Salutation = q.Adressen.AnredeAdresse,
                                                                LetterSalutation = q.Adressen.AnredeBrief,
                                                                Freighter = q.Fraechter != null ? new IdCode
                                                                {
                                                                    Id = q.Fraechter.ID,
                                                                    Code = q.Fraechter.Kode.Trim()
                                                                } : null,
                                                                Note = q.Bemerkung,
                                                                MapLat = q.Adressen.MapLat,
                                                                MapLong = q.Adressen.MapLong,
                                                                Inactive = q.Inaktiv,
                                                                LockedSince = q.Gesperrt,
                                                            })
                                                            .ToListAsync(cancellationToken);

            return result;
        }

        /// <summary>
        /// Unlike the full supplier request, the count has no guard, so without a SupplierId it
        /// counts every supplier shipping address of the company, with paging ignored.
        /// </summary>
        public async Task<long> Handle(SupplierShippingAddressCountQuery request, CancellationToken cancellationToken)
        {
            long res = await GetSupplierShippingAddressQueryWithFilters(request, cancellationToken).CountAsync(cancellationToken);
            return res;
        }

        /// <summary>
        /// Same short-list shape and re-sort by Code as the customer list; with no guard, a missing
        /// SupplierId lists the addresses of all suppliers.
        /// </summary>
        public async Task<List<IdCodeDescription>> Handle(SupplierShippingAddressListQuery request, CancellationToken cancellationToken)
        {
            List<IdCodeDescription> result = await GetSupplierShippingAddressQueryWithFilters(request, cancellationToken)
                                                            .Select(q => new IdCodeDescription
                                                            {
                                                                Id = q.ID,
                                                                Code = q.Suchbegriff,
                                                                Description = q.Adressen.Bezeichnung
                                                            })
                                                            .OrderBy(q => q.Code)
                                                            .ToListAsync(cancellationToken);
            return result;
        }
    }
}
