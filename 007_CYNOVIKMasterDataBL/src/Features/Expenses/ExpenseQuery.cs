/*
 * Loads a single expense by id through MediatR and maps it to an ExpenseDto in one projected query
 * against a read-only context, with type and payment labels chosen by the current user's language.
 * The handler reads the language first and then projects the record. Only if a record is found
 * does it run two more queries to attach a customer. The first finds an additional-field value
 * whose definition code matches the request's code, and the second resolves that value to a
 * customer id and address name.
 */
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.Expenses;

public class ExpenseQuery : IRequest<ExpenseDto>
{
    public string Id { get; set; }
    /// <summary>
    /// The stored definition code is trimmed and upper-cased before it is compared with this value,
    /// so the value must be passed upper-case and without padding to match.
    /// </summary>
    public string Zusfelddefkode_Kunde { get; set; }
}

public class ExpenseQueryHandler : IRequestHandler<ExpenseQuery, ExpenseDto>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;
    public ExpenseQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }
    /// <summary>
    /// A missing currency yields an empty symbol, so the formatted price keeps a trailing space;
    /// for example, 12.5 with no currency gives "12.50 ".
    /// </summary>
    private static string GetCurrency(WaehrungenDb q) => q != null ? q.Symbol : "";
    /// <summary>
    /// Returns null without querying when no code is given. Both lookups use FirstOrDefaultAsync,
    /// so the result is also null when no field or no customer with the found id exists.
    /// </summary>
    public async Task<ExpensesCustomerDto> GetCustomer(string MaSpBwId, string Zusfelddefkode_Kunde)
    {
        if (!string.IsNullOrWhiteSpace(Zusfelddefkode_Kunde))
        {
            var kundenId = await _Context.ZusatzFelder.Where(q => q.MaSpBewID == MaSpBwId && q.ZusatzFelderDef.Kode.Trim().ToUpper() == Zusfelddefkode_Kunde).Select(q => q.Zeichen).FirstOrDefaultAsync();
            return await _Context.Kunden.Where(q => q.ID == kundenId)
                .Select(q => new ExpensesCustomerDto { Id = q.ID, Description = q.Adressen.Bezeichnung })
                .FirstOrDefaultAsync();
        }
        return null;
    }
    /// <summary>
    /// French and Italian take the second and third label columns, while German, English and any
    /// other language take the first. A null record gives null.
    /// </summary>
    private static string GetLanguageDescription(MitarbSpesenArtenDb q, UserLanguage userLanguage)
    {
        switch (userLanguage)
        {
            case UserLanguage.German: return q?.Bezeichnung1;
            case UserLanguage.French: return q?.Bezeichnung2;
            case UserLanguage.Italian: return q?.Bezeichnung3;
            case UserLanguage.English: return q?.Bezeichnung1;
            default: return q?.Bezeichnung1;
        }
    }
    /// <summary>
    /// Uses the same column choice as the overload above, here for payment types.
    /// </summary>
    private static string GetLanguageDescription(MitarbSpesenZahlungsmittelDb q, UserLanguage userLanguage)
    {
        switch (userLanguage)
        {
            case UserLanguage.German: return q?.Bezeichnung1;
            case UserLanguage.French: return q?.Bezeichnung2;
            case UserLanguage.Italian: return q?.Bezeichnung3;
            case UserLanguage.English: return q?.Bezeichnung1;
            default: return q?.Bezeichnung1;
        }
    }
    public async Task<ExpenseDto> Handle(ExpenseQuery request, CancellationToken cancellationToken)
    {
        var language = _CurrentUserResolverService.GetUserLanguage();
        // The ordering matters only if ids repeat; the first row by newest document date, then by
        // id descending, is taken.
        var expense = await _Context.MitarbSpesenBewegungen
            .Where(q => q.ID == request.Id)
            .OrderByDescending(q => q.DokDatum)
            .ThenByDescending(q => q.ID)
            .Select(q => new ExpenseDto
            {
                Id = q.ID,
                Description = q.Beschreibung,
                Price = string.Format("{0:0.00} {1}", q.BetragOW, GetCurrency(q.Waehrungen)),
                Date = q.DokDatum,
                DocNumber = q.DokNummer,
                PaymentType = GetLanguageDescription(q.MitarbSpesenZahlungsmittel, language),
                PaymentTypeId = q.MitarbSpesenZahlungsmittel.ID,
                Reason = q.Grund,
                ExpensesType = GetLanguageDescription(q.MitarbSpesenArten, language),
                ExpensesTypeId = q.MitarbSpesenArten.ID,
                Annotation = q.Bemerkung,
                CompanyPays = q.Rechnung,
                KM = q.AnzahlKM,
                KWh = q.AnzahlkWh,
                FromTo = q.FahrtVonBis,
                Ammount = q.BetragOW,
                CurrencyId = q.WaehrID,
                ControlState = (ExpensesControlStateType)q.Kontrolle,
                ControlNote = q.KontrolleBemerkung,
                Paid = (!string.IsNullOrEmpty(q.BuchungID) || !string.IsNullOrEmpty(q.MaSpID)),
            })
            .FirstOrDefaultAsync(cancellationToken);

        // The customer lookup needs the loaded id, so it runs only after a record is found, and a
        // missing record returns null.
        if (expense != null)
        {
            expense.Customer = await GetCustomer(expense.Id, request.Zusfelddefkode_Kunde);
        }

        return expense;
    }
}
