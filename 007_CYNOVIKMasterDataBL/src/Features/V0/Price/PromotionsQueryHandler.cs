using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.Requests;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Common.Extensions;

namespace CYNOVIK.MasterData.BL.Features.V0.Price
{
    /// <summary>
    /// Handles queries related to promotions by retrieving and returning promotion data based on specified criteria.
    /// </summary>
    public class PromotionsQueryHandler :
        IRequestHandler<PromotionsQuery, List<PromotionDto>>,
        IRequestHandler<SearchTextsListQuery, List<PromotionListDto>>,
        IRequestHandler<PromotionsCountQuery, long>
        
    {
        private readonly ArticleContextReadOnly context;
        private readonly ICurrentUserResolverService currentUserResolverService;
        
        /// <summary>
        /// Initializes a new instance of the PromotionsQueryHandler class.
        /// </summary>
        /// <param name="context">The article context used for accessing the data source.</param>
        /// <param name="currentUserResolverService">The service to resolve the currently logged-in user.</param>
        public PromotionsQueryHandler(ArticleContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            this.context = context;
            this.currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Builds the shared promotion query: current company, active rows only, optional id,
        /// optional search text, then ordering and paging by code. Passing no skip/take request (as
        /// the count does) leaves the rows unpaged, so the count covers every match.
        /// </summary>
        private IQueryable<PreisAktionenDb> GetQuery(string? id, ISearchTextRequest searchTextRequest, ISkipTakeRequest request = null)
        {
            // Company and active filters are applied first so that every handler, including the
            // count, sees the same base set.
            var query = context.PreisAktionen.WhereFirmaId(currentUserResolverService).WhereOnlyActive();

            // An empty or whitespace id means no id filter, not a match on an empty id.
            if (!string.IsNullOrWhiteSpace(id))
                query = query.Where(q => q.ID == id);

            // The text must appear in the code or in any of the three descriptions, ignoring case;
            // an empty or whitespace text returns every promotion.
            if (!string.IsNullOrWhiteSpace(searchTextRequest.SearchText))
                query = query.Where(q => q.Kode.ToLower().Contains(searchTextRequest.SearchText.ToLower()) ||
                                         q.Bezeichnung1.ToLower().Contains(searchTextRequest.SearchText.ToLower()) ||
                                         q.Bezeichnung2.ToLower().Contains(searchTextRequest.SearchText.ToLower()) ||
                                         q.Bezeichnung3.ToLower().Contains(searchTextRequest.SearchText.ToLower()));
            // Paging comes last so that skip and take act on the filtered rows, ordered by code.
            query = query.SkipTake(q => q.Kode, request);
            
            return query;
        }

        /// <summary>
        /// Handles the retrieval of promotions based on the specified query request.
        /// </summary>
        /// <param name="request">The query request containing criteria for filtering promotions.</param>
        /// <param name="cancellationToken">The cancellation token to monitor for cancellation requests.</param>
        /// <returns>A task representing the asynchronous operation, with a list of PromotionDto objects.</returns>
        public async Task<List<PromotionDto>> Handle(PromotionsQuery request, CancellationToken cancellationToken)
        {
            // The same request object supplies the id, the search text and the paging.
            var result = await GetQuery(request.Id, request, request)
                .Select(q => new PromotionDto
                {
                    Id = q.ID,
                    Code = q.Kode.Trim(),
                    Description = CommonHelper.GetLanguageDescription(currentUserResolverService.GetUserLanguage(), q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                    PriceKey = q.PreisSchluessel != null ? q.PreisSchluessel.Kode.Trim() : (string?)null,
                    ValidFrom = q.DatumVon,
                    ValidUntil = q.DatumBis,
                    Blocked = q.Gesperrt,
                    Inactive = q.Inaktiv,
                })
                .ToListAsync(cancellationToken);
            return result;
        }

        public async Task<List<PromotionListDto>> Handle(SearchTextsListQuery request, CancellationToken cancellationToken)
        {
            // No id filter here; list rows carry only the fields shown in a picker.
            var result = await GetQuery(null, request, request)
                .Select(q => new PromotionListDto
                {
                    Id = q.ID,
                    Code = q.Kode.Trim(),
                    Description = CommonHelper.GetLanguageDescription(currentUserResolverService.GetUserLanguage(), q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                })
                .ToListAsync(cancellationToken);
            return result;
        }

        public async Task<long> Handle(PromotionsCountQuery request, CancellationToken cancellationToken)
        {
            // No skip/take request is passed, so the count matches the unpaged search.
            var result = await GetQuery(null, request)
                .CountAsync(cancellationToken);
            return result;
        }
    }
}
