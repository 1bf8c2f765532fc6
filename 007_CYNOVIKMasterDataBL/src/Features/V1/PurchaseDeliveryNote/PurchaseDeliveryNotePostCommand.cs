/*
 * Defines the data shapes for posting a purchase delivery note through MediatR: a header command
 * holding a list of movement lines, each of which may carry a serial number, plus the response the
 * handler returns. The types only hold data and set no defaults or checks of their own.
 */
using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseDeliveryNote;

public class PurchaseDeliveryNoteResponse
{
    public string PurchaseDeliveryNoteId { get; set; }
    public string DocumentId { get; set; }
    public string PurchaseDeliveryNoteNumber { get; set; }
    public string Warning { get; set; }
}

/// <summary>
/// MediatR passes this request to the handler registered for it, and Send returns that handler's
/// PurchaseDeliveryNoteResponse.
/// </summary>
public class PurchaseDeliveryNotePostCommand : IRequest<PurchaseDeliveryNoteResponse>
{
    public IdCode PurchasingTemplate { get; set; }
    public DateTime Documentdate { get; set; }
    public string Documentnumber { get; set; }
    public string SupplierId { get; set; }
    public string ShippingAddressId { get; set; }
    public IdCode Transportreason { get; set; }
    public string Comment { get; set; }
    public IdCode Deposit { get; set; }
    /// <summary>
    /// This has no initializer, so the list stays null unless the caller sets it.
    /// </summary>
    public List<PurchaseDeliveryNoteMovement> Movements { get; set; }
}

public class PurchaseDeliveryNoteMovementSerialNumber
{
    /// <summary>
    /// This flag has three states: true, false, or unset.
    /// </summary>
    public bool? IsAutoCreate { get; set; }
    public string Id { get; set; }
    public string Number { get; set; }
    public string NumberManufacturer { get; set; }
}

public class PurchaseDeliveryNoteMovement
{
    public int Position { get; set; }
    public IdCode Article { get; set; }
    public PurchaseDeliveryNoteMovementSerialNumber SerialNumber { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// Nullable numbers let a line leave a value unset, which is different from an explicit zero.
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
    public IdCode Deposit { get; set; }
    public IdCode StockPosition { get; set; }
    public IdCode Vat { get; set; }
    public string Note { get; set; }
    public string PurchaseOrderId { get; set; }
    public string PurchaseOrderMovementId { get; set; }
}
