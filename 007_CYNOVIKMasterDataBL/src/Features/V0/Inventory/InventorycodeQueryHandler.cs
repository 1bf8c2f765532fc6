/*
 * Lists the inventory codes of the current user's company that are not done and whose date window
 * contains today. The company id and language come from the resolver service: the company id is
 * required, and the language is passed on to pick a description. Filters are composed on the
 * read-only context, then the query is ordered, projected and run once with ToListAsync.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Inventory;

public class InventorycodeQueryHandler : IRequestHandler<InventorycodeQuery, List<InventorycodeDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;
    public InventorycodeQueryHandler(
        MasterDataContextReadOnly context,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }
    public async Task<List<InventorycodeDto>> Handle(InventorycodeQuery request, CancellationToken cancellationToken)
    {
        string? companyId = _CurrentUserResolverService.GetCompanyID();
        JalraRo.Core.Base.Common.UserLanguage? language = _CurrentUserResolverService.GetUserLanguage();

        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        // DateTime.Today has no time part, so a DatumVon later today excludes the row, while a
        // DatumBis of today keeps it.
        DateTime currentDate = DateTime.Today;

        var inventorycodeDbQuery = _Context
            .LagerInventar
            .Where(q => q.FirmaID == companyId &&
                        q.Erledigt == false &&
                        q.DatumVon <= currentDate &&
                        q.DatumBis >= currentDate);

        if (!string.IsNullOrWhiteSpace(request.Code))
        {
            // Trims and upper-cases both sides, so the match ignores case and surrounding
            // whitespace.
            inventorycodeDbQuery = inventorycodeDbQuery.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
        }

        return await inventorycodeDbQuery
            .OrderBy(q => q.Kode)
            .Select(q => new InventorycodeDto()
            {
                Id = q.ID,
                Code = q.Kode,
                Description = CommonHelper.GetLanguageDescription(language,
                                                                  q.Bezeichnung1,
                                                                  q.Bezeichnung2,
                                                                  q.Bezeichnung3),

                Deposit = (q.Depots == null) ? null : new Deposit.DepositDto()
                {
                    Id = q.Depots.ID,
                    Code = q.Depots.Kode,
                    Description = ((q.Depots.Adressen != null) && (!string.IsNullOrWhiteSpace(q.Depots.Adressen.Bezeichnung))) ? q.Depots.Adressen.Bezeichnung.Trim() : null,
                    Location = ((q.Depots.Adressen != null) && (!string.IsNullOrWhiteSpace(q.Depots.Adressen.Ort))) ? q.Depots.Adressen.Ort.Trim() : null,
                    IsStockpositionActive = q.Depots.SummeJeStellplatz,
                    Blocked = q.Depots.Gesperrt,
                    Inactive = q.Depots.Inaktiv,
                },

                DateFrom = q.DatumVon,
                DateUntil = q.DatumBis,
                QuantityInsertTyp = (Common.Enums.QuantityInsertType)q.Mengeneingabe
            })
            .ToListAsync(cancellationToken);
    }
}
