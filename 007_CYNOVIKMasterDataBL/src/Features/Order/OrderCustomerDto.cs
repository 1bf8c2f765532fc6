/*
 * Holds an order's customer as a plain set of settable properties with no logic: address parts as
 * separate strings, contact lists, tax identifiers and blocking settings. OrderDto nests it
 * through its Customer property.
 */
using JalraRo.Radix;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.Order;
public class OrderCustomerDto
{
  public string? Id { get; set; }
  /// <summary>
  /// The initializer equals the default for long, so a customer whose number was never set reads as
  /// 0.
  /// </summary>
  public long Number { get; set; } = 0;
  public string? Description { get; set; }
  public string? Optional { get; set; }
  public string? Street { get; set; }
  public string? Streetnumber { get; set; }
  public string? PostalCode { get; set; }
  public string? Town { get; set; }
  public string? Province { get; set; }
  public string? Country { get; set; }
  /// <summary>
  /// Null and an empty list stay distinct here and in Fax and Email.
  /// </summary>
  public List<Phonenumber>? Phone { get; set; }
  public List<Faxnumber>? Fax { get; set; }
  public List<Email>? Email { get; set; }
  public string? EmailPEC { get; set; }
  public string? Url { get; set; }
  public string? Language { get; set; }
  public IsoVatnumber? IsoVatnumber { get; set; }
  public string? Taxnumber { get; set; }
  public string? Currency { get; set; }
  public string? Note { get; set; }
  /// <summary>
  /// Not nullable, so an unset value reads as the enum's zero value.
  /// </summary>
  public FidoCheckType FidoCheck { get; set; }
  public string? FidoCheckInfo { get; set; }
  public DateTime? SaleBlockedFrom { get; set; }
  public bool CreateDeliveryNoteBlocked { get; set; }
}
