/*
 * Answers three MediatR requests about offer documents from one shared filtered query over the
 * ViewAngebote_Dokumente view. GetOfferQueryWithFilters limits rows to the current user's company
 * and an optional raw SQL condition, then narrows them by offer id, document id and a document
 * date range. The list and count handlers project or count that query directly. The full offer
 * handler first reads offers as DTOs that hold only foreign ids, then loads each related entity
 * set into a dictionary keyed by ID. It also loads row movements, their tips and additional
 * fields, and finally swaps the id-only stubs for the loaded objects.
 */
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Offer
{
	/// <summary>
	/// One handler class serves the detail, the id/code list and the count request, so all three
	/// share the same company scoping and filter rules.
	/// </summary>
	public class OfferQueryHandler : IRequestHandler<OfferQuery, List<OfferDto>>,
		IRequestHandler<OfferListQuery, List<Common.ValueObjects.IdCodeDescription>>,
		IRequestHandler<OfferCountQuery, long>
	{
		#region Private properties

		/// <summary>
		/// Used only to send AdditionalFieldQuery requests, so additional fields come from another
		/// handler rather than from a direct table read.
		/// </summary>
		private readonly IMediator mediator;
		/// <summary>
		/// Source of the lookup tables (Waehrungen, Kunden, Vertreter and others) and of Hinweise;
		/// inside the offer handler it must be reached as this.context, because a local anonymous
		/// object is also named context.
		/// </summary>
		private readonly MasterDataContext context;
		/// <summary>
		/// Read-only sales context that supplies VKTransportgruende and the AngeboteBewegungen
		/// movement rows.
		/// </summary>
		private readonly SalesContextReadOnly salesContextReadOnly;
		/// <summary>
		/// Holds the ViewAngebote_Dokumente set that every query in this class starts from.
		/// </summary>
		private readonly ViewContext viewContext;
		/// <summary>
		/// Supplies the company id used to scope every query and the language that picks lookup
		/// descriptions.
		/// </summary>
		private readonly ICurrentUserResolverService currentUserResolverService;

		#endregion Private properties

		#region Constructor

		public OfferQueryHandler(
				IMediator mediator,
				MasterDataContext context,
				SalesContextReadOnly salesContextReadOnly,
				ViewContext viewContext,
				ICurrentUserResolverService currentUserResolverService
			)
		{
			this.mediator = mediator;
			this.context = context;
			this.salesContextReadOnly = salesContextReadOnly;
			this.viewContext = viewContext;
			this.currentUserResolverService = currentUserResolverService;
		}

		#endregion Constructor

		#region Methods

		/// <summary>
		/// Builds, but does not run, the query shared by all three handlers; each optional filter
		/// is applied only when its value is set, so an empty request returns every offer of the
		/// company. The cancellation token is not used here because nothing is executed yet.
		/// </summary>
		public IQueryable<ViewAngebote_DokumenteDb> GetOfferQueryWithFilters(OfferBaseQuery request, CancellationToken cancellationToken)
		{
			var companyId = this.currentUserResolverService.GetCompanyID();
			// {0} is a FromSqlRaw parameter placeholder, filled with the company id below, not
			// text spliced into the SQL.
			var sql = "Select * from ViewAngebote_Dokumente where ViewAngebote_Dokumente.firmaid = {0}";
			if (!string.IsNullOrWhiteSpace(request.AdditionalWhere))
			{
				// FromSqlRaw treats the string as a format pattern, so literal braces in the extra
				// condition are doubled; for example "code = '{a}'" becomes "code = '{{a}}'",
				// which formatting turns back into the single-brace text instead of reading it as
				// a placeholder. The condition is wrapped in parentheses so that an OR inside it
				// cannot escape the company filter.
				sql += " and (" + request.AdditionalWhere.Replace("{", "{{").Replace("}", "}}") + ")";
			}

			IQueryable<ViewAngebote_DokumenteDb> query;
			// A null company id is sent as an empty string, which matches only rows whose firmaid
			// is empty.
			query = this.viewContext.ViewAngebote_Dokumente.FromSqlRaw(sql, companyId ?? string.Empty);

			// The LINQ filters below are composed on top of the raw SQL, so EF runs them as an
			// outer query around it.
			if (!string.IsNullOrWhiteSpace(request.Id))
			{
				query = query.Where(q => q.Angid == request.Id);
			}

			if (!string.IsNullOrWhiteSpace(request.DokId))
			{
				query = query.Where(q => q.Dokid == request.DokId);
			}

			if (request.From != null)
			{
				// DateTime.MinValue counts as "no lower bound", so a default date does not filter
				// anything.
				if (request.From.Value > DateTime.MinValue)
				{
					query = query.Where(q => q.Dokdatum >= request.From.Value);
				}
			}

			if (request.Until != null)
			{
				// The same rule applies to the upper bound, and both bounds are inclusive: From
				// 2020-01-01 and Until 2020-01-31 keep documents dated on either day.
				if (request.Until.Value > DateTime.MinValue)
				{
					query = query.Where(q => q.Dokdatum <= request.Until.Value);
				}
			}

			return query;
		}

		/// <summary>
		/// Returns one IdCodeDescription per matching offer for picker-style lists, with the
		/// document date as text in Description.
		/// </summary>
		public async Task<List<Common.ValueObjects.IdCodeDescription>> Handle(OfferListQuery request, CancellationToken cancellationToken)
		{
			var query = GetOfferQueryWithFilters(request, cancellationToken);
			// Sorting happens after projection, so it orders by Angkey through the Code property,
			// and the whole list is read in one round trip.
			var result = await query
								.Select(q => new Common.ValueObjects.IdCodeDescription()
								{
									Id = q.Angid,
									Code = q.Angkey,
									Description = q.Dokdatum.ToString()
								})
								.OrderBy(q => q.Code)
								.ToListAsync(cancellationToken);

			return result;
		}

		/// <summary>
		/// Counts the same filtered rows that the other handlers would return, so counts and lists
		/// stay consistent for the same request.
		/// </summary>
		public Task<long> Handle(OfferCountQuery request, CancellationToken cancellationToken)
		{
			var query = GetOfferQueryWithFilters(request, cancellationToken);
			// The task is returned without awaiting; the caller's await surfaces any database
			// error.
			var result = query.LongCountAsync(cancellationToken);

			return result;
		}

		/// <summary>
		/// Loads full offer DTOs in three stages: read the filtered offer rows, bulk-load every
		/// related record by the collected ids, then map the loaded records onto each offer.
		/// </summary>
		public async Task<List<OfferDto>> Handle(OfferQuery request, CancellationToken cancellationToken)
		{
			var companyId = this.currentUserResolverService.GetCompanyID();
			this.currentUserResolverService.GetUserID();
			// The language chooses descriptions: for currencies English takes Bezeichnung3,
			// Italian takes Bezeichnung2 and any other language takes Bezeichnung1; payment types
			// pass it to CommonHelper.GetLanguageDescription.
			var language = this.currentUserResolverService.GetUserLanguage();

			// Throws before any query runs if the current user has no company id.
			Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
			Ardalis.GuardClauses.Guard.Against.Null(request, nameof(request));

			var query = GetOfferQueryWithFilters(request, cancellationToken);
			// Each related object is created only when its id column is non-empty and then holds
			// just that Id; these stubs mark which lookups are needed and are replaced during
			// mapping. Movements starts as an empty list so that an offer never has a null
			// collection.
			var listResult = await query.Select(q => new OfferDto()
			{
				Id = q.Angid,
				DocumentId = q.Dokid,
				Customer = !String.IsNullOrEmpty(q.Kunid) ? new OfferCustomerDto()
				{
					Id = q.Kunid
				} : null,
				ShippingAddress = !String.IsNullOrEmpty(q.Kzusadrid) ? new OfferShippingAddressDto()
				{
					Id = q.Kzusadrid
				} : null,
				Currency = !String.IsNullOrEmpty(q.Waehrid) ? new Common.ValueObjects.IdCodeDescription()
				{
					Id = q.Waehrid
				} : null,
				Number = q.Angkey,
				DocumentDate = q.Dokdatum,
				DeliveryDate = q.Angtermindatum,
				Agent = !String.IsNullOrEmpty(q.Vertrid) ? new Common.ValueObjects.IdCodeDescription()
				{
					Id = q.Vertrid
				} : null,
				Agent2 = !String.IsNullOrEmpty(q.Vertrid2) ? new Common.ValueObjects.IdCodeDescription()
				{
					Id = q.Vertrid2
				} : null,
				DeliveryCondition = !String.IsNullOrEmpty(q.Liefbedid) ? new Common.ValueObjects.IdCodeDescription()
				{
					Id = q.Liefbedid
				} : null,

				DeliveryConditionAmount = q.Dokliefbedwertow,
				InvoiceAbsoluteDiscountAmount = q.Dokrechnungsrabattabsow,
				ShipmentMedium = !String.IsNullOrEmpty(q.Versmittelid) ? new Common.ValueObjects.IdCodeDescription()
				{
					Id = q.Versmittelid
				} : null,
				ShipmentMethod = !String.IsNullOrEmpty(q.Versartid) ? new Common.ValueObjects.IdCodeDescription()
				{
					Id = q.Versartid
				} : null,
				PaymentType = !String.IsNullOrEmpty(q.Zartid) ? new Common.ValueObjects.IdCodeDescription()
				{
					Id = q.Zartid
				} : null,
				TransportReason = !String.IsNullOrEmpty(q.Vktransportid) ? new Common.ValueObjects.IdCodeDescription()
				{
					Id = q.Vktransportid
				} : null,
				Cig = q.Dokcig,
				Cup = q.Dokcup,
				CustomerRequestDate = q.Angkunanfragedatum,
				CustomerRequestNumber = q.Angkunanfragenummer,
				DesiredDate = q.Angwunschtermindatum,

				Movements = new(),
			})
				.ToListAsync(cancellationToken);

			// With no matching offers the enrichment is skipped and the empty list is returned as
			// is.
			if (listResult?.Count > 0)
			{
				// Collects the distinct foreign ids per entity type so that each lookup table is
				// queried once for the whole page of offers rather than once per offer. The lists
				// built with ?. can include a null entry for offers that lack that reference.
				var context = new
				{
					currencyIds = listResult.Select(q => q.Currency?.Id).Distinct().ToList(),
					customerIds = listResult.Where(q => q.Customer != null).Select(q => q.Customer.Id).Distinct().ToList(),
					shippingAddressIds = listResult.Where(q => q.ShippingAddress != null).Select(q => q.ShippingAddress.Id).Distinct().ToList(),
					agentIds = new List<string>(),
					deliveryConditionIds = listResult.Select(q => q.DeliveryCondition?.Id).Distinct().ToList(),
					shipmentMediumIds = listResult.Select(q => q.ShipmentMedium?.Id).Distinct().ToList(),
					shipmentMethodIds = listResult.Select(q => q.ShipmentMethod?.Id).Distinct().ToList(),
					paymentTypeIds = listResult.Select(q => q.PaymentType?.Id).Distinct().ToList(),
					transportReasonIds = listResult.Select(q => q.TransportReason?.Id).Distinct().ToList(),

					offerIds = listResult.Select(q => q.Id).Distinct().ToList(),
					offerMovementIds = new List<string>(),
				};

				// Document ids are kept in offer order and not deduplicated; they key the
				// additional field lookup.
				var documentIds = listResult.Select(q => q.DocumentId).ToList();

				context.agentIds.AddRange(listResult.Where(q => q.Agent != null).Select(q => q.Agent.Id).Distinct().ToList());
				// Both agent columns share one id list and one lookup dictionary; each column is
				// deduplicated on its own, so an id used in both appears twice, which Contains
				// tolerates.
				context.agentIds.AddRange(listResult.Where(q => q.Agent2 != null).Select(q => q.Agent2.Id).Distinct().ToList());

				/* Currency Details */
				var currenciesDictionary = await this.context.Waehrungen
					.Where(q => context.currencyIds.Contains(q.ID))
					.Select(q => new
					{
						ID = q.ID,
						data = new Common.ValueObjects.IdCodeDescription()
						{
							Id = q.ID,
							Code = q.Kode,
							Description = language == UserLanguage.English ? q.Bezeichnung3 : (language == UserLanguage.Italian ? q.Bezeichnung2 : q.Bezeichnung1)
						}
					})
					.ToDictionaryAsync(
						q => q.ID,
						q => q.data,
						cancellationToken
					);
					/* Currency Details */

				/* Customer Details */
				var customersDictionary = await this.context.Kunden
					.Where(q => context.customerIds.Contains(q.ID))
					.Select(q => new
					{
						ID = q.ID,
						data = new OfferCustomerDto()
						{
							Id = q.ID,
							Number = q.Nummer,
							Description = q.Adressen.Bezeichnung,
							Description2 = q.Adressen.Zusatz,
							Street = q.Adressen.Strasse,
							StreetNumber = q.Adressen.Hausnummer,
							PostalCode = q.Adressen.PLZ,
							Town = q.Adressen.Ort,
							Province = q.Adressen.Provinz,
							Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
							Currency = q.Waehrungen != null ? q.Waehrungen.Kode.Trim() : "",
							Language = !String.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
							IsoVatNumber = new Common.ValueObjects.IsoVatnumber()
							{
								VatNumber = q.Adressen.MwStNr,
								Isocode = q.Adressen.IsoNr
							},
							TaxNumber = q.Adressen.SteuerNr,
							Email = Common.Helpers.EmailHelper.ValueToEmailList(q.Adressen.EMail),
							EmailPEC = q.Adressen.EMailPEC,
							Phone = Common.Helpers.PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
							Fax = Common.Helpers.FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
							Url = q.Adressen.Url
						}
					})
					.ToDictionaryAsync(
						q => q.ID,
						q => q.data,
						cancellationToken
					);
				/* Customer Details */

				/* Shipping Details */
				var shippingAddressesDictionary = new Dictionary<string, OfferShippingAddressDto>();
				// Only shipping addresses skip the query when no id was collected; the other
				// lookups run even with an empty id list. ToDictionaryAsync throws if a lookup
				// query returns the same ID twice.
				if (context.shippingAddressIds.Any())
				{
					shippingAddressesDictionary = await this.context.KundenZusatzAdressen
					.Where(q => context.shippingAddressIds.Contains(q.ID))
					.Select(q => new
					{
						ID = q.ID,
						data = new OfferShippingAddressDto()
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
							Language = !String.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
							IsoVatNumber = new Common.ValueObjects.IsoVatnumber()
							{
								VatNumber = q.Adressen.MwStNr,
								Isocode = q.Adressen.IsoNr
							},
							TaxNumber = q.Adressen.SteuerNr,
							Email = Common.Helpers.EmailHelper.ValueToEmailList(q.Adressen.EMail),
							EmailPEC = q.Adressen.EMailPEC,
							Phone = Common.Helpers.PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
							Fax = Common.Helpers.FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
							Url = q.Adressen.Url
						}
					})
					.ToDictionaryAsync(
						q => q.ID,
						q => q.data,
						cancellationToken
					);
				}
				/* Shipping Details */

				/* Agent Details */
				var agentsDictionary = await this.context.Vertreter
					.Where(q => context.agentIds.Contains(q.ID))
					.Select(q => new
					{
						ID = q.ID,
						data = new Common.ValueObjects.IdCodeDescription()
						{
							Id = q.ID,
							Code = q.Kode,
							Description = q.Adressen.Bezeichnung,
						}
					})
					.ToDictionaryAsync(
						q => q.ID,
						q => q.data,
						cancellationToken
					);
				/* Agent Details */

				/* Delivery Details */
				var deliveryConditionsDictionary = await this.context.Lieferbedingungen
					.Where(q => context.deliveryConditionIds.Contains(q.ID))
					.Select(q => new
					{
						ID = q.ID,
						data = new Common.ValueObjects.IdCode()
						{
							Id = q.ID,
							Code = q.Kode,
						}
					})
					.ToDictionaryAsync(
						q => q.ID,
						q => q.data,
						cancellationToken
					);
				/* Delivery Details */

				/* Shipment Medium Details */
				var shipmentMediumsDictionary = await this.context.Versandmittel
					.Where(q => context.shipmentMediumIds.Contains(q.ID))
					.Select(q => new
					{
						ID = q.ID,
						data = new Common.ValueObjects.IdCode()
						{
							Id = q.ID,
							Code = q.Kode,
						}
					})
					.ToDictionaryAsync(
						q => q.ID,
						q => q.data,
						cancellationToken
					);
				/* Shipment Medium Details */

				/* Shipment Method Details */
				var shipmentMethodsDictionary = await this.context.Versandarten
					.Where(q => context.shipmentMethodIds.Contains(q.ID))
					.Select(q => new
					{
						ID = q.ID,
						data = new Common.ValueObjects.IdCode()
						{
							Id = q.ID,
							Code = q.Kode,
						}
					})
					.ToDictionaryAsync(
						q => q.ID,
						q => q.data,
						cancellationToken
					);
				/* Shipment Method Details */

				/* Payment Types Details */
				var paymentTypesDictionary = await this.context.Zahlungsarten
					.Where(q => context.paymentTypeIds.Contains(q.ID))
					.Select(q => new
					{
						ID = q.ID,
						data = new Common.ValueObjects.IdCodeDescription()
						{
							Id = q.ID,
							Code = q.Kode,
							Description = Common.Helpers.CommonHelper.GetLanguageDescription(language, q.KurzBez1, q.KurzBez2, q.KurzBez3)
						}
					})
					.ToDictionaryAsync(
						q => q.ID,
						q => q.data,
						cancellationToken
					);
				/* Payment Types Details */

				/* TransportReasons Details */
				var transportReasonsDictionary = await this.salesContextReadOnly.VKTransportgruende
					.Where(q => context.transportReasonIds.Contains(q.ID))
					.Select(q => new
					{
						ID = q.ID,
						data = new Common.ValueObjects.IdCode()
						{
							Id = q.ID,
							Code = q.Kode,
						}
					})
					.ToDictionaryAsync(
						q => q.ID,
						q => q.data,
						cancellationToken
					);
				/* TransportReasons Details */

				/* Row Movement Details */
				var movementResult = await salesContextReadOnly.AngeboteBewegungen
								.Where(q => context.offerIds.Contains(q.AngID))
									.Select(q => new OffermovementDto()
									{
										Id = q.ID,
										OfferId = q.AngID,
										Position = q.Position,
										Article = q.Artikel != null ? new Common.ValueObjects.IdCode()
										{
											Id = q.ArtID,
											Code = q.Artikel.Kode.Trim()
										} : null,
										MeasurementUnit = q.Masseinheiten != null ? new Common.ValueObjects.IdCode()
										{
											Id = q.MassID,
											Code = q.Masseinheiten.Kode.Trim()
										} : null,
										Description = q.ZeilenTextNoHTML,
										Quantity = q.Menge,
										Price = q.PreisOW,
										Discount1 = q.ZeilenRabatt1,
										Discount2 = q.ZeilenRabatt2,
										Amount = q.GesamtPreisOW,
										Note = q.Bemerkung
									})
							.OrderBy(q => q.Position)
							.ThenBy(q => q.Id)
							.ToListAsync(cancellationToken);

				// Must run after the movement query, because tips are matched by movement id. The
				// movements are sorted by Position, then Id, so each offer's rows keep that order
				// after they are split up during mapping.
				context.offerMovementIds.AddRange(movementResult.Select(q => q.Id).Distinct());
				/* Tip */
				var tipResult = await this.context.Hinweise
								.Where(q => context.offerMovementIds.Contains(q.AngBewID))
								.Select(q => new
								{
									q.AngBewID,
									q.Text
								}).ToListAsync(cancellationToken);

				// Several tips for one movement are joined with the platform newline, so tips "A"
				// and "B" become "A" + Environment.NewLine + "B"; movements without tips keep Tip
				// unset.
				if (tipResult.Any())
				{
					foreach (var movement in movementResult)
					{
						var movementTipsText = tipResult.Where(q => q.AngBewID == movement.Id).Select(q => q.Text).ToList();
						if (movementTipsText.Any())
						{
							movement.Tip = string.Join(Environment.NewLine, movementTipsText);
						}
					}
				}
				/* Tip */

				var additionalFieldsList = new List<AdditionalFieldDto>();
				// Document ids are passed in chunks from SplitStringList with 500 as its size
				// argument, and each chunk becomes one AdditionalFieldQuery of type Sales; the
				// results of all chunks are gathered into one list.
				foreach (var item in Common.Helpers.CommonHelper.SplitStringList(documentIds, 500))
				{
					var additionalFieldsResult = await this.mediator.Send(new AdditionalFieldQuery()
					{
						FkIds = item,
						Type = AdditionalfieldType.Sales
					}, cancellationToken);
					additionalFieldsList.AddRange(additionalFieldsResult);
				}

				/* Data Mapping */
				foreach (var offer in listResult)
				{

					// When an id is missing from its dictionary, the id-only stub stays in place,
					// so a dangling reference still shows its Id, with Code and Description unset.
					if (offer.Currency != null)
					{
						if (currenciesDictionary.TryGetValue(offer.Currency.Id, out var value))
						{
							offer.Currency = value;
						}
					}

					if (offer.Customer != null)
					{
						if (customersDictionary.TryGetValue(offer.Customer.Id, out var value))
						{
							offer.Customer = value;
						}
					}

					if (offer.ShippingAddress != null)
					{
						if (shippingAddressesDictionary.TryGetValue(offer.ShippingAddress.Id, out var value))
						{
							offer.ShippingAddress = value;
						}
					}

					if (offer.ShipmentMedium != null)
					{
						if (shipmentMediumsDictionary.TryGetValue(offer.ShipmentMedium.Id, out var value))
						{
							offer.ShipmentMedium = value;
						}
					}

					if (offer.ShipmentMethod != null)
					{
						if (shipmentMethodsDictionary.TryGetValue(offer.ShipmentMethod.Id, out var value))
						{
							offer.ShipmentMethod = value;
						}
					}

					if (offer.PaymentType != null)
					{
						if (paymentTypesDictionary.TryGetValue(offer.PaymentType.Id, out var value))
						{
							offer.PaymentType = value;
						}
					}

					if (offer.Agent != null)
					{
						if (agentsDictionary.TryGetValue(offer.Agent.Id, out var value))
						{
							offer.Agent = value;
						}
					}

					if (offer.Agent2 != null)
					{
						// Agent2 is resolved from the same dictionary as Agent, because both id
						// sets were loaded together.
						if (agentsDictionary.TryGetValue(offer.Agent2.Id, out var value))
						{
							offer.Agent2 = value;
						}
					}

					if (offer.DeliveryCondition != null)
					{
						if (deliveryConditionsDictionary.TryGetValue(offer.DeliveryCondition.Id, out var value))
						{
							offer.DeliveryCondition = value;
						}
					}

					if (offer.TransportReason != null)
					{
						if (transportReasonsDictionary.TryGetValue(offer.TransportReason.Id, out var value))
						{
							offer.TransportReason = value;
						}
					}

					// Additional fields are matched on DocumentId, not on the offer Id, so an
					// offer with none gets an empty list.
					offer.Additionalfields = additionalFieldsList?.Where(q => q.FkId == offer.DocumentId).ToList();

					// Each offer receives only its own movements, replacing the empty list set
					// during projection and keeping the Position, Id order.
					offer.Movements = movementResult.Where(q => q.OfferId == offer.Id).ToList();
				}
				/* Data Mapping */
			}


			// The same list instances read in the first query are returned, now filled in place by
			// the mapping loop.
			return listResult;
		}

		#endregion Methods
	}
}
