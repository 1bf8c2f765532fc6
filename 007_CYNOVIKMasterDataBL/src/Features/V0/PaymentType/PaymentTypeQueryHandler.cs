/*
 * Returns the current user's company's active payment types in the user's language, optionally
 * narrowed by id or code. Handle filters the payment-type view and projects the rows to DTOs. It
 * then sends one AdditionalFieldQuery for all resulting ids and gives each DTO the fields whose
 * FkId equals its Id.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.PaymentType;

public class PaymentTypeQueryHandler : IRequestHandler<PaymentTypeQuery, List<PaymentTypeDto>>
{
    private readonly IMediator _mediator;
    private readonly ViewContext _viewContext;
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public PaymentTypeQueryHandler(
       IMediator mediator,
       ViewContext viewContext,
       ICurrentUserResolverService currentUserResolverService)
    {
        _mediator = mediator;
        _viewContext = viewContext;
        _currentUserResolverService = currentUserResolverService;
    }

    public async Task<List<PaymentTypeDto>> Handle(PaymentTypeQuery request, CancellationToken cancellationToken)
    {
        var companyId = _currentUserResolverService.GetCompanyID();
        var corgLanguage = _currentUserResolverService.GetUserLanguage();
        var sprId = CommonHelper.GetRadixSprId(corgLanguage);

        // Throws before any database work when the company id is null or whitespace.
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        // Keeps only rows with a zero inactive flag and the language id derived above.
        var query = _viewContext.ViewZahlungsarten.
                        Where(q => q.Firmaid == companyId && q.Zartinaktiv == 0 && q.Sprid == sprId);

        // A null or whitespace Id or Code leaves that column unfiltered.
        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            query = query.Where(q => q.Zartid == request.Id);
        }

        if (!string.IsNullOrWhiteSpace(request.Code))
        {
            // Matching ignores surrounding spaces and case, so the request code " ab " matches a
            // stored "AB ".
            query = query.Where(q => q.Zartkode.Trim().ToUpper() == request.Code.Trim().ToUpper());
        }

        var result = await query.Select(q => new PaymentTypeDto
        {
            Id = q.Zartid,
            Code = q.Zartkode.Trim(),
            ShortDescription = q.Zartkurzbez,
            Description = q.Zartbezeichnung,
            ForCustomer = q.Zartkunde,
            ForSupplier = q.Zartlieferant,
            SalesDocumentType = (SalesDocumentType)q.Zartvkdoktyp,
            DocumentOfThePaymentType = (DocumentOfThePaymentType)q.Zartdokument,
            AdditionalCashDiscount = q.Zartrabatt
        }).ToListAsync(cancellationToken);

        var ids = result.Select(q => q.Id).ToList();

        // One request covers every id, and it is sent even when nothing matched.
        var additionalFields = await _mediator.Send(new AdditionalFieldQuery
        {
            FkIds = ids,
            Type = AdditionalfieldType.PaymentTyp
        }, cancellationToken);

        foreach (var paymentType in result)
        {
            // A payment type with no matching fields, or any payment type when the reply is null,
            // keeps AdditionalFields as the DTO left it.
            var fields = additionalFields?.Where(q => q.FkId == paymentType.Id).ToList();
            if(fields != null && fields.Any())
            {
                paymentType.AdditionalFields = fields;
            }            
        }

        return result;
    }
}
