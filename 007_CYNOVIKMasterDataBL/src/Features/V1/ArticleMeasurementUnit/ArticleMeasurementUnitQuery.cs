/*
 * Query for article measurement units; the handler narrows results by each non-empty string, while
 * null or empty ones add no filter.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.ArticleMeasurementUnit
{
    public class ArticleMeasurementUnitQuery : IRequest<List<ArticleMeasurementUnitDto>>
    {
        public string Id { get; set; }

        public string ArticleId { get; set; }
    
        public string MeasurementUnitCode { get; set; }
    }
}
