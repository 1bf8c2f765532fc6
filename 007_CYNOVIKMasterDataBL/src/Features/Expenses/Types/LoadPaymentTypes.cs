/*
 * Answers the payment-types query with the payment methods of the current user's company, each
 * with a description picked for the user's language. The company id is checked first, and a
 * missing or blank id throws before any query runs. No OrderBy is applied, so the list comes back
 * in whatever order the database returns. A company with no payment methods gives an empty list,
 * not an error.
 */
using Ardalis.GuardClauses;
using JalraRo.BL.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Expenses.Types;

public class PaymentTypesDto
{
    public string Id { get; set; } = null!;
    public string Description { get; set; } = null!;
}

public class PaymentTypesQuery : IRequest<List<PaymentTypesDto>>
{
}

public class PaymentTypesQueryHandler : IRequestHandler<PaymentTypesQuery, List<PaymentTypesDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public PaymentTypesQueryHandler(
        MasterDataContextReadOnly context,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<PaymentTypesDto>> Handle(PaymentTypesQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();
        Guard.Against.NullOrWhiteSpace(companyId);

        List<PaymentTypesDto> list = await _Context.MitarbSpesenZahlungsmittel.Where(q => q.FirmaID == companyId)
            .Select(q => new PaymentTypesDto
            {
                Id = q.ID!,
                Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3)
            })
            .ToListAsync();
        return list;
    }
}
