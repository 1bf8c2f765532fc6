/*
 * Describes one order. A List of these is what an OrderQuery yields. The customer and shipping
 * address are nested as order-specific DTOs. Agent, currency, document state, payment type and
 * responsible person come as DTOs from other features. Movements holds the order's lines. The
 * class only holds data, so every reference property may be null and nothing is validated.
 */
using JalraRo.Radix;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.Agent;
using CYNOVIK.MasterData.BL.Features.Currency;
using CYNOVIK.MasterData.BL.Features.Documentstate;
using CYNOVIK.MasterData.BL.Features.PaymentType;
using CYNOVIK.MasterData.BL.Features.Employee;

namespace CYNOVIK.MasterData.BL.Features.Order;

public class OrderDto
{
  public string? Id { get; set; }
  public string? DocumentId { get; set; }
  /// <summary>
  /// A string here, while OrderCustomerDto.Number is a long.
  /// </summary>
  public string? Number { get; set; }
  public DateTime? Documentdate { get; set; }
  public OrderCustomerDto? Customer { get; set; }
  /// <summary>
  /// InvoiceCarrierId and ContactId carry only ids, whereas the other related records are nested
  /// whole.
  /// </summary>
  public string? InvoiceCarrierId { get; set; }
  public OrderShippingAddressDto? Shippingaddress { get; set; }
  public string? ContactId { get; set; }
  public AgentDto? Agent { get; set; }
  public CurrencyDto? Currency { get; set; }
  public DocumentstateDto? Documentstate { get; set; }
  public PaymentTypeDto? PaymentType { get; set; }
  public EmployeeDto? ResponsiblePerson { get; set; }
  public DateTime? DeliveryDate { get; set; }
  public DateTime? DesiredDate { get; set; }
  public DateTime? ConfirmationDate { get; set; }
  public string? Comment { get; set; }
  public DateTime? Customerorderdate { get; set; }
  public string? Customerordernumber { get; set; }
  public string? Subject { get; set; }
  public string? Cig { get; set; }
  public string? Cup { get; set; }
  /// <summary>
  /// Null and an empty list are distinct values.
  /// </summary>
  public List<OrderMovementDto>? Movements { get; set; }
}
