/*
 * Answers three kinds of supplier request (full details, count, and id/code/description list) from
 * a supplier view, scoped to the current user's company. All three handlers build their query
 * through GetSupplierQueryWithFilters, which turns the request's optional criteria into SQL
 * filters, sorting and paging. The detail handler then resolves country, currency, bank and
 * payment-method ids to trimmed codes from the read-only master data context. The filter builder
 * writes to the request it is given: a single Id replaces Ids, and SearchText is lower-cased.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V1.Supplier;

public class SupplierQueryHandler : IRequestHandler<SupplierQuery, List<SupplierDto>>,
                                      IRequestHandler<SupplierCountQuery, long>, IRequestHandler<SupplierListQuery, List<IdCodeDescription>>
{
    /// <summary>
    /// Read-only master data context, used only after the main query to look up codes for
    /// referenced ids.
    /// </summary>
    private readonly MasterDataContextReadOnly _context;
    /// <summary>
    /// Source of the supplier view rows that every handler queries through
    /// GetSupplierQueryWithFilters.
    /// </summary>
    private readonly ViewContext _viewContext;

    private readonly ICurrentUserResolverService _currentUserResolverService;

    public SupplierQueryHandler(MasterDataContextReadOnly context, ViewContext viewContext, ICurrentUserResolverService currentUserResolverService)
    {
        _context = context;
        _viewContext = viewContext;
        _currentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Count and detail handlers share one filter builder, so they count and return the same rows.
    /// Skip and Take are left out for the count, so it covers the whole filtered set rather than
    /// one page.
    /// </summary>
    public async Task<long> Handle(SupplierCountQuery request, CancellationToken cancellationToken)
    {
        return await GetSupplierQueryWithFilters(request).CountAsync(cancellationToken);
    }

    public async Task<List<SupplierDto>> Handle(SupplierQuery request, CancellationToken cancellationToken)
    {
        // Company id is read again here to limit the country lookup below; the filter builder
        // reads and checks it on its own.
        var companyId = _currentUserResolverService.GetCompanyID();

        // Country, Currency, Bank and PaymentMethod hold raw ids at this point and are swapped for
        // codes in the loop further down.
        var results = await GetSupplierQueryWithFilters(request)
            .Select(q => new SupplierDto
            {
                SupplierId = q.Liefid,
                AddressId = q.Adrid,
                Number = q.Liefnummer,
                Description = q.Adrbezeichnung,
                Description2 = q.Adrzusatz,
                Street = q.Adrstrasse,
                StreetNumber = q.Adrhausnummer,
                PostalCode = q.Adrplz,
                Town = q.Adrort,
                Province = q.Adrprovinz,
                Country = q.Landid,
                Salutation = q.Adranredeadresse,
                Currency = q.Waehrid,
                Language = !string.IsNullOrWhiteSpace(q.Adrkorrsprid) ? q.Adrkorrsprid.Trim() : "",
                IsoVatNumber = new IsoVatnumber
                {
                    VatNumber = q.Adrmwstnr,
                    Isocode = q.Adrisonr
                },
                TaxNumber = q.Adrsteuernr,
                Origin = (Common.Enums.Origintype)q.Liefherkunft,
                Email = EmailHelper.ValueToEmailList(q.Adremail),
                Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adrtelefon),
                Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adrtelefax),
                EmailPEC = q.Adremailpec,
                Url = q.Adrurl,
                LegalForm = (Common.Enums.Legalformtype)q.Liefrechtsform,
                VatCalculation = (Common.Enums.VatCalculationtype)q.Liefmwstberechnung,
                Bank = !string.IsNullOrWhiteSpace(q.Bankid) ? new IdCodeDescription { Id = q.Bankid } : null,
                Iban = q.Liefiban,
                Mod770PhysicalPerson = q.Lief770physperson,
                Mod770NonResident = q.Lief770nichtansaessig,
                Mod770Lastname = q.Lief770nachname,
                Mod770Name = q.Lief770vorname,
                Mod770Birthdate = q.Lief770geburtsdatum,
                Mod770Gender = (Common.Enums.Gendertype)q.Lief770geschlecht,
                Mod770Birthplace = q.Lief770geburtsort,
                Mod770ProvinceOfBirth = q.Lief770geburtsprovinz,
                Mod770CountryOfBirth = q.Lief770geburtslandid,
                Mod770Street = q.Lief770strasse,
                Mod770PostalCode = q.Lief770plz,
                Mod770Town = q.Lief770ort,
                Mod770Province = q.Lief770provinz,
                Mod770Country = q.Lief770staatkode,
                Mod770CountryFiscalCode = q.Lief770staatsteuernr,
                Mod770CollaborationType = (Common.Enums.Collaborationtype)q.Lief770artmitarbeit,
                Mod770InputTaxType = (Common.Enums.Inputtaxtype)q.Lief770artvorsteuer,
                Mod770Reason = q.Lief770grund,
                Mod770Code = q.Lief770kodex,
                Mod770CompulsoryContributionType = (Common.Enums.CompulsoryContributiontype)q.Lief770cappensionskasse,
                Abc = q.Liefabc,
                DeliveryBufferDays = q.Lieflieferbuffer,
                DeliveryDays = q.Lieflieferzeit,
                Inactive = q.Liefinaktiv,
                UpdateDate = q.Modifydate,
                CreateDate = q.Createdate,
                LockedSince = q.Liefgesperrt,
                MinimalAmountOfPurchase = q.Liefminbestellwert,
                Note = q.Liefbemerkung,
                PaymentMethod = !string.IsNullOrEmpty(q.Zartid) ? new IdCode { Id = q.Zartid } : null,
                Since = q.Lieflieferantseit
            })
            .ToListAsync(cancellationToken);

        // All countries of the company are loaded in a single query, not only those the results
        // refer to.
        var countries = await _context.Landesbezeichnungen
           .Where(q => q.FirmaID == companyId)
           .Select(q => new { q.ID, Kode = q.Kode.Trim() })
           .ToDictionaryAsync(d => d.ID, d => d.Kode, cancellationToken);

        // Only the distinct non-blank currency ids of this page are looked up, so the query stays
        // small.
        var ids = results.Where(x => !string.IsNullOrWhiteSpace(x.Currency)).Select(y => y.Currency).Distinct().ToList();
        var currencies = await _context.Waehrungen
           .Where(q => ids.Contains(q.ID))
           .Select(q => new { q.ID, Kode = q.Kode.Trim() })
           .ToDictionaryAsync(d => d.ID, d => d.Kode, cancellationToken);

        // The ids variable is reused for payment methods and then for banks; each lookup reads
        // only the list built just before it.
        ids = results.Where(x => x.PaymentMethod != null).Select(y => y.PaymentMethod.Id).Distinct().ToList();
        var paymentMethods = await _context.Zahlungsarten
           .Where(q => ids.Contains(q.ID))
           .Select(q => new IdCode { Id = q.ID, Code = q.Kode.Trim() })
           .ToDictionaryAsync(d => d.Id, d => d, cancellationToken);

        ids = results.Where(x => x.Bank != null).Select(y => y.Bank.Id).Distinct().ToList();
        var banks = await _context.Banken
           .Where(q => ids.Contains(q.ID))
           .Select(q => new IdCodeDescription { Id = q.ID, Code = q.Kode.Trim() })
           .ToDictionaryAsync(d => d.Id, d => d, cancellationToken);

        // Each non-blank id must exist in its dictionary, because the indexer throws
        // KeyNotFoundException for a missing key. Country and currency keys are not trimmed before
        // the lookup, so they must match the stored ids exactly.
        foreach (var result in results)
        {
            // Blank ids become null rather than an empty string.
            result.Country = !string.IsNullOrWhiteSpace(result.Country) ? countries[result.Country] : null;
            result.Currency = !string.IsNullOrWhiteSpace(result.Currency) ? currencies[result.Currency] : null;
            result.Mod770Country = !string.IsNullOrWhiteSpace(result.Mod770Country) ? result.Mod770Country.Trim() : null;
            result.Bank = result.Bank != null ? banks[result.Bank.Id] : null;
            result.PaymentMethod = result.PaymentMethod != null ? paymentMethods[result.PaymentMethod.Id] : null;
        }

        return results;
    }

    /// <summary>
    /// Filters are combined with AND. A criterion that is null, blank or not positive adds no
    /// filter.
    /// </summary>
    private IQueryable<ViewLieferantenDb> GetSupplierQueryWithFilters(SupplierBaseQuery request)
    {
        var companyId = _currentUserResolverService.GetCompanyID();

        // Throws before any SQL is built when no company id is available, so no query runs without
        // the company filter.
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        // {0} is a FromSqlRaw placeholder, and companyId is passed to it as a parameter.
        var sql = "Select * from ViewLieferanten where ViewLieferanten.firmaid = {0}";

        if (!string.IsNullOrWhiteSpace(request.AdditionalWhere))
        {
            // Braces in the extra clause are doubled so FromSqlRaw does not read them as
            // placeholders, for example {x} becomes {{x}}.
            sql += $" and ({request.AdditionalWhere.Replace("{", "{{").Replace("}", "}}")})";
        }

        IQueryable<ViewLieferantenDb> result = _viewContext.ViewLieferanten
            .FromSqlRaw(sql, companyId);

        // A single Id takes priority and overwrites any Ids list already on the request.
        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            request.Ids = [request.Id];
        }

        if (request.Ids != null && request.Ids.Any())
        {
            result = result.Where(q => request.Ids.Contains(q.Liefid));
        }

        // Number 0 or below counts as not set.
        if (request.Number != null && request.Number > 0)
        {
            result = result.Where(q => q.Liefnummer == request.Number.GetValueOrDefault());
        }

        // Active true keeps suppliers whose Liefinaktiv flag is false; Active false keeps only
        // inactive ones.
        if (request.Active != null)
        {
            if ((bool)request.Active)
                result = result.Where(q => q.Liefinaktiv == false);
            else
                result = result.Where(q => q.Liefinaktiv == true);
        }

        // SearchText is lower-cased on the request itself, and each searched column is lower-cased
        // too, so matching ignores case. A row matches if any of the six address columns contains
        // the text.
        if (!string.IsNullOrEmpty(request.SearchText))
        {
            request.SearchText = request.SearchText.ToLower();
            result = result.Where(q =>
                q.Adrsuchbegriff.ToLower().Contains(request.SearchText)
                || q.Adrbezeichnung.ToLower().Contains(request.SearchText)
                || q.Adrstrasse.ToLower().Contains(request.SearchText)
                || q.Adrhausnummer.ToLower().Contains(request.SearchText)
                || q.Adrort.ToLower().Contains(request.SearchText)
                || q.Adrplz.ToLower().Contains(request.SearchText)
            );
        }

        // Both sides are trimmed and upper-cased, so " it123 " matches "IT123".
        if (!string.IsNullOrWhiteSpace(request.TaxNumber))
        {
            result = result.Where(q => q.Adrsteuernr.Trim().ToUpper() == request.TaxNumber.Trim().ToUpper());
        }

        // The ISO code filter applies only together with a VAT number; an ISO code given alone is
        // ignored.
        if (request.IsoVatNumber != null && !string.IsNullOrWhiteSpace(request.IsoVatNumber.VatNumber))
        {
            if (!string.IsNullOrWhiteSpace(request.IsoVatNumber.Isocode))
            {
                result = result.Where(q => q.Adrisonr.Trim().ToUpper() == request.IsoVatNumber.Isocode.Trim().ToUpper());
            }
            result = result.Where(q => q.Adrmwstnr.Trim().ToUpper() == request.IsoVatNumber.VatNumber.Trim().ToUpper());
        }

        // The From bound is cut to midnight of its day, so the whole start day is included.
        if (request.UpdateDateFrom != null && request.UpdateDateFrom > DateTime.MinValue)
        {
            result = result.Where(q => q.Modifydate >= request.UpdateDateFrom.GetValueOrDefault().Date);
        }

        if (request.UpdateDateTo != null && request.UpdateDateTo > DateTime.MinValue)
        {
            // The To date becomes midnight of the next day, used as an exclusive bound. A To value
            // of 14:00 on some day therefore still keeps rows modified at 23:59 that day.
            var updateDateToExclusive = request.UpdateDateTo.GetValueOrDefault().Date.AddDays(1);
            result = result.Where(q => q.Modifydate < updateDateToExclusive);
        }

        if (request.CreateDateFrom != null && request.CreateDateFrom > DateTime.MinValue)
        {
            result = result.Where(q => q.Createdate >= request.CreateDateFrom.GetValueOrDefault().Date);
        }

        if (request.CreateDateTo != null && request.CreateDateTo > DateTime.MinValue)
        {
            // Same whole-day rule as for the update date range.
            var createDateToExclusive = request.CreateDateTo.GetValueOrDefault().Date.AddDays(1);
            result = result.Where(q => q.Createdate < createDateToExclusive);
        }

        // Paging needs a fixed order. Description comes first, and the supplier number breaks ties
        // between equal descriptions.
        result = result
            .OrderBy(q => q.Adrbezeichnung)
            .ThenBy(q => q.Liefnummer);

        // Count queries skip paging so the total does not depend on the page requested.
        if (request.Skip > 0 && request is not SupplierCountQuery)
        {
            result = result.Skip(request.Skip);
        }

        if (request.Take > 0 && request is not SupplierCountQuery)
        {
            result = result.Take(request.Take);
        }

        return result;
    }

    /// <summary>
    /// The page is chosen by the filter builder's description/number order and then sorted by Code.
    /// Code is the number as a string, so "10" sorts before "9". Description comes from
    /// CommonHelper.CombineStringsIfNotSame applied to the search term and the address name.
    /// </summary>
    public async Task<List<IdCodeDescription>> Handle(SupplierListQuery request, CancellationToken cancellationToken)
    {
        return await GetSupplierQueryWithFilters(request)
            .Select(q => new IdCodeDescription
            {
                Id = q.Liefid,
                Code = q.Liefnummer.ToString(),
                Description = CommonHelper.CombineStringsIfNotSame(q.Adrsuchbegriff, q.Adrbezeichnung)
            })
            .OrderBy(q => q.Code)
            .ToListAsync(cancellationToken);
    }
}
