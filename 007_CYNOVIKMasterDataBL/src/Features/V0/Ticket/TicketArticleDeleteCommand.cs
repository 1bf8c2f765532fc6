/*
 * MediatR request carrying only an Id, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Ticket
{
    public class TicketArticleDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
