/*
 * Holds one shipping address for an order, reached through OrderDto.Shippingaddress. It repeats
 * the address, contact and tax fields of OrderCustomerDto and adds a default-address flag and an
 * area classification id. It has no number, currency or blocking fields.
 */
using JalraRo.Radix;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.MasterData.BL.Features.Order;
public class OrderShippingAddressDto
{
  public string? Id { get; set; }
  /// <summary>
  /// The explicit false matches the bool default, so an address built without setting it is not
  /// marked as default.
  /// </summary>
  public bool DefaultShippingAddress { get; set; } = false;
  public string? Description { get; set; }
  public string? Optional { get; set; }
  public string? Street { get; set; }
  public string? Streetnumber { get; set; }
  public string? PostalCode { get; set; }
  public string? Town { get; set; }
  public string? Province { get; set; }
  public string? Country { get; set; }
  public List<Phonenumber>? Phone { get; set; }
  public List<Faxnumber>? Fax { get; set; }
  public List<Email>? Email { get; set; }
  public string? EmailPEC { get; set; }
  public string? Url { get; set; }
  public string? Language { get; set; }
  public IsoVatnumber? IsoVatnumber { get; set; }
  public string? Taxnumber { get; set; }
  public string? AreaClassificationId { get; set; }
}
