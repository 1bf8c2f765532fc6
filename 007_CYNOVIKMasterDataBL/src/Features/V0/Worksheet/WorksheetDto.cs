/*
 * Holds one worksheet row as settable properties; the nullable fields may be absent, while Number,
 * Quantity, StockMaxDate and IsOpen always hold a value, defaulting to zero, false or the default
 * date.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Worksheet;

public class WorksheetDto
{
    public string? Id { get; set; }
    public long Number { get; set; }
    public long? Number_LastOfProduction { get; set; }
    public string? DocIdProduction { get; set; }
    public string? ProdId { get; set; }
    public string? StuId { get; set; }
    public string? StockpositionIdProduction { get; set; }
    public string? Arbaufid { get; set; }
    public string? ArticleId { get; set; }
    public double Quantity { get; set; }
    public double? QuantityBooked { get; set; }
    public DateTime StockMaxDate { get; set; }
    public bool IsOpen { get; set; }
}
