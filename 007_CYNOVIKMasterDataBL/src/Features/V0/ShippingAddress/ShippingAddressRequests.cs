using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CYNOVIK.MasterData.BL.Features.V0.ShippingAddress
{
    /// <summary>
    /// Creates a shipping address for the customer given by CustomerId; the address fields come
    /// from the base command.
    /// </summary>
    public class CustomerShippingAddressPostCommand : ShippingAddressPostCommand
    {
        /// <summary>
        /// Column reference as noted: stcustomer.
        /// </summary>
        public string CustomerId { get; set; } //stcustomer
    }

    /// <summary>
    /// Creates a shipping address for the supplier given by SupplierId; the address fields come
    /// from the base command.
    /// </summary>
    public class SupplierShippingAddressPostCommand : ShippingAddressPostCommand
    {
        /// <summary>
        /// Column reference as noted: stlieferant.
        /// </summary>
        public string SupplierId { get; set; } //stlieferant
    }
    /// <summary>
    /// Shared field set for creating, replacing and patching shipping addresses. The trailing
    /// comments name the tstadressen columns each field maps to. The handler answers with a string,
    /// as declared by IRequest&lt;string&gt;.
    /// </summary>
    public class ShippingAddressPostCommand : IRequest<string>
    {
        /// <summary>
        /// Gets or sets whether this is the default shipping address.
        /// </summary>
        public bool? DefaultShippingAddress { get; set; }  //tstadressen.stlieferadrtype
        /// <summary>
        /// Gets or sets the search text of the shipping address.
        /// </summary>
        public string Searchtext { get; set; } = null!; //tstadressen.stiadrsuchtxt
        /// <summary>
        /// Gets or sets the description of the shipping address.
        /// </summary>
        public string? Description { get; set; } = null!; //tstadressen.stiadrbezeichnung
        /// <summary>
        /// Gets or sets the additional description of the shipping address.
        /// </summary>
        public string? Optional { get; set; } //tstadressen.stiadrzusatz

        /// <summary>
        /// Gets or sets the salutation.
        /// </summary>
        public string? Salutation { get; set; } //tstadressen.stiadranrede

        #region location data
        /// <summary>
        /// Gets or sets the letter salutation.
        /// </summary>
        public string? LetterSalutation { get; set; } //tstadressen.stiadrbriefanrede
        
        /// <summary>
        /// Gets or sets the street of the shipping address.
        /// </summary>
        public string? Street { get; set; } //tstadressen.stiadrstrasse

        /// <summary>
        /// Gets or sets the street number of the shipping address.
        /// </summary>
        public string? Streetnumber { get; set; } // tstadressen.stiadrhausnummer



        /// <summary>
        /// Gets or sets the postal code of the shipping address.
        /// </summary>
        public string? PostalCode { get; set; }    //tstadressen.stiadrplzid


        /// <summary>
        /// Gets or sets the town of the shipping address.
        /// </summary>
        public string? Town { get; set; }        //tstadressen.stiadrortid

        /// <summary>
        /// Gets or sets the province of the shipping address.
        /// </summary>
        public string? Province { get; set; }   //tstadressen.stiadrprovinz

        /// <summary>
        /// Gets or sets the country of the shipping address.
        /// </summary>
        public string? Country { get; set; }

        #endregion

        #region communication data
        /// <summary>
        /// Gets or sets the phone numbers of the shipping address.
        /// </summary>
        public List<Phonenumber>? Phone { get; set; }


        /// <summary>
        /// Gets or sets the fax numbers of the shipping address.
        /// </summary>
        public List<Faxnumber>? Fax { get; set; }


        /// <summary>
        /// Gets or sets the emails of the shipping address.
        /// </summary>
        public List<Email> Email { get; set; }

        /// <summary>
        /// Gets or sets the PEC email of the shipping address.
        /// </summary>
        public string EmailPEC { get; set; } //(stiadrpecemail)

        /// <summary>
        /// Gets or sets the url of the shipping address.
        /// </summary>
        public string Url { get; set; }


        /// <summary>
        /// Gets or sets the language of the shipping address.
        /// </summary>
        public string? Language { get; set; }  //tstsprachen.stsprachenid    

        #endregion
        /// <summary>
        /// Gets or sets the ISO country and VAT number of the shipping address.
        /// </summary>
        public IsoVatnumber? IsoVatnumber { get; set; }



        /// <summary>
        /// Gets or sets the tax number of the shipping address.
        /// </summary>
        public string? Taxnumber { get; set; }

        /// <summary>
        /// Gets or sets the note of the shipping address.
        /// </summary>
        public string? Note { get; set; }

        /// <summary>
        /// Gets or sets the map latitude of the shipping address.
        /// </summary>
        public double MapLat { get; set; }

        /// <summary>
        /// Gets or sets the map longitude of the shipping address.
        /// </summary>
        public double MapLong { get; set; }

        /// <summary>
        /// Gets or sets the tax group ID of the shipping address.
        /// </summary>
        public string? TaxGroupId { get; set; }

        /// <summary>
        /// Gets or sets the tax group name of the shipping address.
        /// </summary>
        public string? TaxGroup { get; set; }
        /// <summary>
        /// Gets or sets whether the shipping address is inactive.
        /// </summary>
        public bool? Inactive { get; set; }

        /// <summary>
        /// Gets or sets the locked since date and time of the shipping address.
        /// </summary>
        public DateTime? LockedSince { get; set; }

        /// <summary>
        /// Gets or sets the opening hours of the shipping address.
        /// </summary>
        public string? OpeningHours { get; set; }
    }

    /// <summary>
    /// Replaces a customer shipping address. Id names the address, even though the comment below
    /// calls it the customer's Id.
    /// </summary>
    public class CustomerShippingAddressPutCommand : ShippingAddressPostCommand
    {
        /// <summary>
        /// Gets or sets the Id of the customer.
        /// </summary>
        public string Id { get; set; } //kunde.stadressenid
    }

    /// <summary>
    /// Patches a customer shipping address. It reuses the post field set, so unset nullable fields
    /// arrive as null, while MapLat and MapLong arrive as 0.
    /// </summary>
    public class CustomerShippingAddressPatchCommand : ShippingAddressPostCommand
    {
        /// <summary>
        /// Gets or sets the Id of the customer.
        /// </summary>
        public string Id { get; set; }//kunde.stadressenid
    }

    /// <summary>
    /// Deletes a customer shipping address by Id. The handler answers with a bool, as declared by
    /// IRequest&lt;bool&gt;.
    /// </summary>
    public class CustomerShippingAddressDeleteCommand : IRequest<bool>
    {
        /// <summary>
        /// Gets or sets the Id required to delete a customer.
        /// </summary>
        public string Id { get; set; } //Kunden.stadressenid
    }

    /// <summary>
    /// Replaces a supplier shipping address. Id names the address, as the comment mapping it to
    /// Lieferant.stadressenid shows.
    /// </summary>
    public class SupplierShippingAddressPutCommand : ShippingAddressPostCommand
    {
        /// <summary>
        /// Gets or sets the Id of the supplier.
        /// </summary>
        public string Id { get; set; } //Lieferant.stadressenid
    }

    /// <summary>
    /// Patches a supplier shipping address. It uses the same field set as create, so the same null
    /// and zero defaults apply.
    /// </summary>
    public class SupplierShippingAddressPatchCommand : ShippingAddressPostCommand
    {
        /// <summary>
        /// Gets or sets the Id of the supplier.
        /// </summary>
        public string Id { get; set; } //Lieferant.stadressenid
    }
}
