/*
 * Turns a query of stock position rows, already filtered by the caller, into StockpositionDto
 * objects with the owning depot nested as a DepositDto. Entity Framework Core runs the projection
 * when the list is materialized.
 */
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public static class StockpositionHelper
{
    /// <summary>
    /// This method only projects and awaits ToListAsync. An empty query gives an empty list, and
    /// the token can cancel the load.
    /// </summary>
    public static async Task<List<StockpositionDto>> Gets(IQueryable<StellplaetzeDb> query, CancellationToken cancellationToken)
    {
        // Status 3 maps to Inactive and 2 to Blocked. Any other value, such as 0 or 1, becomes
        // Available. A missing depot gives a null Deposit, and a depot without an address gets
        // empty Description and Location.
        return await query.Select(q => new StockpositionDto
        {
            Id = q.ID,
            Code = q.Kode.Trim(),
            Deposit = q.Depots != null ? new DepositDto
            {
                Id = q.Depots.ID,
                Code = q.Depots.Kode.Trim(),
                Description = q.Depots.Adressen != null ? q.Depots.Adressen.Bezeichnung.Trim() : "",
                Location = q.Depots.Adressen != null ? q.Depots.Adressen.Ort.Trim() : "",
                IsStockpositionActive = q.Depots.SummeJeStellplatz,
                Blocked = q.Depots.Gesperrt,
                Inactive = q.Depots.Inaktiv
            } : null,
            State = q.Status == 3 ? Common.Enums.StockpositionState.Inactive :
                    q.Status == 2 ? Common.Enums.StockpositionState.Blocked : Common.Enums.StockpositionState.Available,
            NotProposedInPackinglists = q.InLadelistenNichtVorschlag,
            Exhibit = q.VKAusstellung,
            DeliveryStock = q.Versandlager,
            Production = q.Produktion
        })
        .ToListAsync(cancellationToken);
    }
}
