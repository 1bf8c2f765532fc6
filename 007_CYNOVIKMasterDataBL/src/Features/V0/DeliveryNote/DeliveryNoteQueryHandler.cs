/*
 * Answers a delivery-note query for the current user's company and returns the matching notes with
 * their linked master data and movement lines filled in. Handle filters a view of delivery-note
 * documents by company and by the optional Id and DocumentId. It projects each row into a DTO
 * whose customer, shipping address, agent, document state and responsible person carry only an Id.
 * It then loads the full records for the distinct Ids, one query per kind, and swaps them in.
 * Movements come from the sales context with one query per delivery note, and the handler only
 * reads data.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Agent;
using CYNOVIK.MasterData.BL.Features.V0.Customer;
using CYNOVIK.MasterData.BL.Features.V0.Documentstate;
using CYNOVIK.MasterData.BL.Features.V0.Employee;
using CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.V0.ShippingAddress;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Data;

namespace CYNOVIK.MasterData.BL.Features.V0.DeliveryNote;

/// <summary>
/// MediatR dispatches DeliveryNoteQuery to this handler, which builds each result list from three
/// injected contexts and the current-user resolver.
/// </summary>
public class DeliveryNoteQueryHandler : IRequestHandler<DeliveryNoteQuery, List<DeliveryNoteDto>>
{
	/// <summary>
	/// Master-data source for document states, agents, employees, customers and shipping addresses.
	/// </summary>
	private readonly MasterDataContextReadOnly _Context;
	/// <summary>
	/// Sales source, used only for the movement lines of each delivery note.
	/// </summary>
	private readonly SalesContextReadOnly _SalesContext;
	/// <summary>
	/// Holds the delivery-note document view that selects which notes are returned.
	/// </summary>
	private readonly ViewContext _ViewContext;
	/// <summary>
	/// Supplies the company that scopes the view query and the language that picks document-state
	/// descriptions.
	/// </summary>
	private readonly ICurrentUserResolverService  _CurrentUserResolverService;
	public DeliveryNoteQueryHandler(MasterDataContextReadOnly context, SalesContextReadOnly salesContext, ViewContext viewContext, ICurrentUserResolverService currentUserResolverService)
	{
		_Context = context;
		_SalesContext = salesContext;
		_ViewContext = viewContext;
		_CurrentUserResolverService = currentUserResolverService;
	}

    /// <summary>
    /// Returns an empty list when no view row matches, in which case none of the lookup or movement
    /// queries run.
    /// </summary>
    public async Task<List<DeliveryNoteDto>> Handle(DeliveryNoteQuery request, CancellationToken cancellationToken)
    {
	    var companyId = _CurrentUserResolverService.GetCompanyID();
	    _CurrentUserResolverService.GetUserID();
	    // Read once here and compared numerically inside the document-state projection below.
	    var language = _CurrentUserResolverService.GetUserLanguage();

	    // Throws when the resolver yields no usable company, so no query runs without a company
	    // filter.
	    Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId);
	    Ardalis.GuardClauses.Guard.Against.Null(request);

	    // The company filter is always applied. A null or whitespace Id or DocumentId adds no
	    // filter, so a request with both empty returns every delivery note of the company.
	    var q = _ViewContext.ViewVklieferscheine_Dokumente.Where(q => q.Firmaid == companyId);
	    if (!string.IsNullOrWhiteSpace(request.Id))
		    q = q.Where(q => q.Vklfsid == request.Id);
	    if (!string.IsNullOrWhiteSpace(request.DocumentId))
		    q = q.Where(q => q.Dokid == request.DocumentId);


	    // An empty foreign key becomes null; otherwise the DTO gets a placeholder that holds only
	    // the Id, which the loop further down replaces with the full record. Movements starts as
	    // an empty list so it is never null, even before it is filled.
	    var projection = await q.Select(q =>
		    new DeliveryNoteDto()
		    {
			    Id = q.Vklfsid,
			    DocumentId = q.Dokid,
			    Customer = string.IsNullOrEmpty(q.Kunid) ? null : new CustomerDto {Id = q.Kunid},
			    Shippingaddress = string.IsNullOrEmpty(q.Kzusadrid) ? null : new ShippingAddressDto() { Id = q.Kzusadrid },
			    Agent = string.IsNullOrEmpty(q.Vertrid) ? null : new AgentDto() { Id = q.Vertrid },
			    Documentstate = string.IsNullOrEmpty(q.Dokzustandid) ? null : new DocumentstateDto() { Id = q.Dokzustandid },
			    ResponsiblePerson = string.IsNullOrEmpty(q.Mitarbid) ? null: new EmployeeDto() { Id = q.Mitarbid },
			    Number = q.Vkkey,
			    Documentdate = q.Dokdatum,
			    Note = q.Dokbemerkung,
			    Movements = new(),
		    })
				   .ToListAsync(cancellationToken);


	    // Skips all lookups when there is nothing to enrich.
	    if (projection?.Count > 0)
	    {
		    List<string> agentIds;
		    List<string> responsiblePersonIds;
		    List<string> customerIds;
		    List<string?> shippingaddressIds;
		    // Loads every document state of the company, not only the ones referenced. A language
		    // value of 3 takes Bezeichnung3 and 2 takes Bezeichnung2, so a language of 1 or any
		    // other value falls back to Bezeichnung1.
		    var documentstates = await _Context.DokumenteZustaende
			    .Where(q => q.FirmaID == companyId)
			    .Select(q => new DocumentstateDto()
			    {
				    Id = q.ID,
				    Code = q.Kode,
				    State = q.Status,
				    Description = (int)language == 3 ? q.Bezeichnung3 : (int)language == 2 ? q.Bezeichnung2 : q.Bezeichnung1,
			    })
			    .ToListAsync(cancellationToken);
		    // Collects each agent Id once for the Contains filter. For example, notes with agents
		    // A, A and B give the list [A, B].
		    agentIds = projection
			    .Where(q => q.Agent != null)
			    .Select(q => q.Agent!.Id)
			    .ToList()
			    .Distinct()
			    .ToList();
		    // Keyed by Id so the loop can find each agent with TryGetValue instead of scanning a
		    // list.
		    var linkedAgents = await _Context.Vertreter
			    .Where(q => agentIds.Contains(q.ID))
			    .Select(q => new
			    {
				    ID = q.ID,
				    data = new AgentDto()
				    {
					    Id = q.ID,
					    Code = q.Kode,
					    Description = q.Adressen.Bezeichnung,
				    }
			    })
			    .ToDictionaryAsync(q => q.ID, q => q.data);

		    responsiblePersonIds = projection
			    .Where(q => q.ResponsiblePerson != null)
			    .Select(q => q.ResponsiblePerson!.Id)
			    .ToList()
			    .Distinct()
			    .ToList();
		    // Country becomes an empty string when the address has no country record, and the
		    // email and phone text is split into lists by the helpers.
		    var linkedEmployees = await _Context.Mitarbeiter
			    .Where(q => responsiblePersonIds.Contains(q.ID))
			    .Select(q => new
			    {
				    ID = q.ID,
				    data = new EmployeeDto()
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
					    Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode!.Trim() : "",
				    }
			    })
			    .ToDictionaryAsync(q => q.ID, q => q.data);

		    customerIds = projection
			    .Where(q => q.Customer != null)
			    .Select(q => q.Customer!.Id)
			    .ToList()
			    .Distinct()
			    .ToList();
		    // Currency and Country fall back to an empty string when the related record is
		    // missing, and Language does the same when KorrSprID is blank. Herkunft and
		    // MwStBerechnung are cast to the Origintype and VatCalculationtype enums.
		    var linkedCustomers = await _Context.Kunden
			    .Where(q => customerIds.Contains(q.ID))
			    .Select(q => new
			    {
				    ID = q.ID,
				    data = new CustomerDto()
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
					    Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode!.Trim() : "",
					    Currency = q.Waehrungen != null ? q.Waehrungen.Kode!.Trim() : "",
					    Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID!.Trim() : "",
					    IsoVatnumber = new IsoVatnumber()
					    {
						    VatNumber = q.Adressen.MwStNr,
						    Isocode = q.Adressen.IsoNr,
					    },
					    Taxnumber = q.Adressen.SteuerNr,
					    Origin = (Origintype?)(Origintype)q.Herkunft,
					    VatCalculation = (VatCalculationtype?)(VatCalculationtype)q.MwStBerechnung,
					    Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
					    EmailPEC = q.Adressen.EMailPEC,
					    Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
					    Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
					    Url = q.Adressen.Url,
				    }
			    })
		    .ToDictionaryAsync(q => q.ID, q => q.data);

		    // Starts empty so the TryGetValue calls in the loop still work when no note has a
		    // shipping address and the query below is skipped.
		    var linkedShippingaddresses = new Dictionary<string, ShippingAddressDto>();
		    shippingaddressIds = projection
			    .Where(q => q.Shippingaddress != null)
			    .Select(q => q.Shippingaddress!.Id)
			    .ToList()
			    .Distinct()
			    .ToList();
			 if (shippingaddressIds is not null && shippingaddressIds.Count() > 0)
			 {
				 linkedShippingaddresses = await _Context.KundenZusatzAdressen
					.Where(q => shippingaddressIds.Contains(q.ID))
					.Select(q => new
					{
						ID = q.ID,
						data = new ShippingAddressDto()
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
							Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode!.Trim() : "",
							Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID!.Trim() : "",
							IsoVatnumber = new IsoVatnumber()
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
						}
					})
					.ToDictionaryAsync(q => q.ID, q => q.data);
			 }


			 // When a lookup finds no record for an Id, the Id-only placeholder stays on the note.
			 // Document state differs: FirstOrDefault sets it to null when the Id is not among the
			 // company's states.
			 foreach (var deliveryNote in projection)
		    {
			    if (deliveryNote.Customer != null && linkedCustomers.TryGetValue(deliveryNote.Customer.Id, out var customer))
				    deliveryNote.Customer = customer;
			    if (deliveryNote.Shippingaddress != null && linkedShippingaddresses.TryGetValue(deliveryNote.Shippingaddress.Id, out var shippingaddress))
				    deliveryNote.Shippingaddress = shippingaddress;
			    if (deliveryNote.Agent != null && linkedAgents.TryGetValue(deliveryNote.Agent.Id, out var agent))
				    deliveryNote.Agent = agent;
			    if (deliveryNote.Documentstate != null)
				    deliveryNote.Documentstate = documentstates.FirstOrDefault(q => q.Id == deliveryNote.Documentstate.Id);
			    if (deliveryNote.ResponsiblePerson != null && linkedEmployees.TryGetValue(deliveryNote.ResponsiblePerson.Id, out var employee))
				    deliveryNote.ResponsiblePerson = employee;

				// Runs one query per delivery note, so the number of round trips grows with the
				// result size. MeasurementUnit is built with Conversation fixed at 1 and Type
				// None, and ArticleCode is trimmed only when an article is linked.
				deliveryNote.Movements = await _SalesContext.VKLieferscheineBewegungen.Where(q => q.VKLfsID == deliveryNote.Id)
				    .Select(q =>
					    new DeliveryNotemovementDto
					    {
						    Id = q.ID,
						    DeliveryNoteId = q.VKLfsID,
						    Position = q.Position,
						    ArticleId = q.ArtID,
						    ArticleCode = q.Artikel != null ? q.Artikel.Kode.Trim() : null,
						    MeasurementUnit = q.Masseinheiten != null ? new MeasurementUnitDto()
						    {
							    Id = q.Masseinheiten.ID,
							    Code = q.Masseinheiten.Kode,
							    Conversation = 1,
							    Type = MeasurementUnittype.None
						    } : null,
						    Description = q.ZeilenTextNoHTML,
						    Quantity = q.Menge,
						    Note = q.Bemerkung,
					    })
					    .ToListAsync(cancellationToken);
		    }
	    }

	    // The same list instances that were projected, now updated in place by the loop.
	    return projection;
    }
}
