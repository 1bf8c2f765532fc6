/*
 * Answers a StocktemplateQuery through MediatR by building a query of stock templates limited to
 * the current user's company, narrowing it by the optional id and code, and passing it with the
 * user's language to StocktemplateHelper.Gets, which produces the returned list.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Stocktemplate
{
    public class StocktemplateQueryHandler : IRequestHandler<StocktemplateQuery, List<StocktemplateDto>>
    {
        private MasterDataContextReadOnly _context;
        private ICurrentUserResolverService _currentUserResolverService;

        public StocktemplateQueryHandler(MasterDataContextReadOnly context
                                         , ICurrentUserResolverService currentUserResolverService)
        {
            _context = context;
            _currentUserResolverService = currentUserResolverService;
        }

        public async Task<List<StocktemplateDto>> Handle(StocktemplateQuery request, CancellationToken cancellationToken)
        {
            string? companyId = _currentUserResolverService.GetCompanyID();
            var language = _currentUserResolverService.GetUserLanguage();
            // Throws before any query is built when the company ID is null, empty or whitespace;
            // the language read above is not checked.
            Guard.Against.NullOrWhiteSpace(companyId);

            var data = _context.LagerSchablonen.Where(q => q.FirmaID == companyId);

            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                data = data.Where(q => q.ID == request.Id);
            }

            if (!string.IsNullOrWhiteSpace(request.Code))
            {
                // The code match ignores surrounding spaces and letter case, so a request code "
                // ab " finds a stored "AB".
                data = data.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
            }

            return await StocktemplateHelper.Gets(data, language, cancellationToken);
        }
    }
}
