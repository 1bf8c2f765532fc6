/*
 * Answers a MediatR delivery-note query for the current user's company. It first reads the
 * delivery-note headers from a view. Each related customer, shipping address, agent, document
 * state and responsible person comes back holding only its Id. The handler then loads each related
 * set from the master-data context with one query and swaps the placeholders for the full DTOs.
 * Last, it fills each note's movement lines from the sales context, one query per note, inside the
 * same loop.
 */
namespace CYNOVIK.MasterData.BL.Features.DeliveryNote
{
    using Ardalis.GuardClauses;
    using JalraRo.BL.Radix.Features.User;
    using JalraRo.Core.Base.Common;
    using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
    using CYNOVIK.MasterData.BL.Common.Enums;
    using CYNOVIK.MasterData.BL.Common.Helpers;
    using CYNOVIK.MasterData.BL.Common.ValueObjects;
    using CYNOVIK.MasterData.BL.Features.Agent;
    using CYNOVIK.MasterData.BL.Features.Currency;
    using CYNOVIK.MasterData.BL.Features.Customer;
    using CYNOVIK.MasterData.BL.Features.Documentstate;
    using CYNOVIK.MasterData.BL.Features.Employee;
    using CYNOVIK.MasterData.BL.Features.MeasurementUnit;
    using CYNOVIK.MasterData.BL.Features.ShippingAddress;
    using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
    using CYNOVIK.MasterData.BL.Infrastructure.Sales;
    using CYNOVIK.MasterData.BL.Infrastructure.Views;
    using MediatR;
    using Microsoft.EntityFrameworkCore;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using static JalraRo.Core.BL.EntityFrameworkCore.Helpers.ExpressionSearchHelper;

    /// <summary>
    /// Handles the query for one caller at a time. The company comes from the current-user service,
    /// not from the request, so a request can never reach another company's headers.
    /// </summary>
    public class DeliveryNoteQueryHandler : IRequestHandler<DeliveryNoteQuery, List<DeliveryNoteDto>>
    {
        /// <summary>
        /// These are three separate EF contexts. Headers come from the views, lookups from master
        /// data, and movement lines from sales; no query joins across them.
        /// </summary>
        private readonly MasterDataContextReadOnly _Context;
        private readonly SalesContextReadOnly _SalesContext;
        private readonly ViewContext _ViewContext;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public DeliveryNoteQueryHandler(
            MasterDataContextReadOnly context,
            SalesContextReadOnly salesContext,
            ViewContext viewContext,
            ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _SalesContext = salesContext;
            _ViewContext = viewContext;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Builds the list in three stages: filtered headers, batched lookups joined in memory,
        /// then per-note movements. It returns the same list object, mutated in place.
        /// </summary>
        public async Task<List<DeliveryNoteDto>> Handle(DeliveryNoteQuery request, CancellationToken cancellationToken)
        {
            /// Auth Data
            string companyId = _CurrentUserResolverService.GetCompanyID();
            string userId = _CurrentUserResolverService.GetUserID();
            // The language decides which description column a document state uses (see the
            // document-state query below).
            UserLanguage language = _CurrentUserResolverService.GetUserLanguage();

            /// Data evaluations
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            // Both guards throw before any database query runs. Guard.Against.NullOrWhiteSpace
            // throws for a missing or blank company id.
            Guard.Against.Null(request, nameof(request));

            /// Get query data
            var deliveryNote = await _ViewContext.ViewVklieferscheine_Dokumente
                .Where(q => q.Firmaid == companyId)
                .WhereIf(!string.IsNullOrWhiteSpace(request.Id), q => q.Vklfsid == request.Id)
                .WhereIf(!string.IsNullOrWhiteSpace(request.DocumentId), q => q.Dokid == request.DocumentId)
                .Select(q => new DeliveryNoteDto
                {
                    Id = q.Vklfsid,
                    DocumentId = q.Dokid,
                    Customer = q.Kunid == null || q.Kunid == string.Empty ? null : new CustomerDto { Id = q.Kunid }, // Temporary config for Customer
                    Shippingaddress = q.Kzusadrid == null || q.Kzusadrid == string.Empty ? null : new ShippingAddressDto { Id = q.Kzusadrid }, // Temporary config for Customer Addresses
                    Agent = q.Vertrid == null || q.Vertrid == string.Empty ? null : new AgentDto { Id = q.Vertrid }, // Temporary config for Agent
                    Documentstate = q.Dokzustandid == null || q.Dokzustandid == string.Empty ? null : new DocumentstateDto { Id = q.Dokzustandid }, // Temporary config for Documentstate
                    ResponsiblePerson = q.Mitarbid == null || q.Mitarbid == string.Empty ? null : new EmployeeDto { Id = q.Mitarbid }, // Temporary config for ResponsiblePerson
                    Number = q.Vkkey,
                    Documentdate = q.Dokdatum,
                    Note = q.Dokbemerkung,
                    Movements = new List<DeliveryNotemovementDto>(), // Temporary config for DeliveryNotemovement
                }).ToListAsync(cancellationToken);
            // The header query filters by company always. It adds the Id and DocumentId filters
            // only when those request values are non-blank, so a request with neither returns
            // every note of the company. A related property is null when its id column is null or
            // empty. Otherwise it is a DTO carrying just that Id, and Movements starts empty. An
            // empty result skips all enrichment and is returned as is.
            if (deliveryNote?.Count > 0)
            {
                /// Query part 1
                var deliveryNoteAgentIds = deliveryNote
                    .Where(q => q.Agent != null)
                    .Select(q => q.Agent.Id)
                    .ToList()
                    .Distinct();
                // Loads every document state of the company, not only the referenced ones, because
                // they are later searched with FirstOrDefault. The description uses Bezeichnung3
                // for English, Bezeichnung2 for Italian and Bezeichnung1 for any other language.
                var deliveryNoteDocumentstate = await _Context.DokumenteZustaende
                    .Where(q => q.FirmaID == companyId)
                    .Select(q => new DocumentstateDto
                    {
                        Id = q.ID,
                        Code = q.Kode,
                        State = q.Status,
                        Description = language == UserLanguage.English ? q.Bezeichnung3 : (language == UserLanguage.Italian ? q.Bezeichnung2 : q.Bezeichnung1),
                    })
                    .ToListAsync(cancellationToken);
                // Looks agents up by the distinct ids collected above; Contains becomes an IN list
                // in SQL. There is no company filter here, since the ids already come from
                // company-filtered headers. ToDictionaryAsync throws if two rows share an ID.
                var deliveryNoteAgent = await _Context.Vertreter
                    .Where(q => deliveryNoteAgentIds.Contains(q.ID))
                    .Select(q => new
                    {
                        q.ID,
                        data = new AgentDto
                        {
                            Id = q.ID,
                            Code = q.Kode,
                            Description = q.Adressen.Bezeichnung,
                        },
                    })
                    .ToDictionaryAsync(q => q.ID, q => q.data);
                // Distinct keeps each responsible-person id once. For example, three notes all
                // pointing to employee "E1" give a one-element list.
                var responsiblePersonIds = deliveryNote
                    .Where(q => q.ResponsiblePerson != null)
                    .Select(q => q.ResponsiblePerson.Id)
                    .ToList()
                    .Distinct();
                // Builds full employee DTOs keyed by ID. Country is an empty string when the
                // address has no country record; otherwise it is the trimmed country code. Email
                // and phone text are split into lists by the helpers.
                var deliveryNoteResponsiblePerson = await _Context.Mitarbeiter
                    .Where(q => responsiblePersonIds.Contains(q.ID))
                    .Select(q => new
                    {
                        q.ID,
                        data = new EmployeeDto
                        {
                            Id = q.ID,
                            Code = q.Kode,
                            FirstName = q.Vorname,
                            LastName = q.Nachname,
                            Company = q.FirmaID,
                            DateOfBirth = q.Geburtsdatum,
                            Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                            Function = q.Funktion,
                            Language = q.Adressen.KorrSprID,
                            Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                            RecruitmentDate = q.EinstellDatum,
                            Optional = q.Adressen.Zusatz,
                            Street = q.Adressen.Strasse,
                            Streetnumber = q.Adressen.Hausnummer,
                            PostalCode = q.Adressen.PLZ,
                            Town = q.Adressen.Ort,
                            Province = q.Adressen.Provinz,
                            Country = q.Adressen.Landesbezeichnungen == null ? "" : q.Adressen.Landesbezeichnungen.Kode.Trim(),
                        },
                    })
                    .ToDictionaryAsync(q => q.ID, q => q.data);
                // Customer ids are collected the same way, skipping notes whose customer
                // placeholder is null.
                var customerIds = deliveryNote
                    .Where(q => q.Customer != null)
                    .Select(q => q.Customer.Id)
                    .ToList()
                    .Distinct();
                // Customer address fields come from the linked Adressen row. Currency and Country
                // fall back to an empty string when their linked record is missing. Language
                // becomes an empty string when blank, and is trimmed otherwise. Herkunft and
                // MwStBerechnung are cast to nullable enums, so a null column stays null.
                var deliveryCustomerItemsAsync = await _Context.Kunden
                    .Where(q => customerIds.Contains(q.ID))
                    .Select(q => new
                    {
                        q.ID,
                        data = new CustomerDto
                        {
                            Id = q.ID,
                            CompanyId = q.FirmaID,
                            Number = q.Nummer,
                            Description = q.Adressen.Bezeichnung,
                            Optional = q.Adressen.Zusatz,
                            Street = q.Adressen.Strasse,
                            Streetnumber = q.Adressen.Hausnummer,
                            PostalCode = q.Adressen.PLZ,
                            Town = q.Adressen.Ort,
                            Province = q.Adressen.Provinz,
                            Country = q.Adressen.Landesbezeichnungen == null ? "" : q.Adressen.Landesbezeichnungen.Kode.Trim(),
                            Currency = q.Waehrungen == null ? "" : q.Waehrungen.Kode.Trim(),
                            Language = String.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? "" : q.Adressen.KorrSprID.Trim(),
                            IsoVatnumber = new IsoVatnumber
                            {
                                VatNumber = q.Adressen.MwStNr,
                                Isocode = q.Adressen.IsoNr,
                            },
                            Taxnumber = q.Adressen.SteuerNr,
                            Origin = (Origintype?)q.Herkunft,
                            VatCalculation = (VatCalculationtype?)q.MwStBerechnung,
                            Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                            EmailPEC = q.Adressen.EMailPEC,
                            Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                            Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                            Url = q.Adressen.Url,
                        },
                    })
                    .ToDictionaryAsync(q => q.ID, q => q.data);
                // Starts empty so the join loop can call TryGetValue even when no shipping-address
                // query runs.
                var shippingaddressItems = new Dictionary<string, ShippingAddressDto>();
                // These are the distinct shipping-address ids of all loaded notes.
                var shippingaddressIds = deliveryNote
                    .Where(q => q.Shippingaddress != null)
                    .Select(q => q.Shippingaddress.Id)
                    .ToList()
                    .Distinct();
                // Only this lookup is skipped when there are no ids; the other lookups run even
                // with an empty id list. Count() enumerates the Distinct sequence once here.
                if (shippingaddressIds != null && shippingaddressIds.Count() > 0)
                {
                    // Shipping addresses carry Vorschlag as DefaultShippingAddress and have no
                    // currency field, unlike customers.
                    shippingaddressItems = await _Context.KundenZusatzAdressen
                    .Where(q => shippingaddressIds.Contains(q.ID))
                    .Select(q => new
                    {
                        q.ID,
                        data = new ShippingAddressDto
                        {
                            Id = q.ID,
                            CompanyId = q.FirmaID,
                            DefaultShippingAddress = q.Vorschlag,
                            Description = q.Adressen.Bezeichnung,
                            Optional = q.Adressen.Zusatz,
                            Street = q.Adressen.Strasse,
                            Streetnumber = q.Adressen.Hausnummer,
                            PostalCode = q.Adressen.PLZ,
                            Town = q.Adressen.Ort,
                            Province = q.Adressen.Provinz,
                            Country = q.Adressen.Landesbezeichnungen == null ? "" : q.Adressen.Landesbezeichnungen.Kode.Trim(),
                            Language = String.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? "" : q.Adressen.KorrSprID.Trim(),
                            IsoVatnumber = new IsoVatnumber
                            {
                                VatNumber = q.Adressen.MwStNr,
                                Isocode = q.Adressen.IsoNr,
                            },
                            Taxnumber = q.Adressen.SteuerNr,
                            Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                            EmailPEC = q.Adressen.EMailPEC,
                            Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                            Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                            Url = q.Adressen.Url,
                        },
                    })
                        .ToDictionaryAsync(q => q.ID, q => q.data);
                }

                /// Data joins
                foreach (var deliveryNoteData in deliveryNote)
                {
                    // When an id is found, the placeholder is replaced by the full DTO. When it is
                    // not found, the placeholder keeps only its Id. For example, a note with
                    // customer "K9" missing from the lookup still returns a CustomerDto with Id
                    // "K9" and no other data.
                    if (deliveryNoteData.Customer != null && deliveryCustomerItemsAsync.TryGetValue(deliveryNoteData.Customer.Id, out CustomerDto deliveryNoteItemsCustomer))
                    {
                        deliveryNoteData.Customer = deliveryNoteItemsCustomer;
                    }
                    // This uses the same rule: an unmatched shipping address keeps its Id-only
                    // placeholder.
                    if (deliveryNoteData.Shippingaddress != null && shippingaddressItems.TryGetValue(deliveryNoteData.Shippingaddress.Id, out ShippingAddressDto deliveryNoteItemsCustomerAddress))
                    {
                        deliveryNoteData.Shippingaddress = deliveryNoteItemsCustomerAddress;
                    }
                    // An agent missing from the lookup also stays as an Id-only placeholder.
                    if (deliveryNoteData.Agent != null && deliveryNoteAgent.TryGetValue(deliveryNoteData.Agent.Id, out AgentDto deliveryNoteItemsAgent))
                    {
                        deliveryNoteData.Agent = deliveryNoteItemsAgent;
                    }
                    if (deliveryNoteData.Documentstate != null)
                    {
                        // Unlike the other lookups, this one uses FirstOrDefault over a list. An
                        // unknown state id therefore sets Documentstate to null instead of keeping
                        // the placeholder.
                        deliveryNoteData.Documentstate = deliveryNoteDocumentstate.FirstOrDefault(q => q.Id == deliveryNoteData.Documentstate.Id);
                    }
                    // An unmatched responsible person keeps its Id-only EmployeeDto.
                    if (deliveryNoteData.ResponsiblePerson != null && deliveryNoteResponsiblePerson.TryGetValue(deliveryNoteData.ResponsiblePerson.Id, out EmployeeDto deliveryNoteItemsResponsiblePerson))
                    {
                        deliveryNoteData.ResponsiblePerson = deliveryNoteItemsResponsiblePerson;
                    }

                    /// Query part 2
                    var deliveryNoteMovements = _SalesContext.VKLieferscheineBewegungen
                        .Where(q => q.VKLfsID == deliveryNoteData.Id)
                        .Select(q => new DeliveryNotemovementDto
                        {
                            Id = q.ID,
                            DeliveryNoteId = q.VKLfsID,
                            Position = q.Position,
                            ArticleId = q.ArtID,
                            ArticleCode = q.Artikel != null ? q.Artikel.Kode.Trim() : null,
                            MeasurementUnit = q.Masseinheiten != null ? new MeasurementUnitDto
                            {
                                Id = q.Masseinheiten.ID,
                                Code = q.Masseinheiten.Kode,
                                Conversation = 1,
                                Type = MeasurementUnittype.None,
                            } : null,
                            Description = q.ZeilenTextNoHTML,
                            Quantity = q.Menge,
                            Note = q.Bemerkung,
                        })
                        .ToListAsync(cancellationToken);
                    // One movement query runs per note, awaited inside the loop, so N notes mean N
                    // sequential round trips. ArticleCode is the trimmed article code, or null
                    // when no article is linked. MeasurementUnit always gets Conversation 1 and
                    // type None, whatever the stored unit. Assigning the result replaces the empty
                    // list set in the header projection.
                    deliveryNoteData.Movements = await deliveryNoteMovements;
                }
            }
            // Returns the list in the order the view produced, since no OrderBy is applied. It is
            // empty when no header matched.
            return deliveryNote;
        }
    }
}
