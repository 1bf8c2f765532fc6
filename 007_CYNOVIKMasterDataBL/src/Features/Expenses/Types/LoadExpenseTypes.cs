/*
 * Answers the expense-types query with the current company's expense types, sorted by Kode, each
 * with a description in the user's language and a suggested price. Handle reads the company, user
 * and language from the current-user service, then fails fast if there is no company. It then
 * loads the employee record for that company and user, which may be absent. Last, it projects each
 * expense type row and calls GetSuggestedPrice with that employee, so the employee's own rates can
 * replace the row's default amount.
 */
using System;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Expenses.Types;

public class ExpenseTypesDto
{
    public string Id { get; set; } = null!;
    public string Description { get; set; } = null!;
    public ExpensestypeType Type { get; set; }
    public ExpensesTypeOfAmount TypeOfAmount { get; set; }
    public decimal SuggestedPrice { get; set; }
    public bool InfoboxMandatory { get; set; }
}

public class ExpenseTypesQuery : IRequest<List<ExpenseTypesDto>>
{
}

public class ExpenseTypesQueryHandler : IRequestHandler<ExpenseTypesQuery, List<ExpenseTypesDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ExpenseTypesQueryHandler(
        MasterDataContextReadOnly context,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Returns the default amount unless an employee is given and the pair is type 2 or 3 with
    /// typeOfAmount 2. In that case it returns the employee's matching rate, unless that rate is
    /// zero. Example: type 2, typeOfAmount 2, default 0.30, PKWKMSatzHW 0.42 gives 0.42; with
    /// PKWKMSatzHW 0 it gives 0.30.
    /// </summary>
    public static decimal GetSuggestedPrice(int type, int typeOfAmount, decimal vorgeschlagenerBetrag,
        MitarbeiterDb? mitarbeiter)
    {
        if (mitarbeiter == null)
            return vorgeschlagenerBetrag;

        if (type == 2 && typeOfAmount == 2)
        {
            if (mitarbeiter.PKWKMSatzHW != 0)
                return mitarbeiter.PKWKMSatzHW;

            return vorgeschlagenerBetrag;
        }


        if (type == 3 && typeOfAmount == 2)
        {
            if (mitarbeiter.PkwkWhSatzHW != 0)
                return mitarbeiter.PkwkWhSatzHW;

            return vorgeschlagenerBetrag;
        }

        return vorgeschlagenerBetrag;
    }

    public async Task<List<ExpenseTypesDto>> Handle(ExpenseTypesQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var user = _CurrentUserResolverService.GetUserID();
        var language = _CurrentUserResolverService.GetUserLanguage();
        // Only the company id is guarded; the user id and language go into the queries unchecked.
        Guard.Against.NullOrWhiteSpace(companyId);

        // A null result is allowed and makes every row fall back to its default suggested amount.
        MitarbeiterDb? mitarbeiter = await _Context.Mitarbeiter.Where(q =>
                q.FirmaID == companyId && q.BenID == user)
            .Select(q => q)
            .FirstOrDefaultAsync();

        // Type and TypeOfAmount are plain casts from the stored ints, so a value with no matching
        // enum member is passed through as is rather than rejected.
        List<ExpenseTypesDto> list = await _Context.MitarbSpesenArten.Where(q => q.FirmaID == companyId).OrderBy(q => q.Kode)
            .Select(q => new ExpenseTypesDto
            {
                Id = q.ID!,
                Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                Type = (ExpensestypeType)q.Typ,
                TypeOfAmount = (ExpensesTypeOfAmount)q.MaSpVorschlagBetragArt,
                SuggestedPrice = GetSuggestedPrice(q.Typ, q.MaSpVorschlagBetragArt, q.MaSpVorschlagBetrag, mitarbeiter),
                InfoboxMandatory = q.InfoBoxPflicht
            })
            .ToListAsync(cancellationToken);
        return list;
    }
}
