/*
 * Answers PaymentTypesQuery by reading payment-type rows from the read-only master data context
 * for the caller's company. The company and language come from the current-user resolver at call
 * time, not from the request. The guard throws before any database work when the company ID is
 * null or blank.
 */
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Expenses.Types;

public class PaymentTypesQueryHandler :
    IRequestHandler<PaymentTypesQuery, List<PaymentTypesDto>>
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

        // Only rows whose FirmaID equals the current company are returned, and CommonHelper picks
        // one of the three description columns to match the user's language.
        var res = await _Context.MitarbSpesenZahlungsmittel
            .Where(q => q.FirmaID == companyId)
            .Select(q => new PaymentTypesDto
            {
                Id = q.ID,
                Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3)
            }).ToListAsync();

        return res;
    } 
}
