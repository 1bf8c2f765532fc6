/*
 * Returns the offers of the caller's company, read from a document view and optionally narrowed by
 * offer id and document id. Each offer first carries stub references that hold only an id. Those
 * stubs are then replaced by full DTOs, using one batched lookup per reference type (currency,
 * customer, shipping address, shipment medium, shipment method), each collected into a dictionary
 * keyed by id. Afterwards, for each offer in turn, its movement lines are queried in the user's
 * language and tip texts are attached to them. The list is returned in the order the view query
 * produced it.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Currency;
using CYNOVIK.MasterData.BL.Features.V0.Customer;
using CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.V0.ShippingAddress;
using CYNOVIK.MasterData.BL.Features.V0.Shipmentmedium;
using CYNOVIK.MasterData.BL.Features.V0.Shipmentmethod;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Offer;

public class OfferQueryHandler : IRequestHandler<OfferQuery, List<OfferDto>>
{
	/// <summary>
	/// Source of the lookup tables for currencies, customers, shipping addresses, shipment media,
	/// shipment methods and tips.
	/// </summary>
	private readonly MasterDataContext _Context;
	/// <summary>
	/// Source of the offer header view and the movement report view.
	/// </summary>
	private readonly ViewContext _ViewContext;

	/// <summary>
	/// Supplies the company id, which scopes the offer query, and the language used to pick
	/// movement rows.
	/// </summary>
	private readonly ICurrentUserResolverService _CurrentUserResolverService;

	public OfferQueryHandler(MasterDataContext context, ViewContext viewContext,
		ICurrentUserResolverService currentUserResolverService)
	{
		_Context = context;
		_ViewContext = viewContext;
		_CurrentUserResolverService = currentUserResolverService;
	}

	public async Task<List<OfferDto>> Handle(OfferQuery request, CancellationToken cancellationToken)
	{
		// User id is read here but not used further in this method.
		var companyId = _CurrentUserResolverService.GetCompanyID();
		var userId = _CurrentUserResolverService.GetUserID();
		var language = _CurrentUserResolverService.GetUserLanguage();

		// An empty or whitespace company id throws before any query runs.
		Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
		Guard.Against.Null(request, nameof(request));

		// The company filter is always applied. The optional filters below are ANDed onto it, and
		// a blank value skips its filter. For example, Id "A1" with an empty DokId returns every
		// document row of offer A1 within the company.
		var query = _ViewContext.ViewAngebote_Dokumente
			.Where(q => q.Firmaid == companyId)
			;

		if (!string.IsNullOrWhiteSpace(request.Id))
			query = query.Where(q => q.Angid == request.Id);

		if (!string.IsNullOrWhiteSpace(request.DokId))
			query = query.Where(q => q.Dokid == request.DokId);

		// Each reference becomes a stub holding only its id when its key column is non-empty, and
		// null otherwise. Movements starts empty and is filled per offer in the loop below.
		var listDb = await query.Select(q => new OfferDto
		{
			Id = q.Angid,
			DocumentId = q.Dokid,
			Customer = string.IsNullOrEmpty(q.Kunid)
				? null
				: new CustomerDto()
				{
					Id = q.Kunid
				},
			Shippingaddress = string.IsNullOrEmpty(q.Kzusadrid)
				? null
				: new ShippingAddressDto()
				{
					Id = q.Kzusadrid
				},
			Currency = string.IsNullOrEmpty(q.Waehrid)
				? null
				: new CurrencyDto()
				{
					Id = q.Waehrid
				},
			Number = q.Angkey,
			Documentdate = q.Dokdatum,
			Deliverydate = q.Angtermindatum,
			AgentId = q.Vertrid,
			AgentId2 = q.Vertrid2,
			DeliveryConditionId = q.Liefbedid,
			DeliveryConditionAmount = q.Dokliefbedwertow,
			InvoiceAbsoluteDiscountAmount = q.Dokrechnungsrabattabsow,
			Shipmentmedium = string.IsNullOrEmpty(q.Versmittelid)
				? null
				: new ShipmentmediumDto()
				{
					Id = q.Versmittelid
				},
			Shipmentmethod = string.IsNullOrEmpty(q.Versartid)
				? null
				: new ShipmentmethodDto()
				{
					Id = q.Versartid
				},
			PaymentmethodId = q.Zartid,
			Cig = q.Dokcig,
			Cup = q.Dokcup,
			CustomerRequestDate = q.Angkunanfragedatum,
			CustomerRequestNumber = q.Angkunanfragenummer,
			DesiredDate = q.Angwunschtermindatum,

			Movements = new List<OffermovementDto>(),
		})
			.ToListAsync(cancellationToken)
			;

		// With no offers, all enrichment is skipped and the empty list is returned.
		if (listDb?.Count > 0)
		{
			//Currency
			var currencyIds = listDb.Select(q => q.Currency?.Id)
				.ToList()
				.Distinct();

			// The id list can include null for offers without a currency. Such offers are left
			// alone in the loop below, because it checks for a null Currency first.
			var currency = await _Context.Waehrungen
				.Where(q => currencyIds.Contains(q.ID))
				.Select(q => new
				{
					ID = q.ID,
					data = new CurrencyDto()
					{
						Id = q.ID,
						Symbol = q.Kode,
					},
				})
				.ToDictionaryAsync(q => q.ID, q => q.data);

			//Customer
			var customerIds = listDb.Where(q => q.Customer != null)
				.Select(q => q.Customer.Id)
				.ToList()
				.Distinct();

			// Missing country, currency or language become empty strings, not null. Origin and
			// VatCalculation are cast to their enums only when the stored value is present. The
			// helper methods turn the stored email, phone and fax values into lists.
			var customer = await _Context.Kunden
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
						Country = q.Adressen.Landesbezeichnungen != null
							? q.Adressen.Landesbezeichnungen.Kode.Trim()
							: "",
						Currency = q.Waehrungen != null
							? q.Waehrungen.Kode.Trim()
							: "",
						Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID)
							? q.Adressen.KorrSprID.Trim()
							: "",
						IsoVatnumber = new IsoVatnumber()
						{
							VatNumber = q.Adressen.MwStNr,
							Isocode = q.Adressen.IsoNr,
						},
						Taxnumber = q.Adressen.SteuerNr,
						Origin = q.Herkunft != null
							? (Origintype?)q.Herkunft
							: null,
						VatCalculation = q.MwStBerechnung != null
							? (VatCalculationtype?)q.MwStBerechnung
							: null,
						Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
						EmailPEC = q.Adressen.EMailPEC,
						Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
						Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
						Url = q.Adressen.Url,
					},
				})
				.ToDictionaryAsync(q => q.ID, q => q.data);


			//Shippingaddress
			var shippingAddress = new Dictionary<string, ShippingAddressDto>();
			// Unlike the other lookups, this query runs only when at least one offer has a
			// shipping address. Otherwise the dictionary stays empty and every TryGetValue below
			// misses.
			var shippingaddressIds = listDb.Where(q => q.Shippingaddress != null)
				.Select(q => q.Shippingaddress.Id)
				.ToList()
				.Distinct();

			if (shippingaddressIds != null && shippingaddressIds.Count() > 0)
			{
				shippingAddress = await _Context.KundenZusatzAdressen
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
							Country = q.Adressen.Landesbezeichnungen != null
							? q.Adressen.Landesbezeichnungen.Kode.Trim()
							: "",
							Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID)
							? q.Adressen.KorrSprID.Trim()
							: "",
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
						},
					})
					.ToDictionaryAsync(q => q.ID, q => q.data);
			}

			//Shipmentmedium
			var shipmentmediumIds = listDb.Select(q => q.Shipmentmedium?.Id)
					.ToList()
					.Distinct();

			// Shipment media are reduced to id and code.
			var shipmentmedium = await _Context.Versandmittel
					.Where(q => shipmentmediumIds.Contains(q.ID))
					.Select(q => new
					{
						ID = q.ID,
						data = new ShipmentmediumDto()
						{
							Id = q.ID,
							Code = q.Kode,
						},
					})
					.ToDictionaryAsync(q => q.ID, q => q.data);

			//Shipmentmethod
			var shipmentmethodIds = listDb.Select(q => q.Shipmentmethod?.Id)
				.ToList()
				.Distinct();

			// Shipment methods are reduced to id and code, mirroring shipment media.
			var shipmentmethod = await _Context.Versandarten
					.Where(q => shipmentmethodIds.Contains(q.ID))
					.Select(q => new
					{
						ID = q.ID,
						data = new ShipmentmethodDto()
						{
							Id = q.ID,
							Code = q.Kode,
						},
					})
					.ToDictionaryAsync(q => q.ID, q => q.data);

			// A stub is replaced only when its id was found. An id missing from its lookup table
			// keeps the stub with just the id; for example, currency id "X" with no matching row
			// stays CurrencyDto { Id = "X" }. Movements are queried once per offer, so the number
			// of round trips grows with the number of offers.
			foreach (var offer in listDb)
			{
				if (offer.Currency != null && currency.TryGetValue(offer.Currency.Id, out var currencyDto))
					offer.Currency = currencyDto;

				if (offer.Customer != null && customer.TryGetValue(offer.Customer.Id, out var customerDto))
					offer.Customer = customerDto;

				if (offer.Shippingaddress != null && shippingAddress.TryGetValue(offer.Shippingaddress.Id, out var shippingaddressDto))
					offer.Shippingaddress = shippingaddressDto;

				if (offer.Shipmentmedium != null && shipmentmedium.TryGetValue(offer.Shipmentmedium.Id, out var shipmentmediumDto))
					offer.Shipmentmedium = shipmentmediumDto;

				if (offer.Shipmentmethod != null && shipmentmethod.TryGetValue(offer.Shipmentmethod.Id, out var shipmentmethodDto))
					offer.Shipmentmethod = shipmentmethodDto;

				//Movements
				var movements = await _ViewContext.ViewAngebotebew_Reports
					.Where(q => q.Id == offer.Id
						&& q.Sprid == CommonHelper.GetRadixSprId(language))
					.Select(q => new OffermovementDto
					{
						Id = q.Bewid,
						OfferId = q.Id,
						Position = q.Bewposition,
						Article = string.IsNullOrEmpty(q.Artid)
							? null
							: new ArticleDto
							{
								Id = q.Artid,
								Code = q.Artkode
							},
						MeasurementUnit = string.IsNullOrEmpty(q.Massid)
							? null
							: new MeasurementUnitDto
							{
								Id = q.Massid,
								Code = q.Masskode,
								Conversation = 1,
								Type = MeasurementUnittype.None
							},
						Description = q.Bewzeilentextnohtml,
						Quantity = q.Bewmenge,
						Price = (double)q.Bewpreisow,
						Discount1 = q.Bewzeilenrabatt1,
						Discount2 = q.Bewzeilenrabatt2,
						Amount = (double)q.Bewgesamtpreisow,
					})
					.ToListAsync(cancellationToken);

				// These rows replace the empty list set in the projection. They are matched on
				// offer id and on the language code that CommonHelper derives from the user
				// language. Every measurement unit gets Conversation 1 and type None, and Price
				// and Amount are cast to double.
				offer.Movements = movements;

				// Tips are fetched only when the offer has movements, using the ids of those
				// movements as the filter.
				if (offer.Movements?.Count > 0)
				{
					var hinweiseTexts = await _Context.Hinweise
						.Where(q => offer.Movements.Select(q => q.Id).ToList().Contains(q.AngBewID))
						.Select(q => new { q.AngBewID, q.Text })
						.ToListAsync(cancellationToken)
						;

					// Each tip goes to the first movement with the same id. When several tips
					// share one movement id, each assignment overwrites the previous one, so the
					// last tip in result order remains. Tips whose id matches no movement are
					// ignored.
					foreach (var tip in hinweiseTexts)
					{
						var movement = offer.Movements.Where(q => q.Id == tip.AngBewID).FirstOrDefault();
						if (movement != null)
							movement.Tip = tip.Text;
					}
				}
			}
		}

		// Offers keep the view's query order, and each one holds its enriched references and
		// movements.
		return listDb;
	}
}
