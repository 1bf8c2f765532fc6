/*
 * Lists the stored quantities per stock position for the caller's company, ordered by entry date.
 * The list can be narrowed by article, deposit and stock position. In Kanban mode the position
 * filter turns into an exclusion and only usable positions with stock are kept. Each row is
 * projected in SQL into a quantity DTO that nests its stock position and deposit.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using MediatR;

using Microsoft.EntityFrameworkCore;


namespace CYNOVIK.MasterData.BL.Features.V0.Stockposition;

public class StockpositionQuantitysQueryHandler : IRequestHandler<StockpositionQuantityQuery, List<StockpositionQuantityDto>>
{
    /// <summary>
    /// Read-only context: this handler only reads rows and never saves.
    /// </summary>
    private readonly WarehouseContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public StockpositionQuantitysQueryHandler(WarehouseContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<StockpositionQuantityDto>> Handle(StockpositionQuantityQuery request, CancellationToken cancellationToken)
    {
        // Every row is restricted to the caller's company before any optional filter applies.
        var companyId = _CurrentUserResolverService.GetCompanyID();

        var query = _Context.StellplaetzeSummen.Where(q => q.FirmaID == companyId);

        if (!string.IsNullOrWhiteSpace(request.ArticleId))
            query = query.Where(q => q.ArtID == request.ArticleId);

        if (!string.IsNullOrWhiteSpace(request.DepositId))
            query = query.Where(q => q.DepotID == request.DepositId);

        // In Kanban mode, StockpositionId names the position to leave out, so the other positions
        // holding the article are returned. For example, id "A" returns every qualifying position
        // except A.
        if (request.ForKanban is not null && request.ForKanban.Value)
        {
            if (!string.IsNullOrWhiteSpace(request.StockpositionId))
                query = query.Where(q => q.StplID != request.StockpositionId);

            // Kanban candidates need a positive quantity and must not be production, loose goods,
            // exhibit or shipping positions.
            query = query.Where(q =>
                q.Menge > 0 &&
                !q.Stellplaetze.Produktion &&
                !q.Stellplaetze.LoseWare &&
                !q.Stellplaetze.VKAusstellung &&
                !q.Stellplaetze.Versandlager
            );
        }
        else
        {
            // Outside Kanban mode, the same id is an exact match and yields only that position's
            // rows.
            if (!string.IsNullOrWhiteSpace(request.StockpositionId))
                query = query.Where(q => q.StplID == request.StockpositionId);
        }

        // Ascending entry date puts the oldest stock first.
        query = query.OrderBy(q => q.Eingangsdatum);

        // The projection is translated to SQL. A missing depot gives a null Deposit, and a missing
        // address gives empty description and location. Status 3 maps to Inactive and 2 to
        // Blocked. Any other value, including 1 or 0, maps to Available.
        var list = await query
            .Select(q => new StockpositionQuantityDto
            {
                Stockposition = new StockpositionDto
                {
                    Id = q.Stellplaetze.ID,
                    Code = q.Stellplaetze.Kode,
                    Deposit = q.Stellplaetze.Depots == null ? null : new Deposit.DepositDto
                    {
                        Id = q.Stellplaetze.Depots.ID,
                        Code = q.Stellplaetze.Depots.Kode,
                        Description = q.Stellplaetze.Depots.Adressen == null ? "" : q.Stellplaetze.Depots.Adressen.Bezeichnung.Trim(),
                        Location = q.Stellplaetze.Depots.Adressen == null ? "" : q.Stellplaetze.Depots.Adressen.Ort.Trim(),
                        IsStockpositionActive = q.Stellplaetze.Depots.SummeJeStellplatz,
                        Blocked = q.Stellplaetze.Depots.Gesperrt,
                        Inactive = q.Stellplaetze.Depots.Inaktiv,
                    },
                    State =
                            q.Stellplaetze.Status == 3 ? Common.Enums.StockpositionState.Inactive :
                            q.Stellplaetze.Status == 2 ? Common.Enums.StockpositionState.Blocked :
                            Common.Enums.StockpositionState.Available,
                    NotProposedInPackinglists = q.Stellplaetze.InLadelistenNichtVorschlag,
                    Exhibit = q.Stellplaetze.VKAusstellung,
                    DeliveryStock = q.Stellplaetze.Versandlager,
                    Production = q.Stellplaetze.Produktion,
                },
                ArticleId = q.ArtID,
                SerialnumberId = q.Snid,
                Quantity = q.Menge,
            })
            .ToListAsync(cancellationToken);

        return list;
    }

}
