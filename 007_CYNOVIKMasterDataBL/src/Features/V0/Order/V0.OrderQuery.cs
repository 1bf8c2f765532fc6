/*
 * MediatR request answered with a list of OrderDto; every filter is nullable and may be left
 * unset.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Order;

public class OrderQuery : IRequest<List<OrderDto>>
{
    public string? Id { get; set; }
    public string? DokId { get; set; }
    public DateTime? From { get; set; }
    public DateTime? Until { get; set; }
    public OrderStateForRequest? State { get; set; }
}
