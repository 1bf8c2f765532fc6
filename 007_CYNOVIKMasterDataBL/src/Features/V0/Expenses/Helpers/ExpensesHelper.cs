/*
 * Static helpers for employee expense entries. They set additional-field values by definition
 * code, pick a currency label, and build a displayed price string by expense type and booking
 * type. They also copy an expense command's values onto a MitarbSpesenBewegungenDb entity,
 * including location, currency, VAT split, account and cost unit. The async setters only add or
 * change entities on the context and never call SaveChanges, so the caller must save afterwards.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User.CommandModel;
using CYNOVIK.MasterData.BL.Infrastructure.User.QueryModel;
using JalraRo.Core.Exceptions;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

namespace CYNOVIK.MasterData.BL.Features.V0.Expenses.Helpers;

public static class ExpensesHelper
{
	/// <summary>
	/// The requested code is trimmed and uppercased, but the stored Kode is only trimmed, and the
	/// definition must belong to companyId.
	/// </summary>
	public static async Task<bool> HasAdditionalField(MasterDataContext context, string companyId, CustomerAdditionalfield additionalfield)
	{
		// Returns false when no definition matches the code.
		var exits = await context.ZusatzFelderDef.FirstOrDefaultAsync(q => q.FirmaID == companyId && q.Kode.Trim() == additionalfield.DefinitionCode.Trim().ToUpper());
		return exits != null;
	}

	/// <summary>
	/// Finds the field by expense entry id and definition code regardless of company. If none
	/// exists, it creates one from the company's definition and adds it to the context; the value
	/// is written in both cases.
	/// </summary>
	internal static async Task SetAdditionalField(MasterDataContext context, string companyId, string mitarbeiterSpesenID, CustomerAdditionalfield additionalfield)
	{
		var zusatzfeld = await context.ZusatzFelder.FirstOrDefaultAsync(q => q.MaSpBewID == mitarbeiterSpesenID && q.ZusatzFelderDef.Kode.Trim() == additionalfield.DefinitionCode.Trim().ToUpper());
		if (zusatzfeld == null)
		{
			var additionalfieldDefinition = await context.ZusatzFelderDef.FirstOrDefaultAsync(q => q.FirmaID == companyId && q.Kode.Trim() == additionalfield.DefinitionCode.Trim().ToUpper());
			// Throws when the company has no definition for the code, so no field is created
			// without a definition.
			Guard.Against.Null(additionalfieldDefinition, "AdditionalfieldDefinition", "Definition of additionalfield not found: " + additionalfield.DefinitionCode);
			zusatzfeld = new ZusatzFelderDb
			{
				FirmaID = additionalfieldDefinition.FirmaID,
				ZusatzFelderDef = additionalfieldDefinition,
				MaSpBewID = mitarbeiterSpesenID
			};
			context.ZusatzFelder.Add(zusatzfeld);
		}
		zusatzfeld.Zeichen = additionalfield.StringValue;
	}

	/// <summary>
	/// Prefers the trimmed Symbol and falls back to the trimmed Kode; a null currency yields "€".
	/// </summary>
	public static string GetCurrency(WaehrungenDb? q)
	{
		if (q != null)
		{
			if (String.IsNullOrWhiteSpace(q.Symbol))
			{
				return q.Kode.Trim();
			}
			else
			{
				return q.Symbol.Trim();
			}
		}
		return "€";
	}

	/// <summary>
	/// Builds an "amount currency" string with two decimals in the current culture. The currency
	/// comes from the navigation property, or else from currencysDb by WaehrID. An unmatched type
	/// combination yields an empty string.
	/// </summary>
	public static string CalculatePrice(MitarbeiterDb mitarbeiterDb, MitarbSpesenDb? mitarbeiterSpesenDb, int type, int typeOfAmount, MitarbSpesenBewegungenDb mitarbSpesenBewegungDb, decimal vorgeschalgenerBetrag, List<WaehrungenDb> currencysDb)
	{
		// An entry counts as history once it has a booking id or a MaSpID, or its Kontrolle is
		// Gebucht.
		bool IsHistory(MitarbSpesenBewegungenDb c) => !String.IsNullOrEmpty(c.BuchungID) || !String.IsNullOrEmpty(c.MaSpID) || c.Kontrolle == (int)MitarbSpesenBewegungenDb.Kontrolle_enum.Gebucht;

		var waehrungIdHW = mitarbSpesenBewegungDb.Waehrungen;
		if (waehrungIdHW == null && !String.IsNullOrWhiteSpace(mitarbSpesenBewegungDb.WaehrID))
		{
			waehrungIdHW = currencysDb.FirstOrDefault(w =>w.ID == mitarbSpesenBewegungDb.WaehrID);
		}
		var waehrungHW = GetCurrency(waehrungIdHW);

		// && binds tighter than ||, so Allgemein matches any typeOfAmount, while PKW and PkwKwh
		// match only with Standard. History entries show BetragHW and others BetragOW, both
		// labelled with the same currency.
		if (type == (int)MitarbSpesenArtenDb.Typen_enum.Allgemein || type == (int)MitarbSpesenArtenDb.Typen_enum.PKW && typeOfAmount == (int)MitarbSpesenArtenDb.BuchungsTyp_enum.Standard || type == (int)MitarbSpesenArtenDb.Typen_enum.PkwKwh && typeOfAmount == (int)MitarbSpesenArtenDb.BuchungsTyp_enum.Standard)
		{
			return IsHistory(mitarbSpesenBewegungDb)
				? mitarbSpesenBewegungDb.BetragHW.ToString("0.00") + " " + waehrungHW
				: mitarbSpesenBewegungDb.BetragOW.ToString("0.00") + " " + waehrungHW;
		}
		else if (type == (int)MitarbSpesenArtenDb.Typen_enum.PKW && typeOfAmount == (int)MitarbSpesenArtenDb.BuchungsTyp_enum.KmSatz)
		{
			// History entries use the stored per-kilometre rate when it is nonzero. Otherwise the
			// employee's rate is used, or vorgeschalgenerBetrag if that is zero. For example, a
			// rate of 0.30 over 120 km gives "36.00 €" when no currency is found.
			if (IsHistory(mitarbSpesenBewegungDb) && mitarbeiterSpesenDb != null && mitarbeiterSpesenDb.KmSatzHW != decimal.Zero)
			{
				return (mitarbeiterSpesenDb.KmSatzHW * mitarbSpesenBewegungDb.AnzahlKM).ToString("0.00") + " " + waehrungHW;
			}
			else
			{
				var pKWKMSatzHW = mitarbeiterDb.PKWKMSatzHW;
				if (pKWKMSatzHW == decimal.Zero)
				{
					pKWKMSatzHW = vorgeschalgenerBetrag;
				}
				return (pKWKMSatzHW * mitarbSpesenBewegungDb.AnzahlKM).ToString("0.00") + " " + waehrungHW;
			}
		}
		else if (type == (int)MitarbSpesenArtenDb.Typen_enum.PkwKwh && typeOfAmount == (int)MitarbSpesenArtenDb.BuchungsTyp_enum.KwhSatz)
		{
			// Same rate choice as the kilometre branch, applied to kWh.
			if (IsHistory(mitarbSpesenBewegungDb) && mitarbeiterSpesenDb != null && mitarbeiterSpesenDb.KWhSatzHW != decimal.Zero)
			{
				return (mitarbeiterSpesenDb.KWhSatzHW * mitarbSpesenBewegungDb.AnzahlkWh).ToString("0.00") + " " + waehrungHW;
			}
			else
			{
				var pkwkWhSatzHW = mitarbeiterDb.PkwkWhSatzHW;
				if (pkwkWhSatzHW == decimal.Zero)
				{
					pkwkWhSatzHW = vorgeschalgenerBetrag;
				}
				return (pkwkWhSatzHW * mitarbSpesenBewegungDb.AnzahlkWh).ToString("0.00") + " " + waehrungHW;
			}
		}
		else
		{
			return "";
		}
	}

	/// <summary>
	/// The order matters because the type-specific location is written first and AnzeigeOrt may
	/// overwrite it later. The VAT split also reads BetragOW and Prozent, which are set earlier in
	/// this method.
	/// </summary>
	internal static async Task SetExpencesValues(MasterDataContext context, JalraRo.Core.Base.Common.UserLanguage language, IPackWaehrung packWaehrung, IPackAcslib packAcslib, MitarbSpesenBewegungenDb mitarbSpesenBewegung, MitarbSpesenArtenDb mitarbspesenart, ExpenseBaseCommand request, bool isMitarbeiterSpesenChanged)
	{
		// Car commands set location and kilometres but leave BetragOW untouched, and Prozent
		// changes only when a percentage is sent.
		if (request is ExpenseCarCommand)
		{
			mitarbSpesenBewegung.OrtOW = (request as ExpenseCarCommand)?.areaName ?? "";
			mitarbSpesenBewegung.OrtID = (request as ExpenseCarCommand)?.areaID ?? "";
			mitarbSpesenBewegung.AnzahlKM = (request as ExpenseCarCommand)?.Kilometers ?? 0;
			if (request.Percentage.HasValue)
			{
				mitarbSpesenBewegung.Prozent = request.Percentage ?? 0;
			}
		}
		else
		{
			mitarbSpesenBewegung.BetragOW = request.getPriceAsDecimal();
			mitarbSpesenBewegung.Betrag = (double)mitarbSpesenBewegung.BetragOW;
			// For km-rate commands, FirstAsync throws if no location has the given id, so OrtID
			// ends up equal to that id.
			if (request is ExpensePkwCommand && (request as ExpensePkwCommand).TypeOfAmount == (int)MitarbSpesenArtenDb.BuchungsTyp_enum.KmSatz)
			{
				mitarbSpesenBewegung.OrtOW = (request as ExpensePkwCommand)?.RelayProvider ?? "";
				if ((request as ExpensePkwCommand)?.relayProviderID == null)
				{
					mitarbSpesenBewegung.OrtID = null;
				}
				else
				{
					var provider = await context.MitarbSpesenOrteSet.FirstAsync(q => q.ID == (request as ExpensePkwCommand).relayProviderID);
					mitarbSpesenBewegung.OrtID = provider?.ID;
				}
			}
			else
			{
				// Other commands clear the location only when the employee expense is not being
				// changed.
				if (!isMitarbeiterSpesenChanged)
				{
					mitarbSpesenBewegung.OrtOW = "";
					mitarbSpesenBewegung.OrtID = null;
				}
			}
		}

		// The id is stored before HasError is checked, and build is called only when the existence
		// check reports an error.
		if (request.currencyID != null)
		{
			var caller = packWaehrung.CreateSimpleCaller(null);
			await packWaehrung.CheckExistenceID(caller, request.currencyID);
			mitarbSpesenBewegung.WaehrID = request.currencyID;
			if (packWaehrung.HasError)
			{
				packWaehrung.build();
			}
		}
		else
		{
			var mitarbeiterSpesenEditCommand = request.getMitarbeiterSpesen();
			mitarbSpesenBewegung.WaehrID = mitarbeiterSpesenEditCommand?.currencyIDHW;
		}

		// If neither the command nor the employee expense supplies a currency, the home currency
		// applies.
		mitarbSpesenBewegung.WaehrID ??= packAcslib.HomeCurrency();

		if (request.DocumentDate.HasValue)
		{
			mitarbSpesenBewegung.Belegdatum = (DateTime)request.DocumentDate;
		}

		// When the type shows a location, both areaID and areaName are required; otherwise the
		// location is cleared, overriding earlier values.
		if (mitarbspesenart.AnzeigeOrt)
		{
			if (request.areaID == null || request.areaName == null)
			{
				mitarbSpesenBewegung.OrtOW = "";
				mitarbSpesenBewegung.OrtID = null;
			}
			else
			{
				mitarbSpesenBewegung.OrtOW = request.areaName;
				mitarbSpesenBewegung.OrtID = request.areaID;
			}
		}

		mitarbSpesenBewegung.FremdID = request.getAdditionalDocumentNumber();
		mitarbSpesenBewegung.Bemerkung = request.getMemoValueWithoutMandantoryField(mitarbspesenart);
		mitarbSpesenBewegung.Lieferant = request.getSupplier(mitarbspesenart);

		// Only the first tax entry is used, and First throws if getTax returns an empty list.
		if (request.getTax() != null && !String.IsNullOrWhiteSpace(request.getTax().First().VatCode))
		{
			decimal vatBalance;
			// With a percentage, VAT applies to the share: 200 at 50% with 19% VAT gives a base of
			// 100 and vatBalance 19. Without a percentage, 200 gives 38.
			if (mitarbSpesenBewegung.Prozent > 0)
			{
				MwstSteuerDb mwst = new();
				mwst.BetragOW = mitarbSpesenBewegung.BetragOW * (decimal)request.Percentage / 100;
				vatBalance = mwst.BetragOW * (decimal)request.getTax().First().VatPercentage / 100;
			}
			else
			{
				vatBalance = mitarbSpesenBewegung.BetragOW * (decimal)request.getTax().First().VatPercentage / 100;
			}

			// EUSteuerCode comes from a case-insensitive trimmed code match, and FirstAsync throws
			// if the code is unknown. With DebitTax, net and tax swap roles; otherwise net is 200
			// − 38 = 162 and tax is 38.
			mitarbSpesenBewegung.MwstSteuer = new MwstSteuerDb
			{
				BetragOW = request.Percentage.HasValue ? mitarbSpesenBewegung.BetragOW * (decimal)request.Percentage / 100 : mitarbSpesenBewegung.BetragOW,
				EUSteuerCode = await context.MwstCodes.AsNoTracking().Where(m => m.Kode.Trim().ToUpper() == request.getTax().First().VatCode.Trim().ToUpper()).Select(m => m.EUSteuerCode).FirstAsync(),
				MwstSaetze = new()
				{
					ID = request.getTax().First().VatPercentageId
				},
				Nettobetrag = (double)((request.DebitTax ?? false) ? vatBalance : mitarbSpesenBewegung.BetragOW - vatBalance),
				Steuer = (double)((request.DebitTax ?? false) ? mitarbSpesenBewegung.BetragOW - vatBalance : vatBalance)
			};
			// Home-currency and original-currency net and tax amounts are filled with the same
			// values.
			mitarbSpesenBewegung.MwstSteuer.NettobetragHW = (decimal)mitarbSpesenBewegung.MwstSteuer.Nettobetrag;
			mitarbSpesenBewegung.MwstSteuer.SteuerHW = (decimal)mitarbSpesenBewegung.MwstSteuer.Steuer;
			mitarbSpesenBewegung.MwstSteuer.NettobetragOW = mitarbSpesenBewegung.MwstSteuer.NettobetragHW;
			mitarbSpesenBewegung.MwstSteuer.SteuerOW = mitarbSpesenBewegung.MwstSteuer.SteuerHW;
		}
		else
		{
			mitarbSpesenBewegung.MwstSteuer = null;
		}

		// The account is kept only when the type shows the account field and a number is given;
		// otherwise it is cleared.
		if (mitarbspesenart.AnzeigeSachkontonummer && !String.IsNullOrWhiteSpace(request.accountNumber))
		{
			mitarbSpesenBewegung.SachKontoID = request.accountNumber;
		}
		else
		{
			mitarbSpesenBewegung.SachKontoID = null;
		}

		// Only the first cost unit counts, and only when the type shows cost units and that unit
		// has a code.
		if (mitarbspesenart.AnzeigeKostenstellen && request.getCostUnit().Count > 0 && !String.IsNullOrWhiteSpace(request.getCostUnit().First().costUnitCode))
		{
			mitarbSpesenBewegung.KstID = request.getCostUnit().First().costUnitID;
		}
		else
		{
			mitarbSpesenBewegung.KstID = null;
		}
	}
}
