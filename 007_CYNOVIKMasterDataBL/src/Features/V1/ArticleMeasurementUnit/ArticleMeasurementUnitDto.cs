/*
 * Carries one article measurement unit back to callers: its id, owning article, linked unit as id
 * and code, a MeasurementUnittype and optional numeric values. Conversation is filled from the
 * Umrechnung column, and numbers left unset stay null.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V1.ArticleMeasurementUnit
{
    public class ArticleMeasurementUnitDto
    {
        public string Id { get; set; }
    
        public string ArticleId { get; set; }

        public IdCode? MeasurementUnit { get; set; }

        public MeasurementUnittype Type { get; set; }
    
        public decimal? Conversation { get; set; }
    
        public double? NetWeight { get; set; }
    
        public decimal? Capacity { get; set; }
    
        public double? Length { get; set; }

        public double? Width { get; set; }
    
        public double? Height { get; set; }
    }
}
