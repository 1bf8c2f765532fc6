using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public static class DepositHelper
{
    /// <summary>
    /// Reads the depots of the query as DTOs, the same way StocktemplateHelper builds its deposits:
    /// the address name is the description and its town the location, both empty when the depot has
    /// no address.
    /// </summary>
    public static async Task<List<DepositDto>> Gets(IQueryable<DepotsDb> query, CancellationToken cancellationToken = default)
    {
        return await query.Select(q => new DepositDto
        {
            Id = q.ID,
            Code = q.Kode,
            Description = q.Adressen != null ? q.Adressen.Bezeichnung.Trim() : "",
            Location = q.Adressen != null ? q.Adressen.Ort.Trim() : "",
            IsStockpositionActive = q.SummeJeStellplatz,
            Blocked = q.Gesperrt,
            Inactive = q.Inaktiv
        }).ToListAsync(cancellationToken);
    }
}
