using CYNOVIK.MasterData.BL.Common.Enums;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Common.ValueObjects
{
    /// <summary>
    /// Searchtext and Language are non-nullable but start as null!, so whoever builds an Address
    /// must set both. Phone, Fax and Email are nullable lists, so consumers have to handle both
    /// null and empty. EmailPEC is a single address kept apart from the Email list. MapLat and
    /// MapLong are independent nullables, so one can be set without the other. CompanyGroup carries
    /// both the ID and the code of the Konzern.
    /// </summary>
    public class Address
    {
        /// <summary>
        /// Suchtext
        /// </summary>
        public string Searchtext { get; set; } = null!;
        /// <summary>
        /// Bezeichnung1
        /// </summary>
        public string? Description { get; set; }
        /// <summary>
        /// Bezeichnung2
        /// </summary>
        public string? Description2 { get; set; }
        /// <summary>
        /// AnredeGr, Herr, Frau
        /// </summary>
        public string? Salutation { get; set; }
        /// <summary>
        /// Briefanrede
        /// </summary>
        public string? LetterSalutation { get; set; }
        /// <summary>
        /// Strasse
        /// </summary>
        public string? Street { get; set; }
        /// <summary>
        /// HausNr
        /// </summary>
        public string? StreetNumber { get; set; }
        /// <summary>
        /// PLZ
        /// </summary>
        public string? PostalCode { get; set; }
        /// <summary>
        /// Ort
        /// </summary>
        public string? Town { get; set; }
        /// <summary>
        /// Provinz
        /// </summary>
        public string? Province { get; set; }
        /// <summary>
        /// Bezirk
        /// </summary>
        public string? District { get; set; }
        /// <summary>
        /// Gebäude
        /// </summary>
        public string? Building { get; set; }
        /// <summary>
        /// ProvinzInternational
        /// </summary>
        public string? ProvinceInternational { get; set; }
        /// <summary>
        /// Staat
        /// </summary>
        public string? Country { get; set; }
        /// <summary>
        /// Telefon
        /// </summary>
        public List<Phonenumber>? Phone { get; set; }
        /// <summary>
        /// Fax
        /// </summary>
        public List<Faxnumber>? Fax { get; set; }
        /// <summary>
        /// Email
        /// </summary>
        public List<Email>? Email { get; set; }
        /// <summary>
        /// EmailPEC, EInvoice
        /// </summary>
        public string? EmailPEC { get; set; }
        /// <summary>
        /// Url
        /// </summary>
        public string? Url { get; set; }
        /// <summary>
        /// Sprache
        /// </summary>
        public string Language { get; set; } = null!;
        /// <summary>
        /// IsoVatnumber
        /// </summary>
        public IsoVatnumber? IsoVatnumber { get; set; }
        /// <summary>
        /// SteuerNr
        /// </summary>
        public string? Taxnumber { get; set; }
        /// <summary>
        /// MapLat
        /// </summary>
        public double? MapLat { get; set; }
        /// <summary>
        /// MapLong
        /// </summary>
        public double? MapLong { get; set; }
        /// <summary>
        /// KonzernID, KonzernCd
        /// </summary>
        public IdCode? CompanyGroup { get; set; }
    }
}
