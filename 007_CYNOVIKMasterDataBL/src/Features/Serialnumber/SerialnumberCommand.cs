/*
 * Holds the request fields shared by the serial number create and update commands, and its handler
 * returns a string. Every field is nullable, so callers may leave any of them unset.
 */
using System;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Serialnumber
{
  public class SerialnumberCommand : IRequest<string>
  {
    public string? NumberManufactor { get; set; }
    public string? CustomerId { get; set; }
    public string? CustomerShippingAddressId { get; set; }
    public string? ContactId { get; set; }
    public string? Note { get; set; }
    public bool? Active { get; set; }
    public DateTime? Blocked { get; set; }
  }
}
