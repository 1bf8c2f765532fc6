/*
 * Answers a MediatR request for the stock templates of the current user's company. The handler
 * starts from the template set of the read-only context restricted to the company id, narrows it
 * by id and by code when those are given, and hands the composed query with the user's language to
 * a helper that builds the result list. Each returned item carries the template flags plus
 * optional deposit and stock position references.
 */
using JalraRo.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Filters;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.Deposit;
using CYNOVIK.MasterData.BL.Features.Stockposition;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.Stocktemplate
{
    public class StocktemplateDto
    {
        public string? Id { get; set; }
        public string? Code { get; set; }
        public string? Description { get; set; }
        public bool IsInOut { get; set; }
        public bool IsIncoming { get; set; }
        public bool IsOutgoing { get; set; }
        public QuantityInsertType QuantityInsertTyp { get; set; }
        public DepositDto? Deposit { get; set; }
        public DepositDto? DepositTarget { get; set; }
        public StockpositionDto? Stockposition { get; set; }
        public StockpositionDto? StockpositionTarget { get; set; }
        public bool DeactivateAvailabilityCheck { get; set; }
        public bool IsStockpositionFixed { get; set; }
        public bool IsStockpositionTargetFixed { get; set; }
        public bool IsVerifySerialNumber { get; set; }
    }


    /// <summary>
    /// Both filters are optional; an empty or whitespace value leaves that filter out, and when
    /// both are set a template must match both.
    /// </summary>
    public class StocktemplateQuery : IRequest<List<StocktemplateDto>>
    {
        public string? Id { get; set; }
        public string? Code { get; set; }
    }


    public class StocktemplateQueryHandler : IRequestHandler<StocktemplateQuery, List<StocktemplateDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public StocktemplateQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<StocktemplateDto>> Handle(StocktemplateQuery request, CancellationToken cancellationToken)
        {
            // The null-forgiving operator only silences the compiler; the guard below throws for a
            // null, empty or whitespace company id before any query is built.
            var companyId = _CurrentUserResolverService.GetCompanyID()!;
            var userLanguage = _CurrentUserResolverService.GetUserLanguage();
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            // Every result is scoped to the caller's company; the later Where calls only narrow
            // this query further.
            var stocktemplateDb = _Context.LagerSchablonen
                .Where(q => q.FirmaID == companyId);

            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                stocktemplateDb = stocktemplateDb
                    .Where(q => q.ID == request.Id);
            }
            if (!string.IsNullOrWhiteSpace(request.Code))
            {
                // Code matching ignores surrounding whitespace and letter case, so a request code
                // of " ab1 " matches a stored "AB1".
                stocktemplateDb = stocktemplateDb
                    .Where(q=> q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
            }
            // The helper receives the filtered query, the user language and the cancellation
            // token, and its list is returned unchanged.
            var stocktemplate = await
                StocktemplateHelper.Gets(stocktemplateDb, userLanguage, cancellationToken);
            return stocktemplate;
        }
    }
}
