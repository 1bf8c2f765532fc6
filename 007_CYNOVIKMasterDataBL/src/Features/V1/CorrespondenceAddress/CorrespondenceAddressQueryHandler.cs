/*
 * Answers three MediatR requests about the correspondence addresses of the caller's company: full
 * records, id/code/description pairs and a count. All three start from one private method. It
 * limits the rows to the company given by ICurrentUserResolverService, adds the optional filters
 * and sorts by description, then number, so every request type sees the same rows in the same
 * order. The full-record request then fetches additional fields and classifications for the
 * returned ids, group by group, through the mediator and ClassificationHelper. It gives each
 * record only the entries whose FkId matches its id.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.Classification;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.CorrespondenceAddress;

/// <summary>
/// Reads the correspondence addresses of the current user's company: full records, short
/// id/code/description lists or a count, all over the same filters.
/// </summary>
public class CorrespondenceAddressQueryHandler : IRequestHandler<CorrespondenceAddressQuery, List<CorrespondenceAddressDto>>,
                                                 IRequestHandler<CorrespondenceAddressListQuery, List<IdCodeDescription>>,
                                                 IRequestHandler<CorrespondenceAddressCountQuery, long>
{
    private readonly IMediator _mediator;
    /// <summary>
    /// Read-only context: every query in this class goes through it, and it is also handed to
    /// ClassificationHelper for the classification reads.
    /// </summary>
    private readonly MasterDataContextReadOnly _context;
    /// <summary>
    /// Used only as an argument to ClassificationHelper.ReadList.
    /// </summary>
    private readonly ViewContext _viewContext;
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public CorrespondenceAddressQueryHandler(IMediator mediator, MasterDataContextReadOnly context, ViewContext viewContext, ICurrentUserResolverService currentUserResolverService)
    {
        _mediator = mediator;
        _context = context;
        _viewContext = viewContext;
        _currentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Builds the shared query without running it; callers add the projection, list or count. Every
    /// filter is added with Where, so filters combine with AND: a request with both Id and Ids
    /// returns the Id row only if it is also in Ids. A missing company id throws from the guard
    /// before any query is built.
    /// </summary>
    private IQueryable<KorrespondenzAdressenDb> GetCorrespondenceAddressQueryWithFilters(CorrespondenceAddressBaseQuery request)
    {
        var companyId = _currentUserResolverService.GetCompanyID();

        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        var query = _context.KorrespondenzAdressen.Where(q => q.FirmaID == companyId);

        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            query = query.Where(q => q.ID == request.Id);
        }

        // A null Ids list makes the comparison null, which counts as false, so a null list and an
        // empty list both mean no id filter.
        if (request.Ids?.Count > 0)
        {
            query = query.Where(q => request.Ids.Contains(q.ID));
        }

        if (!string.IsNullOrWhiteSpace(request.Email))
        {
            query = query.Where(q => q.Adressen.EMail.Contains(request.Email));
        }

        // A row matches when its number equals the parsed text or when search term, description,
        // street, house number, town or postal code contains the text. Both sides are lowered, so
        // case does not matter. TryParse leaves number at 0 when the text is not a number.
        if (!string.IsNullOrWhiteSpace(request.SearchText))
        {
            var searchText = request.SearchText.ToLower();
            long.TryParse(searchText, out long number);
            query = query.Where(q => q.Nummer == number
                || q.Adressen.Suchbegriff.ToLower().Contains(searchText)
                || q.Adressen.Bezeichnung.ToLower().Contains(searchText)
                || q.Adressen.Strasse.ToLower().Contains(searchText)
                || q.Adressen.Hausnummer.ToLower().Contains(searchText)
                || q.Adressen.Ort.ToLower().Contains(searchText)
                || q.Adressen.PLZ.ToLower().Contains(searchText));
        }

        // A null date and DateTime.MinValue both mean no lower bound; a given bound is inclusive.
        if (request.CreateDateFrom != null && request.CreateDateFrom.Value > DateTime.MinValue)
        {
            query = query.Where(q => q.CreateDate >= request.CreateDateFrom.Value);
        }

        if (request.UpdateDateFrom != null && request.UpdateDateFrom.Value > DateTime.MinValue)
        {
            query = query.Where(q => q.UpdateDate >= request.UpdateDateFrom.Value);
        }

        // This ordering applies to all three requests and gives the list and full queries a fixed
        // order: description first, with the number as tie-breaker.
        return query
            .OrderBy(q => q.Adressen.Bezeichnung)
            .ThenBy(q => q.Nummer);
    }

    public async Task<long> Handle(CorrespondenceAddressCountQuery request, CancellationToken cancellationToken)
    {
        // Counts with LongCountAsync over the shared filters; the ordering added by the shared
        // query does not change the count.
        return await GetCorrespondenceAddressQueryWithFilters(request).LongCountAsync(cancellationToken);
    }

    public async Task<List<IdCodeDescription>> Handle(CorrespondenceAddressListQuery request, CancellationToken cancellationToken)
    {
        // Code is the number as text, and Description comes from
        // CommonHelper.CombineStringsIfNotSame over the search term and the description.
        return await GetCorrespondenceAddressQueryWithFilters(request)
            .Select(q => new IdCodeDescription
            {
                Id = q.ID,
                Code = q.Nummer.ToString(),
                Description = CommonHelper.CombineStringsIfNotSame(q.Adressen.Suchbegriff, q.Adressen.Bezeichnung)
            })
            .ToListAsync(cancellationToken);
    }

    public async Task<List<CorrespondenceAddressDto>> Handle(CorrespondenceAddressQuery request, CancellationToken cancellationToken)
    {
        // Company id and language feed the classification read below; the filter method reads the
        // company id again and guards it itself.
        var companyId = _currentUserResolverService.GetCompanyID();
        var language = _currentUserResolverService.GetUserLanguage();

        // Related codes are trimmed and fall back when the related row is missing: no country row
        // gives Country "", and no agent gives Agent null. Phone, fax and email columns become
        // lists through their helpers, and the enum values are casts of the stored numbers.
        var results = await GetCorrespondenceAddressQueryWithFilters(request)
            .Select(q => new CorrespondenceAddressDto
            {
                Id = q.ID,
                CompanyId = q.FirmaID,
                Number = q.Nummer,
                AddressId = q.AdrID,
                Description = q.Adressen.Bezeichnung,
                Description2 = q.Adressen.Zusatz,
                Salutation = q.Adressen.AnredeAdresse,
                LetterSalutation = q.Adressen.AnredeBrief,
                Street = q.Adressen.Strasse,
                StreetNumber = q.Adressen.Hausnummer,
                PostalCode = q.Adressen.PLZ,
                Town = q.Adressen.Ort,
                Province = q.Adressen.Provinz,
                Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                District = q.Adressen.Bezirk,
                Building = q.Adressen.Gebaeude,
                ProvinceInternational = q.Adressen.ProvinzInternational,
                Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                EmailPEC = q.Adressen.EMailPEC,
                Url = q.Adressen.Url,
                Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                IsoVatNumber = new IsoVatnumber
                {
                    VatNumber = q.Adressen.MwStNr,
                    Isocode = q.Adressen.IsoNr
                },
                TaxNumber = q.Adressen.SteuerNr,
                Currency = q.Waehrungen != null ? q.Waehrungen.Kode.Trim() : "",
                Agent = q.Vertreter != null ? new IdCodeDescription
                {
                    Id = q.VertrID,
                    Code = q.Vertreter.Kode.Trim(),
                    Description = q.Vertreter.Adressen.Bezeichnung
                } : null,
                PaymentMethod = q.Zahlungsarten != null ? new IdCode
                {
                    Id = q.ZartID,
                    Code = q.Zahlungsarten.Kode.Trim()
                } : null,
                LegalForm = (Legalformtype?)q.Rechtsform,
                Origin = (Origintype?)q.Herkunft,
                VatCalculation = (VatCalculationtype?)q.MwStBerechnung,
                TaxGroup = q.Steuergruppen != null ? new IdCode
                {
                    Id = q.StGrpID,
                    Code = q.Steuergruppen.Kode.Trim()
                } : null,
                Note = q.Bemerkung,
                Since = q.Seit,
                Inactive = q.Inaktiv,
                LockedSince = q.Gesperrt,
                CreateDate = q.CreateDate,
                UpdateDate = q.UpdateDate
            })
            .ToListAsync(cancellationToken);

        // With no results no extra request is sent, and the empty list is returned as it is.
        if (results.Count > 0)
        {
            var ids = results.Select(q => q.Id).ToList();

            var additionalFields = new List<AdditionalFieldDto>();
            var classifications = new List<ClassificationDto>();
            // CommonHelper.SplitStringList(ids, 500) supplies the id groups. Each group costs one
            // AdditionalFieldQuery through the mediator and one ClassificationHelper.ReadList
            // call; a null result from ReadList is replaced by an empty list.
            foreach (var item in CommonHelper.SplitStringList(ids, 500))
            {
                additionalFields.AddRange(await _mediator.Send(new AdditionalFieldQuery
                {
                    FkIds = item,
                    Type = AdditionalfieldType.CorrespondenceAddress
                }, cancellationToken));

                classifications.AddRange(await ClassificationHelper.ReadList(_context, _viewContext, companyId, ClassificationFkType.CorrespondenceAddress, null, item, language) ?? new());
            }

            // Each record is matched by FkId against the whole collected lists, so a record
            // without entries gets empty lists rather than null.
            foreach (var result in results)
            {
                result.Additionalfields = additionalFields.Where(q => q.FkId == result.Id).ToList();
                result.Classifications = classifications.Where(q => q.FkId == result.Id).ToList();
            }
        }

        return results;
    }
}
