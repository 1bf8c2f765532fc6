/*
 * Each handler starts from GetSalesOpportunitiesQueryWithFilters, so the count, the short list and
 * the full read all see the same rows for the same request. The short list orders by year and
 * number and reads only the columns it needs. It builds the display code and the description in
 * memory once the rows are loaded. The full read loads the opportunity rows first and gathers the
 * distinct referenced ids of each kind. It then runs one dictionary query per referenced table,
 * plus one classification read for the closing probability, and joins everything back to each row
 * in memory.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.SalesOpportunities
{
    /// <summary>
    /// Reads the sales opportunities of the current user's company: full records, short
    /// id/code/description lists or a count, all over the same filter.
    /// </summary>
    public class SalesOpportunitiesQueryHandler : IRequestHandler<SalesOpportunitiesQuery, List<SalesOpportunityDto>>,
                                                  IRequestHandler<SalesOpportunitiesListQuery, List<IdCodeDescription>>,
                                                  IRequestHandler<SalesOpportunitiesCountQuery, long>
    {
        /// <summary>
        /// Opportunities, registers and states come from the sales context; agents, employees,
        /// contacts, customers, addresses and classification definitions come from the master data
        /// context.
        /// </summary>
        private readonly SalesContextReadOnly _salesContextReadOnly;
        private readonly MasterDataContextReadOnly _masterDataContextReadOnly;
        /// <summary>
        /// Only passed on to ClassificationHelper.ReadList for the closing probability.
        /// </summary>
        private readonly ViewContext _viewContext;
        /// <summary>
        /// Supplies the company id that scopes every query and the language that picks the
        /// description column.
        /// </summary>
        private readonly ICurrentUserResolverService _currentUserResolverService;

        public SalesOpportunitiesQueryHandler(SalesContextReadOnly salesContextReadOnly, MasterDataContextReadOnly masterDataContextReadOnly, ViewContext viewContext, ICurrentUserResolverService currentUserResolverService)
        {
            _salesContextReadOnly = salesContextReadOnly;
            _masterDataContextReadOnly = masterDataContextReadOnly;
            _viewContext = viewContext;
            _currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Sales opportunities of the current company, narrowed to the Id when one is given.
        /// </summary>
        private IQueryable<VKChancenDb> GetSalesOpportunitiesQueryWithFilters(SalesOpportunitiesBaseQuery request)
        {
            // Read on each call, so every handler is scoped to the company of the user making the
            // request.
            string companyId = _currentUserResolverService.GetCompanyID();

            // Throws before any query is composed, so a missing company id never becomes a query
            // over no company or over all of them.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            // Only composes the query; nothing runs until a handler adds its ordering or
            // projection and awaits it.
            var query = _salesContextReadOnly.VKChancen.Where(q => q.FirmaID == companyId);

            // A null, empty or whitespace Id means no Id filter; an Id that matches nothing gives
            // an empty result rather than an error.
            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                query = query.Where(q => q.ID == request.Id);
            }

            return query;
        }

        /// <summary>
        /// The display number "register code - first four characters of the year - number", as the
        /// command handler answers it.
        /// </summary>
        private static string GetNumber(string registerCode, string year, long number)
        {
            // Example: register code "AN ", year "20241" and number 17 give "AN - 2024 - 17"; a
            // year "24" is kept whole, giving "AN - 24 - 17"; a null register code gives " - 2024
            // - 17".
            return $"{registerCode?.Trim()} - {(year?.Length >= 4 ? year.Substring(0, 4) : year)} - {number}";
        }

        public async Task<long> Handle(SalesOpportunitiesCountQuery request, CancellationToken cancellationToken)
        {
            // The count runs in the database over the filtered set, with no ordering or
            // projection.
            return await GetSalesOpportunitiesQueryWithFilters(request).LongCountAsync(cancellationToken);
        }

        public async Task<List<IdCodeDescription>> Handle(SalesOpportunitiesListQuery request, CancellationToken cancellationToken)
        {
            // The language decides which of the three description columns
            // CommonHelper.GetLanguageDescription returns.
            var language = _currentUserResolverService.GetUserLanguage();

            // Orders by KJahr and then Nummer; KJahr is a string here, so the year order is
            // textual. A missing register gives an empty register code instead of a null
            // navigation.
            var list = await GetSalesOpportunitiesQueryWithFilters(request)
                .OrderBy(q => q.KJahr)
                .ThenBy(q => q.Nummer)
                .Select(q => new
                {
                    q.ID,
                    RegisterCode = q.Register_VKChnRegID != null ? q.Register_VKChnRegID.Kode : "",
                    q.KJahr,
                    q.Nummer,
                    q.Bezeichnung1,
                    q.Bezeichnung2,
                    q.Bezeichnung3
                })
                .ToListAsync(cancellationToken);

            // GetNumber and the description choice run on the loaded list, after ToListAsync, so
            // they never have to be translated into SQL.
            return list.Select(q => new IdCodeDescription
            {
                Id = q.ID,
                Code = GetNumber(q.RegisterCode, q.KJahr, q.Nummer),
                Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3)
            }).ToList();
        }

        public async Task<List<SalesOpportunityDto>> Handle(SalesOpportunitiesQuery request, CancellationToken cancellationToken)
        {
            // Needed again below, for the closing probability definition and the classification
            // read; the filter method checks it with its guard when it is called on the next
            // statement.
            string companyId = _currentUserResolverService.GetCompanyID();
            var language = _currentUserResolverService.GetUserLanguage();

            // Uses the same order as the short list. The projection keeps the raw foreign ids,
            // which drive the batched reference lookups below.
            var salesOpportunitiesDb = await GetSalesOpportunitiesQueryWithFilters(request)
                .OrderBy(q => q.KJahr)
                .ThenBy(q => q.Nummer)
                .Select(q => new
                {
                    q.ID,
                    q.VKChnRegID,
                    RegisterCode = q.Register_VKChnRegID != null ? q.Register_VKChnRegID.Kode : "",
                    q.KJahr,
                    q.Nummer,
                    q.Bezeichnung1,
                    q.Bezeichnung2,
                    q.Bezeichnung3,
                    q.DatumErstellung,
                    q.KunID,
                    q.KunKontaktID,
                    q.KzusAdrID,
                    q.KorrAdrID,
                    q.KorrAdrKontaktID,
                    q.VertrID,
                    q.VKChnStatusID,
                    q.Erledigt,
                    q.MitArbID,
                    q.MitarbIDSachbearbeiter,
                    q.Bemerkung,
                    q.Volumen,
                    q.GeplanterAbschluss,
                    q.HauptProvUeberschreiben,
                    q.ProvisionsListe
                })
                .ToListAsync(cancellationToken);

            var result = new List<SalesOpportunityDto>();

            // With no rows, none of the reference queries run.
            if (salesOpportunitiesDb.Count == 0)
            {
                return result;
            }

            // All row ids, used only to read the classifications of these opportunities.
            var ids = salesOpportunitiesDb.Select(q => q.ID).ToList();
            // Each id list skips blank ids and repeats, so each table is queried once with a
            // single Contains list.
            var registerIds = salesOpportunitiesDb.Where(q => !string.IsNullOrWhiteSpace(q.VKChnRegID)).Select(q => q.VKChnRegID).Distinct().ToList();
            var customerIds = salesOpportunitiesDb.Where(q => !string.IsNullOrWhiteSpace(q.KunID)).Select(q => q.KunID).Distinct().ToList();
            var shippingAddressIds = salesOpportunitiesDb.Where(q => !string.IsNullOrWhiteSpace(q.KzusAdrID)).Select(q => q.KzusAdrID).Distinct().ToList();
            var correspondenceAddressIds = salesOpportunitiesDb.Where(q => !string.IsNullOrWhiteSpace(q.KorrAdrID)).Select(q => q.KorrAdrID).Distinct().ToList();
            // Customer contacts and correspondence contacts both resolve from Kontakte, so they
            // share one list; a row using "K1" in both places adds "K1" once.
            var contactIds = salesOpportunitiesDb.Where(q => !string.IsNullOrWhiteSpace(q.KunKontaktID)).Select(q => q.KunKontaktID)
                .Concat(salesOpportunitiesDb.Where(q => !string.IsNullOrWhiteSpace(q.KorrAdrKontaktID)).Select(q => q.KorrAdrKontaktID))
                .Distinct().ToList();
            var agentIds = salesOpportunitiesDb.Where(q => !string.IsNullOrWhiteSpace(q.VertrID)).Select(q => q.VertrID).Distinct().ToList();
            var stateIds = salesOpportunitiesDb.Where(q => !string.IsNullOrWhiteSpace(q.VKChnStatusID)).Select(q => q.VKChnStatusID).Distinct().ToList();
            // The responsible employee and the clerk both resolve from Mitarbeiter, so their ids
            // are merged the same way.
            var employeeIds = salesOpportunitiesDb.Where(q => !string.IsNullOrWhiteSpace(q.MitArbID)).Select(q => q.MitArbID)
                .Concat(salesOpportunitiesDb.Where(q => !string.IsNullOrWhiteSpace(q.MitarbIDSachbearbeiter)).Select(q => q.MitarbIDSachbearbeiter))
                .Distinct().ToList();

            // Each lookup becomes a dictionary keyed by ID for in-memory joining.
            // ToDictionaryAsync throws if the same ID is returned twice. The register code is
            // trimmed.
            var registers = await _salesContextReadOnly.Register.Where(q => registerIds.Contains(q.ID))
                .Select(q => new { q.ID, data = new IdCodeDescription { Id = q.ID, Code = q.Kode.Trim(), Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3) } })
                .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

            // States use SalesOpportunityStateDto, which has the same shape as IdCodeDescription.
            var states = await _salesContextReadOnly.VKChancenStati.Where(q => stateIds.Contains(q.ID))
                .Select(q => new { q.ID, data = new SalesOpportunityStateDto { Id = q.ID, Code = q.Kode.Trim(), Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3) } })
                .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

            // An agent is described by the Bezeichnung of its linked address.
            var agents = await _masterDataContextReadOnly.Vertreter.Where(q => agentIds.Contains(q.ID))
                .Select(q => new { q.ID, data = new IdCodeDescription { Id = q.ID, Code = q.Kode, Description = q.Adressen.Bezeichnung } })
                .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

            // An employee is described by first name and last name, joined with a space.
            var employees = await _masterDataContextReadOnly.Mitarbeiter.Where(q => employeeIds.Contains(q.ID))
                .Select(q => new { q.ID, data = new IdCodeDescription { Id = q.ID, Code = q.Kode, Description = string.Format("{0} {1}", q.Vorname, q.Nachname) } })
                .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

            // For contacts the code is the contact's Bezeichnung and the description is the
            // person's name.
            var contacts = await _masterDataContextReadOnly.Kontakte.Where(q => contactIds.Contains(q.ID))
                .Select(q => new { q.ID, data = new IdCodeDescription { Id = q.ID, Code = q.Bezeichnung, Description = string.Format("{0} {1}", q.Vorname, q.Nachname) } })
                .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

            // Flattens the customer's address into the DTO. The currency and country codes are
            // trimmed and become "" when the navigation is missing. The email, phone and fax text
            // goes through the helpers into list form.
            var customers = await _masterDataContextReadOnly.Kunden.Where(q => customerIds.Contains(q.ID))
                .Select(q => new
                {
                    q.ID,
                    data = new SalesOpportunityCustomerDto
                    {
                        Id = q.ID,
                        Number = q.Nummer,
                        Currency = q.Waehrungen != null ? q.Waehrungen.Kode.Trim() : "",
                        Description = q.Adressen.Bezeichnung,
                        Description2 = q.Adressen.Zusatz,
                        Street = q.Adressen.Strasse,
                        StreetNumber = q.Adressen.Hausnummer,
                        PostalCode = q.Adressen.PLZ,
                        Town = q.Adressen.Ort,
                        Province = q.Adressen.Provinz,
                        Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                        Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                        IsoVatNumber = new IsoVatnumber { VatNumber = q.Adressen.MwStNr, Isocode = q.Adressen.IsoNr },
                        TaxNumber = q.Adressen.SteuerNr,
                        Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                        EmailPEC = q.Adressen.EMailPEC,
                        Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                        Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                        Url = q.Adressen.Url
                    }
                })
                .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

            // Shipping address ids are looked up only in KundenZusatzAdressen, the customers'
            // shipping addresses; Vorschlag becomes DefaultShippingAddress.
            var shippingAddresses = await _masterDataContextReadOnly.KundenZusatzAdressen.Where(q => shippingAddressIds.Contains(q.ID))
                .Select(q => new
                {
                    q.ID,
                    data = new SalesOpportunityShippingAddressDto
                    {
                        Id = q.ID,
                        DefaultShippingAddress = q.Vorschlag,
                        Description = q.Adressen.Bezeichnung,
                        Description2 = q.Adressen.Zusatz,
                        Street = q.Adressen.Strasse,
                        StreetNumber = q.Adressen.Hausnummer,
                        PostalCode = q.Adressen.PLZ,
                        Town = q.Adressen.Ort,
                        Province = q.Adressen.Provinz,
                        Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                        Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                        IsoVatNumber = new IsoVatnumber { VatNumber = q.Adressen.MwStNr, Isocode = q.Adressen.IsoNr },
                        TaxNumber = q.Adressen.SteuerNr,
                        Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                        EmailPEC = q.Adressen.EMailPEC,
                        Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                        Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                        Url = q.Adressen.Url
                    }
                })
                .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

            // Correspondence addresses carry the same number and currency fields as customers, on
            // top of the address fields.
            var correspondenceAddresses = await _masterDataContextReadOnly.KorrespondenzAdressen.Where(q => correspondenceAddressIds.Contains(q.ID))
                .Select(q => new
                {
                    q.ID,
                    data = new SalesOpportunityCorrespondenceAddressDto
                    {
                        Id = q.ID,
                        Number = q.Nummer,
                        Currency = q.Waehrungen != null ? q.Waehrungen.Kode.Trim() : "",
                        Description = q.Adressen.Bezeichnung,
                        Description2 = q.Adressen.Zusatz,
                        Street = q.Adressen.Strasse,
                        StreetNumber = q.Adressen.Hausnummer,
                        PostalCode = q.Adressen.PLZ,
                        Town = q.Adressen.Ort,
                        Province = q.Adressen.Provinz,
                        Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                        Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                        IsoVatNumber = new IsoVatnumber { VatNumber = q.Adressen.MwStNr, Isocode = q.Adressen.IsoNr },
                        TaxNumber = q.Adressen.SteuerNr,
                        Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                        EmailPEC = q.Adressen.EMailPEC,
                        Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                        Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                        Url = q.Adressen.Url
                    }
                })
                .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

            // The closing probability is kept as a classification of the company's definition
            // flagged Abschlusswahrsch, as the command handler writes it.
            var balancingProbabilityClassificationDefinitionId = await _masterDataContextReadOnly.KlassifizierungsDef.Where(q => q.FirmaID == companyId && q.Abschlusswahrsch).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);

            // Stays empty when the company has no such definition, so every BalancingProbability
            // comes out null.
            var balancingProbabilities = new List<Features.Classification.ClassificationDto>();
            if (!string.IsNullOrWhiteSpace(balancingProbabilityClassificationDefinitionId))
            {
                // Reads only the one definition for the loaded opportunity ids; a null result from
                // ReadList is replaced by an empty list.
                balancingProbabilities = await ClassificationHelper.ReadList(_masterDataContextReadOnly, _viewContext, companyId, ClassificationFkType.SalesOpportunity, new List<string> { balancingProbabilityClassificationDefinitionId }, ids, language) ?? new();
            }

            foreach (var q in salesOpportunitiesDb)
            {
                // Takes the first classification entry for this row that has a classification id;
                // entries with a blank ClassificationId are skipped. The search is linear, once
                // per row.
                var balancingProbability = balancingProbabilities.FirstOrDefault(x => x.FkId == q.ID && !string.IsNullOrWhiteSpace(x.ClassificationId));

                // Rows are added in the year and number order of the first query. Each reference
                // follows one rule: a blank id gives null, a found id gives the looked-up DTO, and
                // an id missing from its dictionary gives a DTO holding only that Id. Both contact
                // fields use the contacts dictionary, and both employee fields use the employees
                // dictionary.
                result.Add(new SalesOpportunityDto
                {
                    Id = q.ID,
                    Register = !string.IsNullOrWhiteSpace(q.VKChnRegID) ? (registers.TryGetValue(q.VKChnRegID, out var register) ? register : new IdCodeDescription { Id = q.VKChnRegID }) : null,
                    Number = GetNumber(q.RegisterCode, q.KJahr, q.Nummer),
                    Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                    CreationDate = q.DatumErstellung,
                    Customer = !string.IsNullOrWhiteSpace(q.KunID) ? (customers.TryGetValue(q.KunID, out var customer) ? customer : new SalesOpportunityCustomerDto { Id = q.KunID }) : null,
                    CustomerContact = !string.IsNullOrWhiteSpace(q.KunKontaktID) ? (contacts.TryGetValue(q.KunKontaktID, out var customerContact) ? customerContact : new IdCodeDescription { Id = q.KunKontaktID }) : null,
                    CustomerShippingAddress = !string.IsNullOrWhiteSpace(q.KzusAdrID) ? (shippingAddresses.TryGetValue(q.KzusAdrID, out var shippingAddress) ? shippingAddress : new SalesOpportunityShippingAddressDto { Id = q.KzusAdrID }) : null,
                    CorrespondenceAddress = !string.IsNullOrWhiteSpace(q.KorrAdrID) ? (correspondenceAddresses.TryGetValue(q.KorrAdrID, out var correspondenceAddress) ? correspondenceAddress : new SalesOpportunityCorrespondenceAddressDto { Id = q.KorrAdrID }) : null,
                    CorrespondenceAddressContact = !string.IsNullOrWhiteSpace(q.KorrAdrKontaktID) ? (contacts.TryGetValue(q.KorrAdrKontaktID, out var correspondenceContact) ? correspondenceContact : new IdCodeDescription { Id = q.KorrAdrKontaktID }) : null,
                    Agent = !string.IsNullOrWhiteSpace(q.VertrID) ? (agents.TryGetValue(q.VertrID, out var agent) ? agent : new IdCodeDescription { Id = q.VertrID }) : null,
                    State = !string.IsNullOrWhiteSpace(q.VKChnStatusID) ? (states.TryGetValue(q.VKChnStatusID, out var state) ? state : new SalesOpportunityStateDto { Id = q.VKChnStatusID }) : null,
                    Done = q.Erledigt,
                    ResponsibleEmployee = !string.IsNullOrWhiteSpace(q.MitArbID) ? (employees.TryGetValue(q.MitArbID, out var responsibleEmployee) ? responsibleEmployee : new IdCodeDescription { Id = q.MitArbID }) : null,
                    Clerk = !string.IsNullOrWhiteSpace(q.MitarbIDSachbearbeiter) ? (employees.TryGetValue(q.MitarbIDSachbearbeiter, out var clerk) ? clerk : new IdCodeDescription { Id = q.MitarbIDSachbearbeiter }) : null,
                    Annotation = q.Bemerkung,
                    Volume = q.Volumen,
                    PlannedBalancing = q.GeplanterAbschluss,
                    BalancingProbability = balancingProbability != null ? new IdCodeDescription
                    {
                        Id = balancingProbability.ClassificationId,
                        Code = balancingProbability.ClassificationCode,
                        Description = balancingProbability.ClassificationDescription
                    } : null,
                    ResetMainCommission = q.HauptProvUeberschreiben,
                    CommissionList = q.ProvisionsListe
                });
            }

            // An empty list when nothing matched, otherwise one DTO per loaded row.
            return result;
        }
    }
}
