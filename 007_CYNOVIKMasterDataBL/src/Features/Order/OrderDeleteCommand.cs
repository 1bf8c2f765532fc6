/*
 * MediatR request naming an order to delete by Id and DocumentId, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Order;

public class OrderDeleteCommand : IRequest<bool>
{
    public string Id { get; set; }
    public string DocumentId { get; set; }
}
