/*
 * Result of an invoice post: invoice id, document id, invoice number and an optional warning text.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Invoice
{
    public class InvoiceResponse
    {
        public string InvoiceId { get; set; }
        public string DocumentId { get; set; }
        public string InvoiceNumber { get; set; }
        public string? Warning { get; set; }
    }
}
