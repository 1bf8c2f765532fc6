/*
 * Looks up stock positions of the caller's company. It starts from raw SQL that adds a per-user
 * filter stored under the key STELLPLAETZE_PDA, then applies the request's optional id, code,
 * deposit, packing-list, production and state filters. A 29-character code containing '#' is first
 * split into deposit id and position id. The composed query goes to StockpositionHelper.Gets,
 * which turns it into the returned DTO list.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using MediatR;

using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Stockposition;

/// <summary>
/// Every filter is optional; the handler skips the ones that are null or whitespace.
/// </summary>
public class StockpositionQuery : IRequest<List<StockpositionDto>>
{
    public string? Id { get; set; }
    public string? Code { get; set; }
    /// <summary>
    /// Lager
    /// </summary>
    public string? DepositId { get; set; }
    /// <summary>
    /// Nicht in Ladelisten angezeigt
    /// </summary>
    public bool? NotProposedInPackinglists { get; set; }
    public bool? Production { get; set; }
    public StockpositionState? State { get; set; }
}


/// <summary>
/// Uses the writable WarehouseContext, not the read-only context that the quantity handler uses.
/// </summary>
public class StoringpositionQueryHandler(WarehouseContext context, IPackUty packUty, ICurrentUserResolverService currentUserResolverService) : IRequestHandler<StockpositionQuery, List<StockpositionDto>>
{
    public async Task<List<StockpositionDto>> Handle(StockpositionQuery request, CancellationToken cancellationToken)
    {
        var companyId = currentUserResolverService.GetCompanyID();
        var benutzerId = currentUserResolverService.GetUserID();

        // Throws before any query runs if no company id is resolved.
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId);

        // A combined code such as "DEPOT#POSITION" with total length 29 splits into two parts. The
        // first becomes DepositId and the second Id. Code is cleared so the code filter below is
        // skipped. With two or more '#', the split gives more than two parts and the code is used
        // unchanged. The request object itself is changed.
        if (!string.IsNullOrWhiteSpace(request.Code)
            && request.Code.Contains('#')
            && request.Code.Length == 29)
        {
            var list = request.Code.Split('#').ToList();
            if (list.Count == 2)
            {
                request.DepositId = list[0];
                request.Id = list[1];
                request.Code = string.Empty;
            }
        }

        // {0} is bound by FromSqlRaw as a parameter from companyId.
        var query = "Select * from Stellplaetze where FirmaID = {0}";

        var filter = await packUty.Getbenpropwhere1Async(context, companyId, benutzerId, "STELLPLAETZE_PDA", "");
        if (!string.IsNullOrWhiteSpace(filter))
        {
            // The user filter is wrapped in parentheses so any OR inside it cannot widen the
            // company restriction.
            query = $"{query} and ({filter})";
        }


        // EF Core composes the later Where clauses over this raw SELECT, so all filters run in the
        // database.
        var entries = context.Stellplaetze.FromSqlRaw(query, companyId);

        if (!string.IsNullOrWhiteSpace(request.Id))
            entries = entries.Where(q => q.ID == request.Id);

        if (!string.IsNullOrWhiteSpace(request.Code))
            entries = entries.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());

        if (!string.IsNullOrWhiteSpace(request.DepositId))
            entries = entries.Where(q => q.DepotID == request.DepositId);

        if (request.NotProposedInPackinglists is not null)
            entries = entries.Where(q => q.InLadelistenNichtVorschlag == request.NotProposedInPackinglists.Value);

        if (request.Production is not null)
            entries = entries.Where(q => q.Produktion == request.Production.Value);

        if (request.State is not null)
        {
            // A null state or All applies no status filter. Otherwise only the exact status is
            // kept: Available 1, Blocked 2, Inactive 3.
            if (request.State != StockpositionState.All)
            {
                if (request.State == StockpositionState.Available)
                    entries = entries.Where(q => q.Status == 1);

                if (request.State == StockpositionState.Blocked)
                    entries = entries.Where(q => q.Status == 2);

                if (request.State == StockpositionState.Inactive)
                    entries = entries.Where(q => q.Status == 3);
            }
        }

        return await StockpositionHelper.Gets(entries, cancellationToken);
    }


}
