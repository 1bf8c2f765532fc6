/*
 * Returns article measurement units of the current user's company as DTOs. It builds one read-only
 * query, adds a condition for each non-empty request value, runs it once, and maps the rows.
 * Filters combine with AND. The Type of each DTO comes from the row's two sales and purchasing
 * flags.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.ArticleMeasurementUnit
{
    public class ArticleMeasurementUnitsQueryHandler : IRequestHandler<ArticleMeasurementUnitQuery, List<ArticleMeasurementUnitDto>>
    {
        private MasterDataContextReadOnly _context;
        private ICurrentUserResolverService _currentUserResolverService;

        public ArticleMeasurementUnitsQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _context = context;
            _currentUserResolverService = currentUserResolverService;
        }
        
        public async Task<List<ArticleMeasurementUnitDto>> Handle(ArticleMeasurementUnitQuery request, CancellationToken cancellationToken)
        {
            // The company filter is applied before any request filter, so only rows whose FirmaID
            // equals this id can ever be returned.
            var currentCompanyId = _currentUserResolverService.GetCompanyID();

            var articleMeasurementUnits = _context.ArtikelMasseinheiten
                .Where(q => q.FirmaID == currentCompanyId);

            // Each branch narrows the same query further; a null or empty value leaves it
            // unchanged, so an empty request lists every unit of the company.
            if (!string.IsNullOrEmpty(request.Id))
            {
                articleMeasurementUnits = articleMeasurementUnits
                .Where(q => q.ID == request.Id);
            }

            if (!string.IsNullOrEmpty(request.ArticleId))
            {
                articleMeasurementUnits = articleMeasurementUnits
                .Where(q => q.ArtID == request.ArticleId);
            }

            // Both sides are trimmed and upper-cased, so a request code of " kg " matches a stored
            // "KG".
            if (!string.IsNullOrEmpty(request.MeasurementUnitCode))
            {
                articleMeasurementUnits = articleMeasurementUnits
                .Where(q => q.Masseinheiten.Kode.Trim().ToUpper() == request.MeasurementUnitCode.Trim().ToUpper());
            }

            // The query runs here, on the first materialisation; a row with no linked unit gets a
            // null MeasurementUnit instead of an IdCode.
            var articleMeasurementUnitList = await articleMeasurementUnits
                .Select(q => new
                {
                    q.ID,
                    q.ArtID,
                    MeasurementUnit = q.Masseinheiten != null ? new IdCode() { Id = q.Masseinheiten.ID, Code = q.Masseinheiten.Kode } : null,
                    q.Umrechnung,
                    q.GewichtNetto,
                    q.Volumen,
                    q.Laenge,
                    q.Breite,
                    q.Hoehe,
                    q.Verkauf,
                    q.Einkauf
                })
                .ToListAsync(cancellationToken);

            // When no rows match, a new empty list is returned, never null.
            if (articleMeasurementUnitList.Count == 0)
            {
                return new List<ArticleMeasurementUnitDto>();
            }
            else
            {
                // Type is chosen from the two flags: with Verkauf true and Einkauf false it is
                // Sales, with both true SalesPurchasing, with only Einkauf Purchasing, and with
                // neither None.
                return articleMeasurementUnitList.ConvertAll(q => new ArticleMeasurementUnitDto()
                {
                    Id = q.ID,
                    ArticleId = q.ArtID,
                    MeasurementUnit = q.MeasurementUnit,
                    Conversation = q.Umrechnung,
                    NetWeight = q.GewichtNetto,
                    Capacity = q.Volumen,
                    Length = q.Laenge,
                    Width = q.Breite,
                    Height = q.Hoehe,
                    Type = q.Verkauf && q.Einkauf ? MeasurementUnittype.SalesPurchasing : q.Verkauf ? MeasurementUnittype.Sales : q.Einkauf ? MeasurementUnittype.Purchasing : MeasurementUnittype.None
                });
            }
        }
    }
}
