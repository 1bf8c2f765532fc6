/*
 * Loads one expense by id as a MediatR request, using a read-only master-data context. Handle
 * projects the expense row into an ExpenseDto and localizes the payment and expense type names
 * with the current user's language. Only when a row is found does it call GetCustomer, which
 * resolves a customer through an additional-field value attached to the expense. The customer
 * lookup runs as separate queries after the main projection.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Expenses.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

using MediatR;

using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Expenses;

public class ExpenseQuery : IRequest<ExpenseDto>
{
    public string Id { get; set; }
    /// <summary>
    /// Code of the additional-field definition whose value holds the customer id; a blank value
    /// skips the customer lookup.
    /// </summary>
    public string? Zusfelddefkode_Kunde { get; set; }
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

    public async Task<ExpensesCustomerDto?> GetCustomer(string MaSpBwId, string? Zusfelddefkode_Kunde)
    {
        if (!string.IsNullOrWhiteSpace(Zusfelddefkode_Kunde))
        {
            // The stored definition code is trimmed and uppercased, but the argument is compared
            // unchanged, so only an uppercase code without surrounding spaces can match; the
            // field's Zeichen value is then used as the customer id.
            var kundenId = await _Context.ZusatzFelder.Where(q => q.MaSpBewID == MaSpBwId && q.ZusatzFelderDef.Kode.Trim().ToUpper() == Zusfelddefkode_Kunde).Select(q => q.Zeichen).FirstOrDefaultAsync();
            {
                // Yields null when no customer has that id.
                return await _Context.Kunden.Where(q=> q.ID == kundenId)
                                            .Select(q => new ExpensesCustomerDto { Id = q.ID, Description = q.Adressen.Bezeichnung })
                                            .FirstOrDefaultAsync();
            }
        }
        return null;
    }

    public async Task<ExpenseDto> Handle(ExpenseQuery request, CancellationToken cancellationToken)
    {
        var language = _CurrentUserResolverService.GetUserLanguage();

        // If several rows share the id, the one with the latest DokDatum is chosen, then the
        // highest ID. With no row the handler returns null.
        var ret = await _Context.MitarbSpesenBewegungen.Where(q => q.ID == request.Id)
            .OrderByDescending(q => q.DokDatum).ThenByDescending(q => q.ID)
            .Select(q => new ExpenseDto
            {
                Id = q.ID,
                Description = q.Beschreibung,
                Price = string.Format("{0:0.00} {1}", q.BetragOW, ExpensesHelper.GetCurrency(q.Waehrungen)),
                Date = q.DokDatum,
                DocNumber = q.DokNummer,
                PaymentType = CommonHelper.GetLanguageDescription(language, q.MitarbSpesenZahlungsmittel.Bezeichnung1, q.MitarbSpesenZahlungsmittel.Bezeichnung2, q.MitarbSpesenZahlungsmittel.Bezeichnung3),
                PaymentTypeId = q.MitarbSpesenZahlungsmittel.ID,
                Reason = q.Grund,
                ExpensesType = CommonHelper.GetLanguageDescription(language, q.MitarbSpesenArten.Bezeichnung1, q.MitarbSpesenArten.Bezeichnung2, q.MitarbSpesenArten.Bezeichnung3),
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
                Paid = !string.IsNullOrEmpty(q.BuchungID) || !string.IsNullOrEmpty(q.MaSpID)
            }).FirstOrDefaultAsync(cancellationToken);

        if (ret is not null)
        {
            ret.Customer = await GetCustomer(ret.Id, request.Zusfelddefkode_Kunde);
        }

        return ret;
    }
}
