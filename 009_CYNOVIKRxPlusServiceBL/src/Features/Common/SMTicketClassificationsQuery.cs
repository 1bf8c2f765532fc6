/*
 * Requests the ticket classifications of several FkIds at once and returns a list of
 * SMTicketClassificationsDto.
 */
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    public class SMTicketClassificationsQuery : IRequest<List<SMTicketClassificationsDto>>
    {
        public List<string> FkIds { get; set; }
    }
}
