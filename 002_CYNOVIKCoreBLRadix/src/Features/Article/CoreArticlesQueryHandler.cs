/*
 * Handles the three Core article requests by copying their filter fields into a new base
 * MasterData query, so the base handler runs the actual lookup. Each Handle method first sets that
 * query's AdditionalWhere to the request's own where-text, combined with a user-specific clause
 * and a fixed Viewartikel.Artmatrixtyp restriction. It then sends the query back through MediatR.
 * The user clause comes from IPackUty, using the current user's company and user ids. The injected
 * ArticleContext is passed along as the database context for that call.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V1.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.Core.BL.Radix.Features.Article
{
    public class CoreArticlesQueryHandler :
        IRequestHandler<CoreArticleQuery, List<ArticleDto>>,
        IRequestHandler<CoreArticleListQuery, List<IdCodeDescription>>,
        IRequestHandler<CoreArticleCountQuery, long>
    {
        private readonly IMediator mediator;
        private readonly IPackUty packUty;
        private readonly ArticleContext context;
        private readonly ICurrentUserResolverService currentUserResolverService;

        public CoreArticlesQueryHandler(
            IMediator mediator,
            IPackUty packUty,
            ArticleContext context,
            ICurrentUserResolverService currentUserResolverService)
        {
            this.mediator = mediator;
            this.packUty = packUty;
            this.context = context;
            this.currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Builds the final where-text for article queries, starting from existsFilter. The result
        /// is never empty, because the Artmatrixtyp clause is always appended.
        /// </summary>
        private async Task<string> GetArticleUserFilter(
            string companyId,
            string userId,
            string existsFilter)
        {
            string result = existsFilter;

            // A blank user id skips the IPackUty lookup entirely, so only the caller's filter and
            // the matrix clause remain.
            if (!string.IsNullOrWhiteSpace(userId))
            {
                string q = await this.packUty.Getbenpropwhere1Async(
                    (DbContext)this.context,
                    companyId,
                    userId,
                    "API_ARTIKEL",
                    string.Empty);

                // A blank fragment from IPackUty adds nothing. Each part is wrapped in
                // parentheses, so an OR inside one part cannot bind across the AND.
                if (!string.IsNullOrWhiteSpace(q))
                {
                    result = !string.IsNullOrWhiteSpace(result)
                        ? "(" + result + ") AND (" + q + ")"
                        : q;
                }
            }

            // Example: existsFilter "A" and user fragment "B" give "((A) AND (B)) AND
            // Viewartikel.Artmatrixtyp < 2". With no filter and no user, the result is just
            // "Viewartikel.Artmatrixtyp < 2".
            result = !string.IsNullOrWhiteSpace(result)
                ? "(" + result + ") AND Viewartikel.Artmatrixtyp < 2"
                : "Viewartikel.Artmatrixtyp < 2";

            return result;
        }

        public async Task<long> Handle(
            CoreArticleCountQuery request,
            CancellationToken cancellationToken)
        {
            // A fresh base ArticleCountQuery is built rather than forwarding the request. Sending
            // the Core request itself would dispatch straight back to this handler. Only the
            // listed fields are copied, and AdditionalWhere is set separately below.
            var q = new ArticleCountQuery
            {
                Id = request.Id,
                SearchText = request.SearchText,
                Model = request.Model,
                Code = request.Code,
                Active = request.Active,
                Skip = request.Skip,
                Take = request.Take
            };

            // The request's AdditionalWhere is the starting filter, so a caller's clause is kept
            // and ANDed with the user and matrix clauses.
            q.AdditionalWhere = await this.GetArticleUserFilter(
                this.currentUserResolverService.GetCompanyID(),
                this.currentUserResolverService.GetUserID(),
                request.AdditionalWhere);

            return await this.mediator.Send(q, cancellationToken);
        }

        public async Task<List<IdCodeDescription>> Handle(
            CoreArticleListQuery request,
            CancellationToken cancellationToken)
        {
            // Same mapping as the count handler, targeting ArticleListQuery so the base list
            // handler returns id/code/description rows.
            var q = new ArticleListQuery
            {
                Id = request.Id,
                SearchText = request.SearchText,
                Model = request.Model,
                Code = request.Code,
                Active = request.Active,
                Skip = request.Skip,
                Take = request.Take
            };

            q.AdditionalWhere = await this.GetArticleUserFilter(
                this.currentUserResolverService.GetCompanyID(),
                this.currentUserResolverService.GetUserID(),
                request.AdditionalWhere);

            return await this.mediator.Send(q, cancellationToken);
        }

        public async Task<List<ArticleDto>> Handle(
            CoreArticleQuery request,
            CancellationToken cancellationToken)
        {
            // Same mapping again, targeting ArticleQuery so the base handler returns full
            // ArticleDto rows.
            var q = new ArticleQuery
            {
                Id = request.Id,
                SearchText = request.SearchText,
                Model = request.Model,
                Code = request.Code,
                Active = request.Active,
                Skip = request.Skip,
                Take = request.Take
            };

            q.AdditionalWhere = await this.GetArticleUserFilter(
                this.currentUserResolverService.GetCompanyID(),
                this.currentUserResolverService.GetUserID(),
                request.AdditionalWhere);

            return await this.mediator.Send(q, cancellationToken);
        }
    }
}
