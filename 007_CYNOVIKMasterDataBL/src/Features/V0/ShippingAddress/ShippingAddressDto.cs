/*
 * Flat read models for shipping addresses. A shared base holds the address, contact, tax, map
 * position and status fields, and the customer and supplier variants each add their owner's id.
 * ShippingAddresssQueryHandler fills them from joined address rows: Country and Language arrive
 * trimmed or as empty strings, and Area stays null when the row has no zone classification.
 */
using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.MasterData.BL.Features.V0.ShippingAddress
{
    public class ShippingAddressDto
    {
        public string Id { get; set; }
        public string CompanyId { get; set; }
        public bool DefaultShippingAddress { get; set; }
        public string AddressId { get; set; }
        public string Description { get; set; }
        public string Optional { get; set; }
        public string Salutation { get; set; }
        public string LetterSalutation { get; set; }
        public string Street { get; set; }
        public string Streetnumber { get; set; }
        public string PostalCode { get; set; }
        public string Town { get; set; }
        public string Province { get; set; }
        public string Country { get; set; }
        public List<Phonenumber> Phone { get; set; }
        public List<Faxnumber> Fax { get; set; }
        public List<Email> Email { get; set; }
        public string EmailPEC { get; set; }
        public string Url { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// The handler always creates this object, even when both the VAT number and the ISO code
        /// are null.
        /// </summary>
        public IsoVatnumber IsoVatnumber { get; set; }
        public string Taxnumber { get; set; }
        public string FreighterId { get; set; }
        public string Note { get; set; }
        public double MapLat { get; set; }
        public double MapLong { get; set; }
        /// <summary>
        /// The zone classification's full code from ClassificationHelper, or null when the row has
        /// no zone classification.
        /// </summary>
        public string Area { get; set; }
        public bool Inactive { get; set; }
        public DateTime? LockedSince { get; set; }
    }

    public class CustomerShippingAddressDto : ShippingAddressDto
    {
        public string CustomerId { get; set; }
        /// <summary>
        /// Only the customer query fills this; suppliers have no matching field.
        /// </summary>
        public string OpeningHours { get; set; }

    }

    public class SupplierShippingAddressDto : ShippingAddressDto
    {
        public string SupplierId { get; set; }
    }
}
