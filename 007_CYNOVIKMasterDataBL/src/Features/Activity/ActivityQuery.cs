/*
 * Declares a MediatR request answered with a List<ActivityDto>, carrying optional ids, an optional
 * SMState and a nullable bool.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Activity;

public class ActivityQuery : IRequest<List<ActivityDto>>
{
    public string? Id { get; set; }
    public string? TicketId { get; set; }
    public string? CustomerId { get; set; }
    public string? ShippingAddressId { get; set; }
    public string? EmployeeId { get; set; }
    public SMState? State { get; set; }
    /// <summary>
    /// Skip and Take are plain ints, so both default to 0 when a caller omits them.
    /// </summary>
    public int Skip { get; set; }
    public int Take { get; set; }
    public bool? CustomerDescriptionOfTheActivityFromTicket { get; set; }
}
