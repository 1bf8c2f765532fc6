/*
 * Holds one purchase order line tied to a ticket: order and position IDs, date, code, article code
 * and search text, quantity with unit ID and name, and a note.
 */
namespace CYNOVIK.RxPlusService.BL.Feature.Ticket;

public class SMTicketPurchaseOrderDto
{
    public string? PurchaseOrderId { get; set; }
    public string? PurchaseOrderPositionId { get; set; }
    public string? TicketId { get; set; }
    public DateTime? Date { get; set; }
    public string? Code { get; set; }
    public string? ArticleCode { get; set; }
    public string? ArticleSearchtext { get; set; }
    public decimal Quantity { get; set; }
    public string? MeasurementUnitId { get; set; }
    public string? MeasurementUnit { get; set; }
    public string? Note { get; set; }
}
