/*
 * Answers a PaymentTypeQuery from the Zahlungsarten table of the read-only master data context. It
 * takes the company and language from the current user and keeps that company's rows whose Inaktiv
 * is 0. It then narrows them by the optional id and code and projects them into PaymentTypeDto.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.PaymentType;

public class PaymentTypeQueryHandler : IRequestHandler<PaymentTypeQuery, List<PaymentTypeDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public PaymentTypeQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<PaymentTypeDto>> Handle(PaymentTypeQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();
        
        // Throws before any query is built when the user has no company id.
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        
        var payment_types = _Context.Zahlungsarten
            .Where(q => q.FirmaID == companyId && q.Inaktiv == 0);
        
        // Empty or whitespace filters are skipped, so an empty query returns all active payment
        // types of the company.
        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            payment_types = payment_types.Where(q => q.ID == request.Id);
        }
        
        if (!string.IsNullOrWhiteSpace(request.Code))
        {
            // Both sides are trimmed and upper-cased, so a requested code " ab " matches a stored
            // "AB  ".
            payment_types = payment_types.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
        }
        
        // The description is picked by CommonHelper.GetLanguageDescription from the user's
        // language and the three KurzBez columns. When no row matches, the result is an empty
        // list.
        var result = await payment_types
            .Select(q => new PaymentTypeDto()
            {
                Id = q.ID,
                Code = q.Kode.Trim(),
                Description = CommonHelper.GetLanguageDescription(language, q.KurzBez1, q.KurzBez2, q.KurzBez3)
            }).ToListAsync(cancellationToken);
        
        return result;
    }
}
