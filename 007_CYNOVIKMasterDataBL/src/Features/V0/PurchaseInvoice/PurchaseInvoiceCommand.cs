/*
 * Defines the MediatR request messages for deleting and posting a purchase invoice, plus the
 * result that posting returns. The delete command carries only an Id and yields a bool. The post
 * command carries header fields and a list of movement lines, and yields identifiers with a
 * warning text.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.PurchaseInvoice;

public class PurchaseInvoiceDeleteCommand : IRequest<bool>
{
    public string Id { get; set; }
    public PurchaseInvoiceDeleteCommand() {
    }
}
public class PurchaseInvoiceResponse
{
    public string PurchaseInvoiceId { get; set; }
    public string DocumentId { get; set; }
    public string PurchaseInvoiceNumber { get; set; }
    public string Warning { get; set; }

    public PurchaseInvoiceResponse() { }

}
public class PurchaseInvoicePostCommand : IRequest<PurchaseInvoiceResponse>
{
    public string PurchasingInvoiceTemplate { get; set; }
    public DateTime Documentdate { get; set; }
    public string Documentnumber { get; set; }
    public string SupplierId { get; set; }
    public string ShippingAddressId { get; set; }
    public string Transportreason { get; set; }
    public string DepositId { get; set; }
    public string Comment { get; set; }
    /// <summary>
    /// No initializer, so this is null until a caller assigns a list.
    /// </summary>
    public List<PurchaseInvoiceMovement> Movements { get; set; }
}
public class PurchaseInvoiceMovement
{
    /// <summary>
    /// Position is a non-nullable int and defaults to 0 when not set.
    /// </summary>
    public int Position { get; set; }
    public string Articleid { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// Nullable amounts let a line leave a value unset, which is distinct from zero.
    /// </summary>
    public decimal? Quantity { get; set; }
    public decimal? QuantityPackaging { get; set; }
    public decimal? Price { get; set; }
    public decimal? Discount1 { get; set; }
    public decimal? Discount2 { get; set; }
    public bool? PriceIncludingVat { get; set; }
    public string Optionfield1 { get; set; }
    public string Optionfield2 { get; set; }
    public string Optionfield3 { get; set; }
    public string DepositId { get; set; }
    public string VatId { get; set; }
    public string Note { get; set; }
    public string PurchaseDeliveryNoteMovementId { get; set; }
}
