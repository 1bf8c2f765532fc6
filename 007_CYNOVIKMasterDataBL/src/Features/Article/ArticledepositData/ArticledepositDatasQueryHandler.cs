/*
 * Returns article-deposit records of the current user's company as DTOs, optionally narrowed by
 * record id, article id and deposit id. The company id from the current-user resolver is checked
 * first and then scopes every query. Each non-empty request filter adds one more Where condition,
 * so filters combine as AND. The rows are projected inside the query into DTOs with nested deposit
 * and stock-position data, then loaded asynchronously with the caller's cancellation token.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Article.ArticledepositData;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Article.ArticledepositData
{
    /// <summary>
    /// Handler to query an Articledeposit.
    /// </summary>
    public class ArticledepositDatasQueryHandler : IRequestHandler<ArticledepositDataQuery, List<ArticledepositDataDto>>
    {
        /// <summary>
        /// Read-only context; this handler only queries it and never saves.
        /// </summary>
        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        /// <summary>
        /// Initializes a new instance of the <see cref="ArticledepositDatasQueryHandler"/> class.
        /// </summary>
        /// <param name="context">The data base context.</param>
        /// <param name="currentUserResolverService">The current user resolver service.</param>
        public ArticledepositDatasQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Handles an ArticledepositDataQuery.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <returns>List of Articledeposits.</returns>
        public async Task<List<ArticledepositDataDto>> Handle(ArticledepositDataQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            _ = _CurrentUserResolverService.GetUserID();
            _ = _CurrentUserResolverService.GetUserLanguage();

            // Throws an ArgumentException before any query runs if the company id is null, empty
            // or whitespace, so no query goes out without the company filter.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            // The company filter comes first and the later filters only narrow it. The query is
            // deferred and runs at ToListAsync.
            var queryable = _Context.ArtikelDepotdaten.Where(q => q.FirmaID == companyId);

            // A null or empty Id leaves that field unfiltered. For example, a request with only
            // ArticleId "A1" returns every deposit row of article A1 in the company.
            if (!string.IsNullOrEmpty(request.Id))
            {
                queryable = queryable.Where(q => q.ID == request.Id);
            }

            if (!string.IsNullOrEmpty(request.ArticleId))
            {
                queryable = queryable.Where(q => q.ArtID == request.ArticleId);
            }

            // If both Id and DepositId are set, a row must match both.
            if (!string.IsNullOrEmpty(request.DepositId))
            {
                queryable = queryable.Where(q => q.DepotID == request.DepositId);
            }

            // The projection is part of the database query. The null checks on related deposits,
            // addresses and stock positions yield a null DTO or an empty string instead of reading
            // a missing row. The deposit is built twice, once for the record itself and once for
            // its stock position's deposit. Status 3 maps to Inactive and 2 to Blocked, and every
            // other value, for example 0 or 1, maps to Available.
            return await queryable.Select(q => new ArticledepositDataDto
            {
                Id = q.ID,
                CompanyId = q.FirmaID,
                ArticleId = q.ArtID,
                Deposit = (q.Depots != null ? new DepositDto
                {
                    Id = q.Depots.ID,
                    Code = q.Depots.Kode,
                    Description = q.Depots.Adressen != null ? q.Depots.Adressen.Bezeichnung.Trim() : "",
                    Location = q.Depots.Adressen != null ? q.Depots.Adressen.Ort.Trim() : "",
                    IsStockpositionActive = q.Depots.SummeJeStellplatz,
                    Blocked = q.Depots.Gesperrt,
                    Inactive = q.Depots.Inaktiv
                } : null),
                MaxQuantityDeposit = (decimal)q.MaximalBestand,
                MinQuantityDeposit = (decimal)q.MindestBestand,
                PackagingUnit = (decimal)q.EinheitenVerpackung,
                Stockposition = (q.Stellplaetze != null ? new StockpositionDto
                {
                    Id = q.Stellplaetze.ID,
                    Code = q.Stellplaetze.Kode,
                    Deposit = (q.Stellplaetze.Depots != null ? new DepositDto
                    {
                        Id = q.Stellplaetze.Depots.ID,
                        Code = q.Stellplaetze.Depots.Kode,
                        Description = q.Stellplaetze.Depots.Adressen != null ? q.Stellplaetze.Depots.Adressen.Bezeichnung.Trim() : "",
                        Location = q.Stellplaetze.Depots.Adressen != null ? q.Stellplaetze.Depots.Adressen.Ort.Trim() : "",
                        IsStockpositionActive = q.Stellplaetze.Depots.SummeJeStellplatz,
                        Blocked = q.Stellplaetze.Depots.Gesperrt,
                        Inactive = q.Stellplaetze.Depots.Inaktiv
                    } : null),
                    State = (q.Stellplaetze.Status == 3 ? StockpositionState.Inactive : (q.Stellplaetze.Status == 2 ? StockpositionState.Blocked : StockpositionState.Available))
                } : null),
                MaxQuantityStoringposition = (decimal)q.StplMaximalBestand,
                MinQuantityStoringposition = (decimal)q.StplMindestBestand
            }).ToListAsync(cancellationToken);
        }
    }
}
