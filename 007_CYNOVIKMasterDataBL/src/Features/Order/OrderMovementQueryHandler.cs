/*
 * Reads order line movements for the current user's company from a report view, filtered by the
 * user's language and optionally by movement id and order id, and returns them as OrderMovementDto
 * objects. The rows are first projected in the database, and the company's document states are
 * loaded in a second query. Both lists are then combined in memory, row by row. Each movement also
 * gets a flat list of option fields, added in a fixed order (dates, texts, numbers, booleans),
 * each type numbered 1 to 10.
 */
using CYNOVIK.MasterData.BL.Features.ArticleState;
using CYNOVIK.MasterData.BL.Features.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.Optionfield;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Common.Helpers;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using CYNOVIK.MasterData.BL.Features.Documentstate;
using CYNOVIK.MasterData.BL.Common.Enums;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common;

namespace CYNOVIK.MasterData.BL.Features.Order;

/// <summary>
/// MediatR handler that holds only its injected contexts and resolver, so no state carries over
/// between Handle calls.
/// </summary>
public class OrderMovementQueryHandler : IRequestHandler<OrderMovementQuery, List<OrderMovementDto>>
{
	/// <summary>
	/// Read-only master data context; here it only supplies the document states table.
	/// </summary>
	private readonly MasterDataContextReadOnly _Context;
	/// <summary>
	/// View context that exposes the order movement report view queried in Handle.
	/// </summary>
	private readonly ViewContext _ViewContext;
	/// <summary>
	/// Supplies company id, user id and language for the caller; the company id scopes both
	/// queries.
	/// </summary>
	private readonly ICurrentUserResolverService _CurrentUserResolverService;

	public OrderMovementQueryHandler(MasterDataContextReadOnly context, ViewContext viewContext, ICurrentUserResolverService currentUserResolverService)
	{
		this._Context = context;
		this._ViewContext = viewContext;
		this._CurrentUserResolverService = currentUserResolverService;
	}

	public async Task<List<OrderMovementDto>> Handle(OrderMovementQuery request, CancellationToken cancellationToken)
	{ 
		var companyId = this._CurrentUserResolverService.GetCompanyID();
		var userid = this._CurrentUserResolverService.GetUserID();
		// The language is used twice: to pick the view's language id and to choose which of the
		// three document state descriptions is returned.
		var language = this._CurrentUserResolverService.GetUserLanguage();

		// Ardalis Guard throws when the company id is null, empty or whitespace, so no query runs
		// without a company scope.
		Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
		
		var result = new List<OrderMovementDto>();

		// Still an IQueryable at this point, so the optional filters below are combined with this
		// one into a single database query.
		var query = this._ViewContext.ViewAuftraegebew_Reports.Where(q => q.Sprid == CommonHelper.GetRadixSprId(language) && q.Firmaid == companyId);

		// A null or blank Id means no filter on the movement id. When both Id and OrderId are
		// given, both filters apply together.
		if (!string.IsNullOrWhiteSpace(request.Id))
		{
			query = query.Where(q => q.Bewid == request.Id);
		}
		if (!string.IsNullOrWhiteSpace(request.OrderId))
		{
			query = query.Where(q => q.Id == request.OrderId);
		}

		// The projection runs in the database. Artkode uses IsNullOrEmpty but Mwstkode uses
		// IsNullOrWhiteSpace, so "  " becomes "" for the article code but null for the VAT code. A
		// measurement unit is built only when Massid is non-empty, with a conversion factor fixed
		// at 1 and type None.
		var orders = await query
			.Select(q => new
			{
				q.Bewid,
				OrderId = q.Id,
				q.Bewposition,
				q.Artid,
				Artkode = !string.IsNullOrEmpty(q.Artkode) ? q.Artkode.Trim() : null,
				Masseinheit = !string.IsNullOrEmpty(q.Massid)
							  ? new MeasurementUnitDto()
							  {
								  Id = q.Massid,
								  Code = q.Masskode,
								  Conversation = 1,
								  Type = MeasurementUnittype.None
							  } : null,
				q.Bewzeilentextnohtml,
				q.Bewmenge,
				q.Bewpreisow,
				q.Bewzeilenrabatt1,
				q.Bewzeilenrabatt2,
				q.Bewzeilenrabatt3,
				q.Bewzeilenrabatt4,
				q.Bewzeilenrabatt5,
				q.Bewgesamtpreisow,
				q.Bewgesamtpreisinklow,
				q.Bewpreisinklow,
				q.Bewbestaetigttermindatum,
				q.Bewwunschtermindatum,
				q.Bewtermindatum,
				q.Bewbemerkung,
				q.Bewdrucken,
				q.Bewdruckenpreis,
				Mwstkode = !string.IsNullOrWhiteSpace(q.Mwstkode) ? q.Mwstkode.Trim() : null,
				q.Dokzustandid,
				q.Bewstroption1,
				q.Bewstroption2,
				q.Bewstroption3,
				q.Bewstroption4,
				q.Bewstroption5,
				q.Bewstroption6,
				q.Bewstroption7,
				q.Bewstroption8,
				q.Bewstroption9,
				q.Bewstroption10,
				q.Bewoption1,
				q.Bewoption2,
				q.Bewoption3,
				q.Bewoption4,
				q.Bewoption5,
				q.Bewoption6,
				q.Bewoption7,
				q.Bewoption8,
				q.Bewoption9,
				q.Bewoption10,
				q.Bewdatumoption1,
				q.Bewdatumoption2,
				q.Bewdatumoption3,
				q.Bewdatumoption4,
				q.Bewdatumoption5,
				q.Bewdatumoption6,
				q.Bewdatumoption7,
				q.Bewdatumoption8,
				q.Bewdatumoption9,
				q.Bewdatumoption10,
				q.Bewnumoption1,
				q.Bewnumoption2,
				q.Bewnumoption3,
				q.Bewnumoption4,
				q.Bewnumoption5,
				q.Bewnumoption6,
				q.Bewnumoption7,
				q.Bewnumoption8,
				q.Bewnumoption9,
				q.Bewnumoption10,
			})
			.ToListAsync(cancellationToken);

		// All document states of the company are loaded once, not per row. The description comes
		// from Bezeichnung3 when the language value is 3 and from Bezeichnung2 when it is 2. Any
		// other value, such as 1 or 0, falls back to Bezeichnung1.
		var documentstates = await this._Context.DokumenteZustaende
			.Where(q => q.FirmaID == companyId)
			.Select(q => new DocumentstateDto()
			{
				Id = q.ID,
				Code = q.Kode,
				State = q.Status,
				Description = (int)language == 3 ? q.Bezeichnung3 : (int)language == 2 ? q.Bezeichnung2 : q.Bezeichnung1
			}).ToListAsync(cancellationToken);

		// Mapping happens in memory after both queries have completed. With no matching rows, the
		// loop is skipped and an empty list is returned.
		foreach (var q in orders)
		{
			// IncludingVat is true only when the net total equals the gross total; for example,
			// 100 and 100 gives true, while 100 and 108 gives false. The document state is found
			// by a linear search over the preloaded list. It is null when the row has no state id
			// or the id matches no state of the company.
			var item = new OrderMovementDto()
			{
				Id = q.Bewid,
				OrderId = q.OrderId,
				Position = q.Bewposition,
				ArticleId = q.Artid,
				ArticleCode = q.Artkode,
				MeasurementUnit = q.Masseinheit,
				Description = q.Bewzeilentextnohtml,
				Quantity = q.Bewmenge,
				Price = (double)q.Bewpreisow,
				Discount1 = q.Bewzeilenrabatt1,
				Discount2 = q.Bewzeilenrabatt2,
				Discount3 = q.Bewzeilenrabatt3,
				Discount4 = q.Bewzeilenrabatt4,
				Discount5 = q.Bewzeilenrabatt5,
				Amount = (double)q.Bewgesamtpreisow,
				AmountIncludingVat = (double)q.Bewgesamtpreisinklow,
				IncludingVat = q.Bewgesamtpreisow == q.Bewgesamtpreisinklow,
				ConfirmationDate = q.Bewbestaetigttermindatum,
				DesiredDate = q.Bewwunschtermindatum,
				DeliveryDate = q.Bewtermindatum,
				Comment = q.Bewbemerkung,
				VatCode = q.Mwstkode,
				Print = q.Bewdrucken,
				PrintPrice = q.Bewdruckenpreis,
				Documentstate = !string.IsNullOrEmpty(q.Dokzustandid) ? documentstates.FirstOrDefault(x => x.Id == q.Dokzustandid) : null,
				Optionfields = new List<OptionfieldDto>(),
			};

			// Date option 1 is added only when its value is later than DateTime.MinValue. A null
			// compares as false under the lifted operator, so both null and MinValue are left out.
			// The same rule holds for date options 2 to 10 below.
			if (q.Bewdatumoption1 > DateTime.MinValue)
			{
				item.Optionfields.Add(new()
				{
					Number = 1,
					Type = OptionfieldType.Date,
					Value = q.Bewdatumoption1.Value,
				});
			}
			if (q.Bewdatumoption2 > DateTime.MinValue)
			{
				item.Optionfields.Add(new()
				{
					Number = 2,
					Type = OptionfieldType.Date,
					Value = q.Bewdatumoption2.Value,
				});
			}
			if (q.Bewdatumoption3 > DateTime.MinValue)
			{
				item.Optionfields.Add(new()
				{
					Number = 3,
					Type = OptionfieldType.Date,
					Value = q.Bewdatumoption3.Value,
				});
			}
			if (q.Bewdatumoption4 > DateTime.MinValue)
			{
				item.Optionfields.Add(new()
				{
					Number = 4,
					Type = OptionfieldType.Date,
					Value = q.Bewdatumoption4.Value,
				});
			}
			if (q.Bewdatumoption5 > DateTime.MinValue)
			{
				item.Optionfields.Add(new()
				{
					Number = 5,
					Type = OptionfieldType.Date,
					Value = q.Bewdatumoption5.Value,
				});
			}
			if (q.Bewdatumoption6 > DateTime.MinValue)
			{
				item.Optionfields.Add(new()
				{
					Number = 6,
					Type = OptionfieldType.Date,
					Value = q.Bewdatumoption6.Value,
				});
			}
			if (q.Bewdatumoption7 > DateTime.MinValue)
			{
				item.Optionfields.Add(new()
				{
					Number = 7,
					Type = OptionfieldType.Date,
					Value = q.Bewdatumoption7.Value,
				});
			}
			if (q.Bewdatumoption8 > DateTime.MinValue)
			{
				item.Optionfields.Add(new()
				{
					Number = 8,
					Type = OptionfieldType.Date,
					Value = q.Bewdatumoption8.Value,
				});
			}
			if (q.Bewdatumoption9 > DateTime.MinValue)
			{
				item.Optionfields.Add(new()
				{
					Number = 9,
					Type = OptionfieldType.Date,
					Value = q.Bewdatumoption9.Value,
				});
			}
			if (q.Bewdatumoption10 > DateTime.MinValue)
			{
				item.Optionfields.Add(new()
				{
					Number = 10,
					Type = OptionfieldType.Date,
					Value = q.Bewdatumoption10.Value,
				});
			}
			// Text option 1 is added only when it is not null, empty or whitespace, and it is
			// stored untrimmed. The same rule holds for text options 2 to 10 below.
			if (!string.IsNullOrWhiteSpace(q.Bewstroption1))
			{
				item.Optionfields.Add(new()
				{
					Number = 1,
					Type = OptionfieldType.Text,
					Value = q.Bewstroption1
				});
			}
			if (!string.IsNullOrWhiteSpace(q.Bewstroption2))
			{
				item.Optionfields.Add(new()
				{
					Number = 2,
					Type = OptionfieldType.Text,
					Value = q.Bewstroption2
				});
			}
			if (!string.IsNullOrWhiteSpace(q.Bewstroption3))
			{
				item.Optionfields.Add(new()
				{
					Number = 3,
					Type = OptionfieldType.Text,
					Value = q.Bewstroption3
				});
			}
			if (!string.IsNullOrWhiteSpace(q.Bewstroption4))
			{
				item.Optionfields.Add(new()
				{
					Number = 4,
					Type = OptionfieldType.Text,
					Value = q.Bewstroption4
				});
			}
			if (!string.IsNullOrWhiteSpace(q.Bewstroption5))
			{
				item.Optionfields.Add(new()
				{
					Number = 5,
					Type = OptionfieldType.Text,
					Value = q.Bewstroption5
				});
			}
			if (!string.IsNullOrWhiteSpace(q.Bewstroption6))
			{
				item.Optionfields.Add(new()
				{
					Number = 6,
					Type = OptionfieldType.Text,
					Value = q.Bewstroption6
				});
			}
			if (!string.IsNullOrWhiteSpace(q.Bewstroption7))
			{
				item.Optionfields.Add(new()
				{
					Number = 7,
					Type = OptionfieldType.Text,
					Value = q.Bewstroption7
				});
			}
			if (!string.IsNullOrWhiteSpace(q.Bewstroption8))
			{
				item.Optionfields.Add(new()
				{
					Number = 8,
					Type = OptionfieldType.Text,
					Value = q.Bewstroption8
				});
			}
			if (!string.IsNullOrWhiteSpace(q.Bewstroption9))
			{
				item.Optionfields.Add(new()
				{
					Number = 9,
					Type = OptionfieldType.Text,
					Value = q.Bewstroption9
				});
			}
			if (!string.IsNullOrWhiteSpace(q.Bewstroption10))
			{
				item.Optionfields.Add(new()
				{
					Number = 10,
					Type = OptionfieldType.Text,
					Value = q.Bewstroption10
				});
			}

			// Numeric options 1 to 5 are added unconditionally, whatever their value. Every
			// returned movement therefore carries at least these five numeric fields.
			item.Optionfields.Add(new()
			{
				Number = 1,
				Type = OptionfieldType.Number,
				Value = q.Bewnumoption1
			});
			item.Optionfields.Add(new()
			{
				Number = 2,
				Type = OptionfieldType.Number,
				Value = q.Bewnumoption2
			});
			item.Optionfields.Add(new()
			{
				Number = 3,
				Type = OptionfieldType.Number,
				Value = q.Bewnumoption3
			});
			item.Optionfields.Add(new()
			{
				Number = 4,
				Type = OptionfieldType.Number,
				Value = q.Bewnumoption4
			});
			item.Optionfields.Add(new()
			{
				Number = 5,
				Type = OptionfieldType.Number,
				Value = q.Bewnumoption5
			});
			// Numeric options 6 to 10 are added only when they have a value, so their count per
			// row ranges from zero to five.
			if (q.Bewnumoption6 != null)
			{
				item.Optionfields.Add(new()
				{
					Number = 6,
					Type = OptionfieldType.Number,
					Value = q.Bewnumoption6.Value
				});
			}
			if (q.Bewnumoption7 != null)
			{
				item.Optionfields.Add(new()
				{
					Number = 7,
					Type = OptionfieldType.Number,
					Value = q.Bewnumoption7.Value
				});
			}
			if (q.Bewnumoption8 != null)
			{
				item.Optionfields.Add(new()
				{
					Number = 8,
					Type = OptionfieldType.Number,
					Value = q.Bewnumoption8.Value
				});
			}
			if (q.Bewnumoption9 != null)
			{
				item.Optionfields.Add(new()
				{
					Number = 9,
					Type = OptionfieldType.Number,
					Value = q.Bewnumoption9.Value
				});
			}
			if (q.Bewnumoption10 != null)
			{
				item.Optionfields.Add(new()
				{
					Number = 10,
					Type = OptionfieldType.Number,
					Value = q.Bewnumoption10.Value
				});
			}

			// Boolean options 1 to 5 are always added, just like numeric options 1 to 5.
			item.Optionfields.Add(new()
			{
				Number = 1,
				Type = OptionfieldType.Boolean,
				Value = q.Bewoption1
			});
			item.Optionfields.Add(new()
			{
				Number = 2,
				Type = OptionfieldType.Boolean,
				Value = q.Bewoption2
			});
			item.Optionfields.Add(new()
			{
				Number = 3,
				Type = OptionfieldType.Boolean,
				Value = q.Bewoption3
			});
			item.Optionfields.Add(new()
			{
				Number = 4,
				Type = OptionfieldType.Boolean,
				Value = q.Bewoption4
			});
			item.Optionfields.Add(new()
			{
				Number = 5,
				Type = OptionfieldType.Boolean,
				Value = q.Bewoption5
			});
			// Boolean options 6 to 10 are added only when non-null. A row can thus have between
			// ten and forty option fields, with numbers repeating across types.
			if (q.Bewoption6 != null)
			{
				item.Optionfields.Add(new()
				{
					Number = 6,
					Type = OptionfieldType.Boolean,
					Value = q.Bewoption6.Value
				});
			}
			if (q.Bewoption7 != null)
			{
				item.Optionfields.Add(new()
				{
					Number = 7,
					Type = OptionfieldType.Boolean,
					Value = q.Bewoption7.Value
				});
			}
			if (q.Bewoption8 != null)
			{
				item.Optionfields.Add(new()
				{
					Number = 8,
					Type = OptionfieldType.Boolean,
					Value = q.Bewoption8.Value
				});
			}
			if (q.Bewoption9 != null)
			{
				item.Optionfields.Add(new()
				{
					Number = 9,
					Type = OptionfieldType.Boolean,
					Value = q.Bewoption9.Value
				});
			}
			if (q.Bewoption10 != null)
			{
				item.Optionfields.Add(new()
				{
					Number = 10,
					Type = OptionfieldType.Boolean,
					Value = q.Bewoption10.Value
				});
			}

			// Items keep the order of the fetched rows; the query applies no ordering, so that
			// order is whatever the database returns.
			result.Add(item);
		}
		
		return result;
	}

}
