/*
 * A MediatR request that returns a List<OrderDto>, with Id, DokId and State all optional.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Order;

  public class OrderQuery : IRequest<List<OrderDto>>
  {
    public string? Id { get; set; }
    public string? DokId { get; set; }
    public OrderStateForRequest? State { get; set; }
  }
