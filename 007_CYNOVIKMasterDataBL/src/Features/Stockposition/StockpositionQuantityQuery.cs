/*
 * Lists stock quantities per stockposition for the current user's company, ordered from oldest to
 * newest receipt date. The query starts from StellplaetzeSummen and narrows by article and deposit
 * when those are given. ForKanban changes how StockpositionId is read: it excludes that position
 * instead of selecting it. In that mode the query also keeps only positive quantities on ordinary
 * positions. Each row comes back with its stockposition, the position's deposit and the deposit's
 * address data nested into it.
 */
using ErrorHandler;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace CYNOVIK.MasterData.BL.Features.Stockposition
{
    public partial class StockpositionQuantityQuery : IRequest<List<StockpositionQuantityDto>>
    {
        public string ArticleId { get; set; }

        public string DepositId { get; set; }

        /// <summary>
        /// Null and false behave the same; only true turns on the kanban filtering below.
        /// </summary>
        public bool? ForKanban { get; set; }

        /// <summary>
        /// Selects this position normally, but is excluded from the results when ForKanban is true.
        /// </summary>
        public string StockpositionId { get; set; }
    }

    public class StockpositionQuantitysQueryHandler : IRequestHandler<StockpositionQuantityQuery, List<StockpositionQuantityDto>>
    {
        private readonly WarehouseContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public StockpositionQuantitysQueryHandler(
            WarehouseContextReadOnly context,
            ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<StockpositionQuantityDto>> Handle(StockpositionQuantityQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();

            var query = _Context.StellplaetzeSummen
                .Where(q => q.FirmaID == companyId);

            if (!string.IsNullOrWhiteSpace(request.ArticleId))
            {
                query = query.Where(q => q.ArtID == request.ArticleId);
            }
            if (!string.IsNullOrWhiteSpace(request.DepositId))
            {
                query = query.Where(q => q.DepotID == request.DepositId);
            }

            // Kanban mode looks for stock held elsewhere, so the given position itself is left
            // out.
            if (request.ForKanban.HasValue && request.ForKanban.Value)
            {
                if (!string.IsNullOrWhiteSpace(request.StockpositionId))
                {
                    query = query.Where(q => q.StplID != request.StockpositionId);
                }

                // Keeps only positive quantities and drops positions flagged Produktion, LoseWare,
                // VKAusstellung or Versandlager.
                query = query.Where(q =>
                    q.Menge > 0 &&
                    !q.Stellplaetze.Produktion &&
                    !q.Stellplaetze.LoseWare &&
                    !q.Stellplaetze.VKAusstellung &&
                    !q.Stellplaetze.Versandlager);
            }
            else if (!string.IsNullOrWhiteSpace(request.StockpositionId))
            {
                // Reached only outside kanban mode, where the id narrows the results to that
                // single position.
                query = query.Where(q => q.StplID == request.StockpositionId);
            }

            // Oldest receipt first, so callers taking from the front consume the earliest stock.
            query = query.OrderBy(q => q.Eingangsdatum);

            // The null checks on Depots and Adressen yield a null deposit or empty description and
            // location instead of failing on missing rows. Status is turned into the state enum as
            // described on StockpositionDto.
            return await query.Select(q => new StockpositionQuantityDto
            {
                Stockposition = new StockpositionDto
                {
                    Id = q.Stellplaetze.ID,
                    Code = q.Stellplaetze.Kode,
                    Deposit = q.Stellplaetze.Depots != null
                        ? new Deposit.DepositDto
                        {
                            Id = q.Stellplaetze.Depots.ID,
                            Code = q.Stellplaetze.Depots.Kode,
                            Description = q.Stellplaetze.Depots.Adressen != null
                                ? q.Stellplaetze.Depots.Adressen.Bezeichnung.Trim()
                                : "",
                            Location = q.Stellplaetze.Depots.Adressen != null
                                ? q.Stellplaetze.Depots.Adressen.Ort.Trim()
                                : "",
                            IsStockpositionActive = q.Stellplaetze.Depots.SummeJeStellplatz,
                            Blocked = q.Stellplaetze.Depots.Gesperrt,
                            Inactive = q.Stellplaetze.Depots.Inaktiv
                        }
                        : null,
                    State = q.Stellplaetze.Status == 3
                        ? Common.Enums.StockpositionState.Inactive
                        : q.Stellplaetze.Status == 2
                            ? Common.Enums.StockpositionState.Blocked
                            : Common.Enums.StockpositionState.Available
                },
                ArticleId = q.ArtID,
                SerialnumberId = q.Snid,
                Quantity = q.Menge
            }).ToListAsync(cancellationToken);
        }
    }
}
