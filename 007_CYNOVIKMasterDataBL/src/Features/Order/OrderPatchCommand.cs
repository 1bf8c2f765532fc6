/*
 * MediatR request to change fields of an existing order, found by Id and DocumentId, and answered
 * with the same OrderResponse that OrderPostCommand returns.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Order;

public class OrderPatchCommand : IRequest<OrderResponse>
{
    public string   Id { get; set; }
    public string   DocumentId { get; set; }
    /// <summary>
    /// The price and the three dates are nullable, so a caller can leave them out; the string
    /// fields can be null as reference types.
    /// </summary>
    public decimal? PaymentPrice    { get; set; }
    public string   PaymentAccountId { get; set; }
    public string   FreigtherId { get; set; }
    public string   FreigtherId2 { get; set; }
    public string   TransportReasonId { get; set; }
    public string   DocumentStateId { get; set; }
    public string   PaymentmethodId { get; set; }
    public DateTime? DeliveryDate { get; set; }
    public DateTime? DesiredDate { get; set; }
    public DateTime? ConfirmationDate { get; set; }
    public string   ShipmentmediumId { get; set; }
    public string       Shipmentmedium { get; set; }
    public string   ShipmentmethodId { get; set; }
    public string   Shipmentmethod { get; set; }
    public string   Comment { get; set; }
}
