/*
 * Defines the MediatR request for creating a purchase delivery note, which is answered with a
 * PurchaseDeliveryNoteResponse. It carries header fields such as document date, supplier and
 * deposit, plus a list of movement lines. Each movement line can hold one optional serial number
 * object.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.PurchaseDeliveryNote;

public class PurchaseDeliveryNotePostCommand : IRequest<PurchaseDeliveryNoteResponse>
{
    public string? PurchasingTemplate { get; set; }
    public DateTime Documentdate { get; set; }
    public string? Documentnumber { get; set; }
    public string? SupplierId { get; set; }
    public string? ShippingAddressId { get; set; }
    public string? Transportreason { get; set; }
    public string? Comment { get; set; }
    public string? DepositId { get; set; }
    /// <summary>
    /// The list has no initializer, so Movements stays null unless the caller assigns one.
    /// </summary>
    public List<PurchaseDeliveryNoteMovement> Movements { get; set; }
}

public class PurchaseDeliveryNoteMovementSerialNumber
{
    /// <summary>
    /// Nullable, so this flag can be left unset as well as set to true or false.
    /// </summary>
    public bool? IsAutoCreate { get; set; }
    public string? Id { get; set; }
    public string? Number { get; set; }
    public string? NumberManufacturer { get; set; }
}

public class PurchaseDeliveryNoteMovement
{
    /// <summary>
    /// Position is a non-nullable int, so it is 0 whenever the caller leaves it out.
    /// </summary>
    public int Position { get; set; }
    public string? Articleid { get; set; }
    public PurchaseDeliveryNoteMovementSerialNumber? SerialNumber { get; set; } 
    public string? Description { get; set; }
    public decimal? Quantity { get; set; }
    public decimal? QuantityPackaging { get; set; }
    public decimal? Price { get; set; }
    public decimal? Discount1 { get; set; }
    public decimal? Discount2 { get; set; }
    public bool? PriceIncludingVat { get; set; }
    public string? Optionfield1 { get; set; }
    public string? Optionfield2 { get; set; }
    public string? Optionfield3 { get; set; }
    public string? DepositId { get; set; }
    public string? StockPositionId { get; set; }
    public string? VatId { get; set; }
    public string? Note { get; set; }
    public string? PurchaseOrderId {  get; set; }
    public string? PurchaseOrderMovementId { get; set; }
}
