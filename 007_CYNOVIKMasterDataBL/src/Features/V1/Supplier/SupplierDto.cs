/*
 * Carries one supplier's data as plain settable properties, with no logic of its own. The fields
 * cover identity and number, address, contact lists, tax and bank details, a separate group of
 * Mod770-prefixed personal and address fields, purchasing and delivery settings, and status and
 * timestamps. It is the element type that SupplierQuery in SupplierQuery.cs returns.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.MasterData.BL.Features.V1.Supplier;
public class SupplierDto
{
    public string? SupplierId { get; set; }
    
    public string? AddressId { get; set; }
    
    /// <summary>
    /// Non-nullable, so an unset number reads as 0 rather than null.
    /// </summary>
    public long Number { get; set; }
    
    public string? Description { get; set; }
    public string? Description2 { get; set; }
    public string? Street { get; set; }
    public string? StreetNumber { get; set; }
    public string? PostalCode { get; set; }
    public string? Town { get; set; }
    public string? Province { get; set; }
    public string? Country { get; set; }
    public string? Salutation { get; set; }
    public string? Currency { get; set; }
    public string? Language { get; set; }
    /// <summary>
    /// Because this property is required, every object initializer must assign it. The new()
    /// initializer only gives it a value until that assignment runs.
    /// </summary>
    public required IsoVatnumber IsoVatNumber { get; set; } = new();
    public string? TaxNumber { get; set; }
    public List<Email>? Email { get; set; }
    public List<Phonenumber>? Phone { get; set; }
    public List<Faxnumber>? Fax { get; set; }
    public Legalformtype? LegalForm { get; set; }
    public Origintype? Origin { get; set; }

    public VatCalculationtype? VatCalculation { get; set; }
    public IdCodeDescription? Bank { get; set; }
    public string? Iban { get; set; }
    /// <summary>
    /// These two flags are plain bools that default to false, unlike the nullable fields around
    /// them, so an unset value cannot be told apart from an explicit false.
    /// </summary>
    public bool Mod770PhysicalPerson { get; set; }
    public bool Mod770NonResident { get; set; }
    public string? Mod770CountryOfBirth { get; set; }
    public string? Mod770Lastname { get; set; }
    public string? Mod770Name { get; set; }
    public Gendertype? Mod770Gender { get; set; }
    public DateTime? Mod770Birthdate { get; set; }
    public string? Mod770Birthplace { get; set; }
    public string? Mod770ProvinceOfBirth { get; set; }
    public string? Mod770Street { get; set; }
    public string? Mod770PostalCode { get; set; }
    public string? Mod770Town { get; set; }
    public string? Mod770Province { get; set; }
    public string? Mod770Country { get; set; }
    public string? Mod770CountryFiscalCode { get; set; }
    public Collaborationtype? Mod770CollaborationType { get; set; }
    public Inputtaxtype? Mod770InputTaxType { get; set; }
    public string? Mod770Reason { get; set; }
    public string? Mod770Code { get; set; }
    public CompulsoryContributiontype? Mod770CompulsoryContributionType { get; set; }
    public string? EmailPEC { get; set; }
    public string? Url { get; set; }
    public IdCode? PaymentMethod { get; set; }
    public string? Note { get; set; }
    public string? Abc { get; set; }
    public DateTime? Since { get; set; }
    public decimal? MinimalAmountOfPurchase { get; set; }

    public int? DeliveryDays { get; set; }
    public int? DeliveryBufferDays { get; set; }
    
    public DateTime? LockedSince { get; set; }    

    /// <summary>
    /// Nullable, so a record can carry no inactive state at all, which is distinct from false.
    /// </summary>
    public bool? Inactive { get; set; }

    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
}
