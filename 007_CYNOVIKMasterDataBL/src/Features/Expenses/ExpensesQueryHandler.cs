/*
 * Lists expense movements for the signed-in user. It finds the employee record that matches the
 * current company and user, then queries that employee's movements dated either before or from the
 * start of the current month. Optional id, date-range and paging filters from the request narrow
 * the database query before it runs. Each row is projected into a DTO whose price text and
 * localized description come from the static helpers. Those helpers share IsHistory, which decides
 * which stored amount or rate a movement's price uses.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Expenses;

public class ExpensesQueryHandler : IRequestHandler<ExpensesQuery, List<ExpensesDto>>

{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ExpensesQueryHandler(MasterDataContextReadOnly context,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Falls back to the euro sign when the movement has no linked currency row.
    /// </summary>
    private static string GetCurrency(WaehrungenDb? q)
    {
        if (q != null)
        {
            return q.Symbol;
        }

        return "€";
    }
    
    /// <summary>
    /// Picks one of the expense type's description columns by language; a language value outside
    /// the four listed cases yields an empty string.
    /// </summary>
    private static string GetLanguageDescription(MitarbSpesenArtenDb q, UserLanguage userLanguage)
    {
    
        switch(userLanguage)
        {
            case UserLanguage.German:
                return q.Bezeichnung1;
            case UserLanguage.English:
                return q.Bezeichnung1;
            case UserLanguage.Italian:
                return q.Bezeichnung3;
            case UserLanguage.Undefined:
                return q.Bezeichnung1;
            default:
                return "";
        }
    }

    /// <summary>
    /// A movement counts as history once it carries a BuchungID or a MaSpID, or its Kontrolle value
    /// is 3; any one of the three is enough.
    /// </summary>
    public static bool IsHistory(MitarbSpesenBewegungenDb q)
    {
        return !string.IsNullOrEmpty(q.BuchungID) || !string.IsNullOrEmpty(q.MaSpID) || q.Kontrolle == 3;
    }

    /// <summary>
    /// Builds the display price as an amount formatted to two decimals in the current culture, plus
    /// the currency symbol. The branch depends on the expense type's Typ and
    /// MaSpVorschlagBetragArt, and combinations not covered return an empty string.
    /// </summary>
    private static string CalculatePrice(MitarbeiterDb mitarbeiter, MitarbSpesenDb? mitarbeiterSpesen, int type, int typeOfAmount, MitarbSpesenBewegungenDb q, decimal vorgeschalgenerBetrag)
    {
        if(type == 1 || (type == 2 && typeOfAmount == 1) || (type == 3 && typeOfAmount == 1))
        {
            // History movements show BetragHW; all others show BetragOW.
            if (IsHistory(q))
            {
                return q.BetragHW.ToString("0.00") + " " + GetCurrency(q.Waehrungen);
            }
            return q.BetragOW.ToString("0.00") + " " + GetCurrency(q.Waehrungen);
        }
        
        if (type == 2 && typeOfAmount == 2)
        {
            // For history rows, a non-zero km rate stored on the linked MitarbSpesen record wins.
            // For example, a rate of 0.30 times 120 km gives "36.00 €" when no currency is set.
            if (IsHistory(q) && mitarbeiterSpesen!=null && mitarbeiterSpesen.KmSatzHW!=0)
            {
                return (mitarbeiterSpesen.KmSatzHW * q.AnzahlKM).ToString("0.00") + " " + GetCurrency(q.Waehrungen);
            } 

            // Otherwise the employee's own km rate is used, and when that is zero the expense
            // type's MaSpVorschlagBetrag stands in as the rate.
            var preis = mitarbeiter.PKWKMSatzHW;
            if (preis == 0) { preis = vorgeschalgenerBetrag; }
            return (preis * q.AnzahlKM).ToString("0.00") + " " + GetCurrency(q.Waehrungen);
        }
        
        // Same rule as the km branch, but with kWh rates and AnzahlkWh.
        if (type == 3 && typeOfAmount == 2)
        {
            if (IsHistory(q) && mitarbeiterSpesen!=null && mitarbeiterSpesen.KWhSatzHW!=0)
            {
                return (mitarbeiterSpesen.KWhSatzHW * q.AnzahlkWh).ToString("0.00") + " " + GetCurrency(q.Waehrungen);
            }

            var preis = mitarbeiter.PkwkWhSatzHW;
            if (preis == 0) { preis = vorgeschalgenerBetrag; }
            return (preis * q.AnzahlkWh).ToString("0.00") + " " + GetCurrency(q.Waehrungen);
        }

        return "";
    }
    
    public async Task<List<ExpensesDto>> Handle(ExpensesQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var user = _CurrentUserResolverService.GetUserID();
        var language = _CurrentUserResolverService.GetUserLanguage();
        // Throws before any query runs when the company id is null, empty or whitespace; only the
        // company id is guarded.
        Guard.Against.NullOrWhiteSpace(companyId);

        
        // The employee row supplies both the id used for filtering and the fallback rates used in
        // CalculatePrice.
        var mitarbeiter = await _Context.Mitarbeiter
            .Where(q=>q.FirmaID == companyId && q.BenID == user ).Select(q=>q)
            .FirstOrDefaultAsync();

        // If no employee matches the company and user, there are no expenses to list.
        if (mitarbeiter == null)
        {
            return new List<ExpensesDto>();
        }
        var mitArbId = mitarbeiter.ID;
        var now = DateTime.Now;
        // Midnight of the first day of the current month, in local time, splits the two lists:
        // history takes earlier DokDatum values, and the current list takes that day onward.
        var firstDayOfMonth = new DateTime(now.Year, now.Month, 1, 0, 0, 0);

        var querySpesenBewegungen = _Context.MitarbSpesenBewegungen.Where(q => q.MitArbID == mitArbId);
        if (request.IsHistory)
        {
            querySpesenBewegungen = querySpesenBewegungen.Where(q=>q.DokDatum < firstDayOfMonth);
        }
        else
        {
            querySpesenBewegungen = querySpesenBewegungen.Where(q=>q.DokDatum >= firstDayOfMonth);
        }

        // These filters add to the month split, so a From date inside the current month returns
        // nothing for a history request.
        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            querySpesenBewegungen = querySpesenBewegungen.Where(q => q.ID == request.Id);
        }

        if (request.From != null)
        {
            querySpesenBewegungen = querySpesenBewegungen.Where(q=>q.DokDatum>=request.From.Value);
        }
        if (request.Until != null)
        {
            querySpesenBewegungen = querySpesenBewegungen.Where(q=>q.DokDatum<=request.Until.Value);
        }

        // Ordering comes before Skip and Take so that paging is deterministic; ID breaks ties
        // between movements with the same date.
        querySpesenBewegungen = querySpesenBewegungen.OrderByDescending(q => q.DokDatum).ThenByDescending(q=>q.ID);
        if (request.Skip != null)
        {
            querySpesenBewegungen =querySpesenBewegungen.Skip(request.Skip.Value);
        }
        if (request.Take != null)
        {
            querySpesenBewegungen =querySpesenBewegungen.Take(request.Take.Value);
        }
        
        // The helper calls sit in the final projection, so EF Core evaluates them in memory on the
        // loaded values rather than translating them to SQL.
        var result = await querySpesenBewegungen.Select(q=>new ExpensesDto
        {
            Id = q.ID,
            Description = q.Beschreibung,
            Price = CalculatePrice(mitarbeiter, q.MitarbSpesen, q.MitarbSpesenArten.Typ, q.MitarbSpesenArten.MaSpVorschlagBetragArt, q, q.MitarbSpesenArten.MaSpVorschlagBetrag),
            Date = q.DokDatum,
            Description2 = GetLanguageDescription(q.MitarbSpesenArten, language), // description with translate
            ControlState = (ExpensesControlStateType)q.Kontrolle,
            ControlNote = q.KontrolleBemerkung,
            Paid = !string.IsNullOrEmpty(q.BuchungID) || !string.IsNullOrEmpty(q.MaSpID)
        }).ToListAsync(cancellationToken);
        
        return result;
    }
}
