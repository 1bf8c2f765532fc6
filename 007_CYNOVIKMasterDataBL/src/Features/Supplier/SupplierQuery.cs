/*
 * Looks up suppliers of the current user's company and returns them as flat DTOs that combine
 * supplier columns with data from the linked address, bank, currency, payment method and Mod770
 * fields. The handler starts from rows kept by WhereOnlyActive for the company, adds one Where per
 * request filter that carries a value, and then projects the remaining rows in a single Select
 * before ToListAsync runs the query. Filters combine with AND, while the search text matches if
 * any of several address fields contains it. Email, phone and fax strings of the address are
 * converted into lists by helper methods inside the projection.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Filters;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.Supplier
{
    /// <summary>
    /// Address fields come from the linked address row; coded references such as country, currency,
    /// bank, payment method and birth country hold the trimmed code, or an empty string when the
    /// reference is missing; integer columns arrive cast to the enum types.
    /// </summary>
    public class SupplierDto
    {
        public string? SupplierId { get; set; }
        public string? AddressId { get; set; }
        public long Number { get; set; }
        public string? Description { get; set; }
        public string? Optional { get; set; }
        public string? Street { get; set; }
        public string? Streetnumber { get; set; }
        public string? PostalCode { get; set; }
        public string? Town { get; set; }
        public string? Province { get; set; }
        public string? Country { get; set; }
        public string? Salutation { get; set; }
        public string? Currency { get; set; }
        public string? Language { get; set; }
        public IsoVatnumber? IsoVatnumber { get; set; }
        public string? Taxnumber { get; set; }
        public List<Email>? Email { get; set; }
        public List<Phonenumber>? Phone { get; set; }
        public List<Faxnumber>? Fax { get; set; }
        public DateTime? Updatedate { get; set; }
        public Legalformtype Legalform { get; set; }
        public Origintype Origin { get; set; }
        public VatCalculationtype VatCalculation { get; set; }
        public string? Bankcode { get; set; }
        public string? Bankname { get; set; }
        public string? Iban { get; set; }
        public bool Mod770PhysicalPerson { get; set; }
        public bool Mod770NonResident { get; set; }
        public string? Mod770CountryOfBirth { get; set; }
        public string? Mod770Lastname { get; set; }
        public string? Mod770Name { get; set; }
        public Gendertype Mod770Gender { get; set; }
        public DateTime? Mod770Birthdate { get; set; }
        public string? Mod770Birthplace { get; set; }
        public string? Mod770ProvinceOfBirth { get; set; }
        public string? Mod770Street { get; set; }
        public string? Mod770PostalCode { get; set; }
        public string? Mod770Town { get; set; }
        public string? Mod770Province { get; set; }
        public string? Mod770CountryCode { get; set; }
        public string? Mod770CountryFiscalCode { get; set; }
        public Collaborationtype Mod770CollaborationType { get; set; }
        public Inputtaxtype Mod770InputtaxType { get; set; }
        public string? Mod770Reason { get; set; }
        public string? Mod770Code { get; set; }
        public CompulsoryContributiontype Mod770CompulsoryContributionType { get; set; }
        public string? EmailPEC { get; set; }
        public string? Url { get; set; }
        public string? Paymentmethod { get; set; }
        public string? Note { get; set; }
        public string? Abc { get; set; }
        public DateTime? Since { get; set; }
        public decimal? MinimalAmountOfPurchase { get; set; }
        public int? Deliverydays { get; set; }
        public int? Deliverybufferdays { get; set; }
        public DateTime? LockedSince { get; set; }
        public bool? Inactive { get; set; }
    }

    /// <summary>
    /// Every member is an optional filter: Id and Taxnumber apply when not blank, Searchtext when
    /// not empty, Number only when greater than zero, IsoVatnumber only when its VatNumber is set,
    /// and each date only when it has a value.
    /// </summary>
    public class SupplierQuery : IRequest<List<SupplierDto>>
    {
        public string? Id { get; set; }
        public long Number { get; set; }
        public IsoVatnumber? IsoVatnumber { get; set; }
        public string? Taxnumber { get; set; }
        public string? Searchtext { get; set; }
        public DateTime? FromUpdatedate { get; set; }
        public DateTime? ToUpdatedate { get; set; }
    }

    public class SupplierQueryHandler : IRequestHandler<SupplierQuery, List<SupplierDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public SupplierQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<SupplierDto>> Handle(SupplierQuery request, CancellationToken cancellationToken)
        {
            // The null-forgiving operator only silences the compiler; the guard throws for a null,
            // empty or whitespace company id before the query is composed.
            var companyId = _CurrentUserResolverService.GetCompanyID()!;
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            // Each later step narrows this query with another Where, so the filters combine with
            // AND and nothing reaches the database until ToListAsync.
            var supplieritems = _Context.Lieferanten
                .WhereOnlyActive()
                .Where(q => q.FirmaID == companyId);
           
            // The id is compared exactly, without the trimming and case folding used for the tax
            // and VAT numbers.
            if(!string.IsNullOrWhiteSpace(request.Id))
            {
                supplieritems = supplieritems
                    .Where(q => q.ID==request.Id);
            }
            // Number is a non-nullable long, so its default of zero means no number filter, and
            // negative values are ignored the same way.
            if (request.Number > 0)
            {
                supplieritems = supplieritems
                    .Where(q => q.Nummer == request.Number);
            }
            // Checked with IsNullOrEmpty, so whitespace-only text is still applied; a row matches
            // when any listed address field, or the country code when a country is linked,
            // contains the text, and the null check guards that nested code access.
            if (!string.IsNullOrEmpty(request.Searchtext))
            {
                // The request object is modified in place; with every field lowered as well, a
                // search for "BOLZ" matches a town stored as "Bolzano".
                request.Searchtext = request.Searchtext.ToLower();
                supplieritems = supplieritems
                    .Where(q => q.Adressen.Suchbegriff.ToLower().Contains(request.Searchtext)
                             || q.Adressen.Bezeichnung.ToLower().Contains(request.Searchtext)
                             || q.Adressen.Strasse.ToLower().Contains(request.Searchtext)
                             || q.Adressen.Hausnummer.ToLower().Contains(request.Searchtext)
                             || q.Adressen.Ort.ToLower().Contains(request.Searchtext)
                             || (q.Adressen.Landesbezeichnungen != null && q.Adressen.Landesbezeichnungen.Kode.ToLower().Contains(request.Searchtext))
                             || q.Adressen.PLZ.ToLower().Contains(request.Searchtext));
            }
            // Tax number matching ignores surrounding whitespace and letter case, so " it123 "
            // matches a stored "IT123".
            if (!string.IsNullOrWhiteSpace(request.Taxnumber))
            {
                supplieritems = supplieritems
                    .Where(q => q.Adressen.SteuerNr.Trim().ToUpper() == request.Taxnumber.Trim().ToUpper());
            }
            // VAT filtering needs a VAT number: an ISO code given without one is ignored entirely,
            // while a VAT number without an ISO code matches suppliers of any ISO prefix.
            if(request.IsoVatnumber!=null && !string.IsNullOrWhiteSpace(request.IsoVatnumber.VatNumber))
            {
                // When present, the ISO code is compared trimmed and upper-cased, so "it" matches
                // a stored "IT ".
                if (!string.IsNullOrWhiteSpace(request.IsoVatnumber.Isocode))
                {
                    supplieritems = supplieritems
                          .Where(q => q.Adressen.IsoNr.Trim().ToUpper() == request.IsoVatnumber.Isocode.Trim().ToUpper());
                }
                supplieritems = supplieritems
                    .Where(q => q.Adressen.MwStNr.Trim().ToUpper() == request.IsoVatnumber.VatNumber.Trim().ToUpper());
            }
            // A null date makes the lifted comparison false and skips this filter; the bound is
            // cut to midnight, so a from-value at 14:30 on some day keeps rows updated from 00:00
            // of that day onward.
            if (request.FromUpdatedate > DateTime.MinValue)
            {
                supplieritems = supplieritems
                    .Where(q => q.UpdateDate >= request.FromUpdatedate.GetValueOrDefault().Date);
            }

            // The upper bound is likewise cut to midnight of the given day and compared
            // inclusively against UpdateDate.
            if(request.ToUpdatedate > DateTime.MinValue)
            { 
                supplieritems = supplieritems
                    .Where(q => q.UpdateDate <= request.ToUpdatedate.GetValueOrDefault().Date);
            }

            // The projection is part of the query, so each null check on a referenced row chooses
            // between its trimmed code and an empty string; Language is the trimmed KorrSprID or
            // empty; IsoVatnumber is always a new object, even when both of its parts are null;
            // and the integer columns are cast straight to their enums, so an unmapped number
            // comes through as an unnamed enum value.
            var supplierDto = await supplieritems       
                .Select(lieferant => new SupplierDto
                {
                    SupplierId = lieferant.ID,
                    AddressId = lieferant.AdrID,
                    Number = lieferant.Nummer,
                    Description = lieferant.Adressen.Bezeichnung,
                    Optional = lieferant.Adressen.Zusatz,
                    Street = lieferant.Adressen.Strasse,
                    Streetnumber = lieferant.Adressen.Hausnummer,
                    PostalCode = lieferant.Adressen.PLZ,
                    Town = lieferant.Adressen.Ort,
                    Province = lieferant.Adressen.Provinz,
                    Country = lieferant.Adressen.Landesbezeichnungen != null ? lieferant.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                    Salutation = lieferant.Adressen.AnredeAdresse,
                    Currency = lieferant.Waehrungen != null ? lieferant.Waehrungen.Kode.Trim() : "",
                    Language = !string.IsNullOrWhiteSpace(lieferant.Adressen.KorrSprID) ? lieferant.Adressen.KorrSprID.Trim() : "",
                    IsoVatnumber = new IsoVatnumber
                    {
                        VatNumber = lieferant.Adressen.MwStNr,
                        Isocode = lieferant.Adressen.IsoNr
                    },
                    Taxnumber = lieferant.Adressen.SteuerNr,
                    Origin = (Origintype)lieferant.Herkunft,
                    Email = EmailHelper.ValueToEmailList(lieferant.Adressen.EMail),
                    Phone = PhonenumberHelper.ValueToPhonenumberList(lieferant.Adressen.Telefon),
                    Fax = FaxnumberHelper.ValueToFaxnumberList(lieferant.Adressen.Telefax),
                    EmailPEC = lieferant.Adressen.EMailPEC,
                    Url = lieferant.Adressen.Url,
                    Updatedate = lieferant.UpdateDate,
                    Legalform = (Legalformtype)lieferant.Rechtsform,
                    VatCalculation = (VatCalculationtype)lieferant.MwStBerechnung,
                    Bankcode = lieferant.Banken != null ? lieferant.Banken.Kode.Trim() : "",
                    Bankname = lieferant.Banken != null ? lieferant.Banken.Bezeichnung.Trim() : "",
                    Iban = lieferant.IBAN,
                    Mod770PhysicalPerson = lieferant.Lief770PhysPerson,
                    Mod770NonResident = lieferant.Lief770NichtAnsaessig,
                    Mod770Lastname = lieferant.Lief770Nachname,
                    Mod770Name = lieferant.Lief770Vorname,
                    Mod770Birthdate = lieferant.Lief770Geburtsdatum,
                    Mod770Gender = (Gendertype)lieferant.Lief770Geschlecht,
                    Mod770Birthplace = lieferant.Lief770Geburtsort,
                    Mod770ProvinceOfBirth = lieferant.Lief770Geburtsprovinz,
                    Mod770CountryOfBirth =  lieferant.Landesbezeichnungen_Lief770GeburtsLandID != null ? lieferant.Landesbezeichnungen_Lief770GeburtsLandID.Kode.Trim() : "",
                    Mod770Street = lieferant.Lief770Strasse,
                    Mod770PostalCode = lieferant.Lief770PLZ,
                    Mod770Town = lieferant.Lief770Ort,
                    Mod770Province = lieferant.Lief770Provinz,
                    Mod770CountryCode = lieferant.Lief770StaatKode,
                    Mod770CountryFiscalCode = lieferant.Lief770StaatSteuernr,
                    Mod770CollaborationType = (Collaborationtype)lieferant.Lief770ArtMitarbeit,
                    Mod770InputtaxType = (Inputtaxtype)lieferant.Lief770ArtVorsteuer,
                    Mod770Reason = lieferant.Lief770Grund,
                    Mod770Code = lieferant.Lief770Kodex,
                    Mod770CompulsoryContributionType = (CompulsoryContributiontype)lieferant.Lief770CAPPensionsKasse,
                    Abc = lieferant.ABC,
                    Deliverybufferdays = lieferant.LieferBuffer,
                    Deliverydays = lieferant.LieferZeit,
                    Inactive = lieferant.Inaktiv,
                    LockedSince = lieferant.Gesperrt,
                    MinimalAmountOfPurchase = lieferant.MinBestellWert,
                    Note = lieferant.Bemerkung,
                    Paymentmethod = lieferant.Zahlungsarten != null ? lieferant.Zahlungsarten.Kode.Trim() : "",
                    Since = lieferant.LieferantSeit
                })
                .ToListAsync();
            // When no supplier matches, the list is empty rather than null.
            return supplierDto;
        }
    }
}
