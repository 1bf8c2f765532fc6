/*
 * Reads the order line movements of the current user's company and returns them as
 * OrderMovementDto objects, narrowed to one movement ID or a set of order IDs when these are
 * given. Handle first runs one projected query against the sales database. It then uses IDs from
 * that result to look up parent serial numbers in the master-data database and summed reservations
 * in the warehouse database, both in batches. The lookups are merged in memory into DTOs, and the
 * flat option columns are turned into a typed OptionFields list. When no row matches, the method
 * returns null rather than an empty list.
 */
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Features.V1.DocumentState;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;
using MediatR;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Common.Helpers;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.MasterData.BL.Features.V1.Order;

public partial class OrderMovementQueryHandler : IRequestHandler<OrderMovementQuery, List<OrderMovementDto>>
{
	/// <summary>
	/// The company ID and language come from _client. The three database contexts are queried in
	/// sequence, each with the same cancellation token.
	/// </summary>
	public async Task<List<OrderMovementDto>> Handle(OrderMovementQuery request, CancellationToken cancellationToken)
	{
		// The guard below throws before any query is built when the client yields no usable
		// company ID, so no unfiltered query can run.
		string companyId = _client.GetCompanyID();
		// The language is captured once and used inside the projection to choose one of the three
		// document state descriptions.
		var language = _client.GetUserLanguage();
		Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));


		// This stays a deferred IQueryable until ToListAsync. The company filter is always
		// present, and the optional filters below are added to it with AND.
		var orderMovements = _salesDb.AuftraegeBewegungen
			.Where(q => q.FirmaID == companyId);

		// A null or whitespace Id means no ID filter, not a match on empty IDs.
		if (!string.IsNullOrWhiteSpace(request.Id))
			orderMovements = orderMovements.Where(q => q.ID == request.Id);


		// A null or empty OrderIds list returns movements of every order of the company. A
		// non-empty list is applied as a Contains filter on AufID.
		if (request.OrderIds != null && request.OrderIds.Any())
			orderMovements = orderMovements.Where(q => request.OrderIds.Contains(q.AufID));

		// Reihenfolge
		orderMovements = orderMovements
			.OrderBy(q => q.AufID)
			.ThenBy(q => q.Position)
			.ThenBy(q => q.ID);

		// The ordering by order, position and ID is kept all the way to the result, because retVal
		// is built by walking this list in sequence. Each navigation is null-checked, so a missing
		// article, unit, VAT code or document state gives a null IdCode or DTO instead of failing.
		// The codes taken from these lookups are trimmed.
		var orderMovementsList = await orderMovements
			.Select(q => new
			{
				q.ID,
				OrderId = q.AufID,
				q.Position,
				Article = q.Artikel != null ? new IdCode
				{
					Id = q.ArtID,
					Code = q.Artikel.Kode.Trim()
				} : null,
				Masseinheit = q.Masseinheiten != null ? new IdCode
				{
					Id = q.MassID,
					Code = q.Masseinheiten.Kode.Trim()
				} : null,
				q.ZeilenTextNoHTML,
				q.Menge,
				q.PreisOW,
				q.ZeilenRabatt1,
				q.ZeilenRabatt2,
				q.ZeilenRabatt3,
				q.ZeilenRabatt4,
				q.ZeilenRabatt5,
				q.PreisEingabeInkl,
				q.GesamtPreisOW,
				q.GesamtPreisInklOW,
				q.PreisInklOW,
				q.BestaetigtTerminDatum,
				q.WunschTerminDatum,
				q.TerminDatum,
				q.Bemerkung,
				q.Drucken,
				q.DruckenPreis,
				q.MengeGeliefert,
				q.SummenFeld,
				q.Gewicht,
				q.GewichtEinheit,
				q.PreisEinheit,
				q.WarenRabatt,
				q.Erledigt,
				q.KontoID,
				q.KoeID,
				q.KoaID,
				q.ZktrID,
				q.VaterSNID,
				Mwst = q.MwStKodes != null ? new IdCode
				{
					Id = q.MwStID,
					Code = q.MwStKodes.Kode.Trim()
				} : null,
				DocumentState = q.DokumenteZustaende != null ? new DocumentStateDto
				{
					Id = q.DokZustandID,
					Code = q.DokumenteZustaende.Kode.Trim(),
					Description = CommonHelper.GetLanguageDescription(language, q.DokumenteZustaende.Bezeichnung1, q.DokumenteZustaende.Bezeichnung2, q.DokumenteZustaende.Bezeichnung3),
					State = (Common.Enums.DocumentStateType)q.DokumenteZustaende.Status
				} : null,
				q.StrOption1,
				q.StrOption2,
				q.StrOption3,
				q.StrOption4,
				q.StrOption5,
				q.StrOption6,
				q.StrOption7,
				q.StrOption8,
				q.StrOption9,
				q.StrOption10,
				q.Option1,
				q.Option2,
				q.Option3,
				q.Option4,
				q.Option5,
				q.Option6,
				q.Option7,
				q.Option8,
				q.Option9,
				q.Option10,
				q.DatumOption1,
				q.DatumOption2,
				q.DatumOption3,
				q.DatumOption4,
				q.DatumOption5,
				q.DatumOption6,
				q.DatumOption7,
				q.DatumOption8,
				q.DatumOption9,
				q.DatumOption10,
				q.NumOption1,
				q.NumOption2,
				q.NumOption3,
				q.NumOption4,
				q.NumOption5,
				q.NumOption6,
				q.NumOption7,
				q.NumOption8,
				q.NumOption9,
				q.NumOption10,
				q.AbgrenzDatumVon,
				q.AbgrenzDatumBis,
				q.DokZustandStatus,
				q.Summe
			})
			.ToListAsync(cancellationToken);

		// Callers receive null here, not an empty list, whenever the filters match nothing.
		if (!orderMovementsList.Any())
			return null;


		// Load Parent serial numbers
		var idsParent = orderMovementsList
			.Where(q => !string.IsNullOrWhiteSpace(q.VaterSNID))
			.Select(q => q.VaterSNID)
			.Distinct()
			.ToList();

		// Results from all batches are merged here. Assigning through the indexer means a key seen
		// twice overwrites the earlier entry instead of throwing.
		Dictionary<string, IdCode> parentSerialNumberDict = new();
		// Only distinct, non-blank parent IDs are sent. The list is split by
		// CommonHelper.SplitStringList with 500, and each resulting sublist becomes its own
		// Contains query.
		var parentSplittedIdsList = CommonHelper.SplitStringList(idsParent, 500);
		foreach (var idsSplitted in parentSplittedIdsList)
		{
			// Unlike the codes in the main projection, the serial number text is used as stored,
			// without Trim.
			var parentSerialNumberDictLocal = await _masterDataDb.Seriennummern
				.Where(q => idsSplitted.Contains(q.ID))
				.Select(q => new
				{
					q.ID,
					data = new IdCode
					{
						Id = q.ID,
						Code = q.Seriennummer
					}
				})
				.ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
			// Each batch's dictionary is copied into the shared one before the next batch is
			// queried.
			foreach (var item in parentSerialNumberDictLocal)
				parentSerialNumberDict[item.Key] = item.Value;
		}

		// Reservierungen granular laden
		var idsReservierungen = orderMovementsList.Select(q => q.ID).Distinct().ToList();

		// The map goes from movement ID to the total reserved stock quantity for that movement.
		// For example, two matching detail rows of 3 and 2 give an entry of 5.
		var dictReservierungen = new  Dictionary<string, double>();
		var splittedIdsReservierungen = CommonHelper.SplitStringList(idsReservierungen, 500);
		foreach (var idsSplitted in splittedIdsReservierungen)
		{
			// Only detail rows with a null or empty AufStuID are counted. The rows are grouped by
			// movement and LagerMenge is summed on the database side, so each movement has one
			// entry per batch.
			var dictReservierungenLocal = await  _warehouseDb.ArtikelReservierungenDetail
				.Where(q => idsSplitted.Contains(q.AufBewID) && string.IsNullOrEmpty(q.AufStuID))
				.GroupBy(q => q.AufBewID)
				.Select(q => new { AufBewID = q.Key, LagerMenge = q.Sum(s => s.LagerMenge) })
				.ToDictionaryAsync(q => q.AufBewID, q => q.LagerMenge, cancellationToken);

			// Batches hold disjoint sets of IDs, so merging with the indexer just collects the
			// totals.
			foreach (var item in dictReservierungenLocal)
				dictReservierungen[item.Key] = item.Value;
		}


		// Holds one DTO per loaded row, in query order.
		var retVal = new List<OrderMovementDto>();

		// Each projected row is mapped on its own. The dictionary lookups below replace any
		// per-row queries.
		foreach (var q in orderMovementsList)
		{
			// WarenRabatt and DokZustandStatus are cast directly to enums, so values outside those
			// enums pass through unchecked. State comes from the row's own status column, while
			// DocumentState comes from the joined document state row. OptionFields starts empty
			// and is filled below.
			var orderMovement = new OrderMovementDto
			{
				Id = q.ID,
				OrderId = q.OrderId,
				Position = q.Position,
				Article = q.Article,
				MeasurementUnit = q.Masseinheit,
				Description = q.ZeilenTextNoHTML,
				Quantity = q.Menge,
				IncludingVat = q.PreisEingabeInkl,
				Price = q.PreisOW,
				Discount1 = q.ZeilenRabatt1,
				Discount2 = q.ZeilenRabatt2,
				Discount3 = q.ZeilenRabatt3,
				Discount4 = q.ZeilenRabatt4,
				Discount5 = q.ZeilenRabatt5,
				Amount = q.GesamtPreisOW,
				AmountIncludingVat = q.GesamtPreisInklOW,
				ConfirmationDate = q.BestaetigtTerminDatum,
				DesiredDate = q.WunschTerminDatum,
				DeliveryDate = q.TerminDatum,
				Comment = q.Bemerkung,
				Vat = q.Mwst,
				Print = q.Drucken,
				PrintPrice = q.DruckenPreis,
				DocumentState = q.DocumentState,
				Weight = q.Gewicht,
				AccountId = q.KontoID,
				DeliveredQuantity = q.MengeGeliefert,
				PriceUnit = q.PreisEinheit,
				WeightUnit = q.GewichtEinheit,
				CostLevelId = q.KoeID,
				CostTypeId = q.KoaID,
				CostUnitId = q.ZktrID,
				MaterialDiscountType = (MaterialDiscountType)q.WarenRabatt,
				LimitAccrualDateFrom = q.AbgrenzDatumVon,
				LimitAccrualDateUntil = q.AbgrenzDatumBis,
				State = (DocumentStateType)q.DokZustandStatus,
				SumRow = q.Summe,
				OptionFields = new List<OptionfieldDto>()
			};

			// ParentSerialNumber is left unset when the row has no parent ID or the ID was not
			// found among the serial numbers.
			if (!string.IsNullOrWhiteSpace(q.VaterSNID) && parentSerialNumberDict.TryGetValue(q.VaterSNID, out var vaterSN))
			{
				orderMovement.ParentSerialNumber = vaterSN;
			}

			// Movements without any counted reservation rows keep the default ReservedQuantity.
			if (dictReservierungen.TryGetValue(q.ID, out var reservierung))
			{
				orderMovement.ReservedQuantity = reservierung;
			}


			#region [...] Optionsfelder auslesen

			#region [...] Datum
			// Fields are added in the order dates 1–10, texts 1–10, numbers, then booleans. A date
			// slot is emitted only when it has a value later than DateTime.MinValue, so a stored
			// minimum date counts as empty.
			if (q.DatumOption1 != null && q.DatumOption1 > DateTime.MinValue)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 1,
					Type = OptionfieldType.Date,
					Value = q.DatumOption1.Value
				});
			}
			// Same rule for slot 2: null or minimum date means the slot is omitted.
			if (q.DatumOption2 != null && q.DatumOption2 > DateTime.MinValue)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 2,
					Type = OptionfieldType.Date,
					Value = q.DatumOption2.Value
				});
			}
			if (q.DatumOption3 != null && q.DatumOption3 > DateTime.MinValue)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 3,
					Type = OptionfieldType.Date,
					Value = q.DatumOption3.Value
				});
			}
			if (q.DatumOption4 != null && q.DatumOption4 > DateTime.MinValue)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 4,
					Type = OptionfieldType.Date,
					Value = q.DatumOption4.Value
				});
			}
			if (q.DatumOption5 != null && q.DatumOption5 > DateTime.MinValue)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 5,
					Type = OptionfieldType.Date,
					Value = q.DatumOption5.Value
				});
			}
			if (q.DatumOption6 != null && q.DatumOption6 > DateTime.MinValue)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 6,
					Type = OptionfieldType.Date,
					Value = q.DatumOption6.Value
				});
			}
			if (q.DatumOption7 != null && q.DatumOption7 > DateTime.MinValue)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 7,
					Type = OptionfieldType.Date,
					Value = q.DatumOption7.Value
				});
			}
			if (q.DatumOption8 != null && q.DatumOption8 > DateTime.MinValue)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 8,
					Type = OptionfieldType.Date,
					Value = q.DatumOption8.Value
				});
			}
			if (q.DatumOption9 != null && q.DatumOption9 > DateTime.MinValue)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 9,
					Type = OptionfieldType.Date,
					Value = q.DatumOption9.Value
				});
			}
			// Slot 10 closes the date block, so at most ten date entries are added per row.
			if (q.DatumOption10 != null && q.DatumOption10 > DateTime.MinValue)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 10,
					Type = OptionfieldType.Date,
					Value = q.DatumOption10.Value
				});
			}
			#endregion

			#region [...] Text
			// A text slot is skipped when it is null, empty or whitespace. A non-blank value is
			// passed on untrimmed.
			if (!string.IsNullOrWhiteSpace(q.StrOption1))
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 1,
					Type = OptionfieldType.Text,
					Value = q.StrOption1
				});
			}
			// Each later text slot applies the same blank check with its own number.
			if (!string.IsNullOrWhiteSpace(q.StrOption2))
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 2,
					Type = OptionfieldType.Text,
					Value = q.StrOption2
				});
			}
			if (!string.IsNullOrWhiteSpace(q.StrOption3))
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 3,
					Type = OptionfieldType.Text,
					Value = q.StrOption3
				});
			}
			if (!string.IsNullOrWhiteSpace(q.StrOption4))
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 4,
					Type = OptionfieldType.Text,
					Value = q.StrOption4
				});
			}
			if (!string.IsNullOrWhiteSpace(q.StrOption5))
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 5,
					Type = OptionfieldType.Text,
					Value = q.StrOption5
				});
			}
			if (!string.IsNullOrWhiteSpace(q.StrOption6))
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 6,
					Type = OptionfieldType.Text,
					Value = q.StrOption6
				});
			}
			if (!string.IsNullOrWhiteSpace(q.StrOption7))
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 7,
					Type = OptionfieldType.Text,
					Value = q.StrOption7
				});
			}
			if (!string.IsNullOrWhiteSpace(q.StrOption8))
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 8,
					Type = OptionfieldType.Text,
					Value = q.StrOption8
				});
			}
			if (!string.IsNullOrWhiteSpace(q.StrOption9))
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 9,
					Type = OptionfieldType.Text,
					Value = q.StrOption9
				});
			}
			if (!string.IsNullOrWhiteSpace(q.StrOption10))
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 10,
					Type = OptionfieldType.Text,
					Value = q.StrOption10
				});
			}
			#endregion

			#region [...] Number
			// Number slots 1–5 are added with no check, so they always appear in OptionFields
			// whatever their value.
			orderMovement.OptionFields.Add(new OptionfieldDto
			{
				Number = 1,
				Type = OptionfieldType.Number,
				Value = q.NumOption1
			});
			orderMovement.OptionFields.Add(new OptionfieldDto
			{
				Number = 2,
				Type = OptionfieldType.Number,
				Value = q.NumOption2
			});
			orderMovement.OptionFields.Add(new OptionfieldDto
			{
				Number = 3,
				Type = OptionfieldType.Number,
				Value = q.NumOption3
			});
			orderMovement.OptionFields.Add(new OptionfieldDto
			{
				Number = 4,
				Type = OptionfieldType.Number,
				Value = q.NumOption4
			});
			orderMovement.OptionFields.Add(new OptionfieldDto
			{
				Number = 5,
				Type = OptionfieldType.Number,
				Value = q.NumOption5
			});
			// Number slots 6–10 are added only when they hold a value, unlike slots 1–5.
			if (q.NumOption6 != null)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 6,
					Type = OptionfieldType.Number,
					Value = q.NumOption6.Value
				});
			}
			if (q.NumOption7 != null)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 7,
					Type = OptionfieldType.Number,
					Value = q.NumOption7.Value
				});
			}
			if (q.NumOption8 != null)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 8,
					Type = OptionfieldType.Number,
					Value = q.NumOption8.Value
				});
			}
			if (q.NumOption9 != null)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 9,
					Type = OptionfieldType.Number,
					Value = q.NumOption9.Value
				});
			}
			// After this block a row carries between five and ten number entries.
			if (q.NumOption10 != null)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 10,
					Type = OptionfieldType.Number,
					Value = q.NumOption10.Value
				});
			}
			#endregion

			#region [...] Boolean
			// Boolean slots 1–5 are also added unconditionally. Together with numbers 1–5, every
			// DTO therefore has at least ten option fields.
			orderMovement.OptionFields.Add(new OptionfieldDto
			{
				Number = 1,
				Type = OptionfieldType.Boolean,
				Value = q.Option1
			});
			orderMovement.OptionFields.Add(new OptionfieldDto
			{
				Number = 2,
				Type = OptionfieldType.Boolean,
				Value = q.Option2
			});
			orderMovement.OptionFields.Add(new OptionfieldDto
			{
				Number = 3,
				Type = OptionfieldType.Boolean,
				Value = q.Option3
			});
			orderMovement.OptionFields.Add(new OptionfieldDto
			{
				Number = 4,
				Type = OptionfieldType.Boolean,
				Value = q.Option4
			});
			orderMovement.OptionFields.Add(new OptionfieldDto
			{
				Number = 5,
				Type = OptionfieldType.Boolean,
				Value = q.Option5
			});
			// Boolean slots 6–10 appear only when non-null, so a false value is still emitted but
			// a missing one is not.
			if (q.Option6 != null)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 6,
					Type = OptionfieldType.Boolean,
					Value = q.Option6.Value
				});
			}
			if (q.Option7 != null)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 7,
					Type = OptionfieldType.Boolean,
					Value = q.Option7.Value
				});
			}
			if (q.Option8 != null)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 8,
					Type = OptionfieldType.Boolean,
					Value = q.Option8.Value
				});
			}
			if (q.Option9 != null)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 9,
					Type = OptionfieldType.Boolean,
					Value = q.Option9.Value
				});
			}
			// The last optional boolean slot. Together with numbers 6–10, a row can reach thirty
			// option fields in these two blocks.
			if (q.Option10 != null)
			{
				orderMovement.OptionFields.Add(new OptionfieldDto
				{
					Number = 10,
					Type = OptionfieldType.Boolean,
					Value = q.Option10.Value
				});
			}
			#endregion
			#endregion


			// The finished DTO is added in query order, which keeps the order, position and ID
			// sort.
			retVal.Add(orderMovement);
		}


		// The list is non-empty here, since the empty case already returned null.
		return retVal;

	}
}
