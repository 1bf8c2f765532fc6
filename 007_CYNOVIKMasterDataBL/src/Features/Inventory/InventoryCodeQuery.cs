/*
 * Lists the current company's open inventory counts whose date range includes today, ordered by
 * code. The handler reads the company ID and the user language from the current-user service,
 * guards the company ID, then runs one filtered, projected query. The language picks which of
 * three description columns is returned, and linked depot details are copied into a nested
 * DepositDto.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.Deposit;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.Base.Common;
using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Helpers;

namespace CYNOVIK.MasterData.BL.Features.Inventory
{
    public class InventorycodeDto
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Null when the inventory row has no depot. When the depot has no address, Description and
        /// Location become empty strings; otherwise they hold the trimmed address name and city.
        /// </summary>
        public DepositDto Deposit { get; set; }

        public DateTime DateFrom { get; set; }
        public DateTime DateUntil { get; set; }
        /// <summary>
        /// Filled by casting the stored Mengeneingabe number straight to the enum, so a number with
        /// no matching member passes through unchanged.
        /// </summary>
        public QuantityInsertType QuantityInsertTyp { get; set; }
    }

    public class InventorycodeQuery : IRequest<List<InventorycodeDto>>
    {
        public string Code { get; set; }
    }

    public class InventorycodeQueryHandler : IRequestHandler<InventorycodeQuery, List<InventorycodeDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public InventorycodeQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<InventorycodeDto>> Handle(InventorycodeQuery request, CancellationToken cancellationToken)
        {
            string companyId = _CurrentUserResolverService.GetCompanyID();
            UserLanguage language = _CurrentUserResolverService.GetUserLanguage();
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            // Both bounds are inclusive, so a count whose DatumBis is today at midnight or later
            // still appears. Rows marked Erledigt are dropped whatever their dates.
            var tagesDatum = DateTime.Today;
            return await _Context.LagerInventar
                .Where(q => q.FirmaID == companyId && q.Erledigt == false && q.DatumVon <= tagesDatum && q.DatumBis >= tagesDatum)
                .OrderBy(q => q.Kode)
                .Select(q => new InventorycodeDto
                {
                    Id = q.ID,
                    Code = q.Kode,
                    Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                    Deposit = q.Depots != null ? new DepositDto 
                    { 
                        Id = q.Depots.ID, 
                        Code = q.Depots.Kode, 
                        Description = q.Depots.Adressen != null ? q.Depots.Adressen.Bezeichnung.Trim() : "", 
                        Location = q.Depots.Adressen != null ? q.Depots.Adressen.Ort.Trim() : "",

                        IsStockpositionActive = q.Depots.SummeJeStellplatz,
                        Blocked = q.Depots.Gesperrt,
                        Inactive = q.Depots.Inaktiv
                    } : null,
                    DateFrom = q.DatumVon,
                    DateUntil = q.DatumBis,
                    QuantityInsertTyp = (QuantityInsertType)q.Mengeneingabe
                })
                .ToListAsync(cancellationToken);
        }
    }
}
