/*
 * Plain data classes that MediatR carries as request messages for supplier operations. Post, Put
 * and Patch all inherit one large field set from SupplierBaseCommand, so each returns a string
 * when sent through MediatR; Put and Patch add only a string Id, and Post adds a
 * NumberMin/NumberMax pair. SupplierDeleteCommand stands apart: it carries only an Id and returns
 * a bool. Additional fields and classifications are nested as lists of small key/value records. No
 * class here holds logic; what each field means is decided by the handlers that receive these
 * commands.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace CYNOVIK.MasterData.BL.Features.V0.Supplier
{
    /// <summary>
    /// Pairs a definition code with a value stored as plain text, so any typed value arrives as a
    /// string.
    /// </summary>
    public class SupplierAdditionalfield
    {
        public string Id { get; set; }
        public string DefinitionCode { get; set; }
        public string StringValue { get; set; }
    }
    /// <summary>
    /// Links a definition code to a classification code, both as strings, plus an optional string
    /// Id.
    /// </summary>
    public class SupplierClassification
    {
        public string Id { get; set; }
        public string DefinitionCode { get; set; }
        public string ClassificationCode { get; set; }
    }
    /// <summary>
    /// Implementing IRequest&lt;string&gt; here gives every derived command a string response.
    /// MediatR resolves handlers by the concrete request type, so Post, Put and Patch each need
    /// their own handler.
    /// </summary>
    public class SupplierBaseCommand : IRequest<string>
    {
        /// <summary>
        /// Nullable, so an unset number stays distinct from zero.
        /// </summary>
        public long? Number { get; set; }
        public string Description { get; set; }
        public string Description2 { get; set; }
        public string Salutation { get; set; }
        public string Street { get; set; }
        public string StreetNumber { get; set; }
        public string PostalCode { get; set; }
        public string Town { get; set; }
        public string Province { get; set; }
        public string Country { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// These value-object and list properties have no initializer, so they are null unless the
        /// caller sets them.
        /// </summary>
        public IsoVatnumber IsoVatNumber { get; set; }
        public string TaxNumber { get; set; }
        public List<Email> Email { get; set; }
        public List<Phonenumber> Phone { get; set; }
        public List<Faxnumber> Fax { get; set; }
        public string EmailPEC { get; set; }
        public string Url { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Nullable enums keep an omitted value apart from the enum's default member.
        /// </summary>
        public Legalformtype? Legalform { get; set; }
        public Origintype? Origin { get; set; }
        public VatCalculationtype? VatCalculation { get; set; }
        public string BankCode { get; set; }
        public string Iban { get; set; }
        /// <summary>
        /// Nullable booleans give three states: true, false and not supplied.
        /// </summary>
        public bool? Mod770PhysicalPerson { get; set; }
        public bool? Mod770NonResident { get; set; }
        public string Mod770Lastname { get; set; }
        public string Mod770Name { get; set; }
        public Gendertype? Mod770Gender { get; set; }
        public DateTime? Mod770Birthdate { get; set; }
        public string Mod770Birthplace { get; set; }
        public string Mod770ProvinceOfBirth { get; set; }
        public string Mod770CountryOfBirth { get; set; }
        public string Mod770Street { get; set; }
        public string Mod770StreetNumber { get; set; }
        public string Mod770PostalCode { get; set; }
        public string Mod770Town { get; set; }
        public string Mod770Province { get; set; }
        public string Mod770CountryCode { get; set; }
        public string Mod770CountryFiscalCode { get; set; }
        public Collaborationtype? Mod770CollaborationType { get; set; }
        public Inputtaxtype? Mod770InputTaxType { get; set; }
        public Enasarcotype? Mod770EnasarcoType { get; set; }
        public CalculationCommissiontype? Mod770CalculationCommissionType { get; set; }
        public CompulsoryContributiontype? Mod770CompulsoryContributionType { get; set; }
        public string Mod770Reason { get; set; }
        public string Mod770Code { get; set; }
        public string PaymentMethod { get; set; }
        public string Note { get; set; }
        public string Abc { get; set; }
        public DateTime? Since { get; set; }
        public decimal? MinimalAmountOfPurchase { get; set; }
        public int? DeliveryDays { get; set; }
        public int? DeliveryBufferDays { get; set; }

        public string AccountId { get; set; }
        public DateTime? LockedSince { get; set; }
        public bool? Inactive { get; set; }
        /// <summary>
        /// Both lists are null when omitted, not empty, so consumers must handle null.
        /// </summary>
        public List<SupplierAdditionalfield> Additionalfields { get; set; }
        public List<SupplierClassification> Classifications { get; set; }
    }

    public class SupplierPostCommand : SupplierBaseCommand
    {
        /// <summary>
        /// Unlike the nullable Number, these are plain longs and default to 0 when the request
        /// leaves them out.
        /// </summary>
        public long NumberMin { get; set; }
        public long NumberMax { get; set; }
    }
    public class SupplierPutCommand : SupplierBaseCommand
    {
        /// <summary>
        /// Put and Patch declare Id separately, so code that only sees SupplierBaseCommand cannot
        /// reach it.
        /// </summary>
        public string Id { get; set; }
    }
    public class SupplierPatchCommand : SupplierBaseCommand
    {
        public string Id { get; set; }
    }
    /// <summary>
    /// Does not derive from SupplierBaseCommand, so it carries no supplier fields and returns bool
    /// rather than string.
    /// </summary>
    public class SupplierDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
