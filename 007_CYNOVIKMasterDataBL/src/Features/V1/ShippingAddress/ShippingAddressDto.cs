/*
 * Carries one shipping address out of the query handler: the base class holds the address,
 * contact, tax, freight and map data of the linked address record, and the two subclasses add the
 * customer or supplier that owns it.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.MasterData.BL.Features.V1.ShippingAddress
{
    public class ShippingAddressDto
    {
        public string? Id { get; set; }
        public string? CompanyId { get; set; }
        public bool DefaultShippingAddress { get; set; }
        public string? AddressId { get; set; }
        public string? Description { get; set; }
        public string? Description2 { get; set; }
        public string? Salutation { get; set; }
        public string? LetterSalutation { get; set; }
        public string? Street { get; set; }
        public string? StreetNumber { get; set; }
        public string? PostalCode { get; set; }
        public string? Town { get; set; }
        public string? Province { get; set; }
        /// <summary>
        /// Country and Language are filled with empty strings, not null, when the address has no
        /// country record or language.
        /// </summary>
        public string? Country { get; set; }
        /// <summary>
        /// Phone, Fax and Email are lists that helpers build from the single stored value of the
        /// linked address.
        /// </summary>
        public List<Phonenumber>? Phone { get; set; }
        public List<Faxnumber>? Fax { get; set; }
        public List<Email>? Email { get; set; }
        public string? EmailPEC { get; set; }
        public string? Url { get; set; }
        public string? Language { get; set; }
        public IsoVatnumber? IsoVatNumber { get; set; }
        public string? TaxNumber { get; set; }
        public IdCode? Freighter { get; set; }
        public string? Note { get; set; }
        public double MapLat { get; set; }
        public double MapLong { get; set; }
        /// <summary>
        /// Only the customer projection fills this, and only when a zone classification is linked.
        /// </summary>
        public IdCode? Area { get; set; }
        public bool Inactive { get; set; }
        public DateTime? LockedSince { get; set; }
    }

    public class CustomerShippingAddressDto : ShippingAddressDto
    {
        public string? CustomerId { get; set; }
        /// <summary>
        /// Set only by the customer projection; suppliers have no opening hours.
        /// </summary>
        public string? OpeningHours { get; set; }
    }

    public class SupplierShippingAddressDto : ShippingAddressDto
    {
        public string? SupplierId { get; set; }
    }
}
