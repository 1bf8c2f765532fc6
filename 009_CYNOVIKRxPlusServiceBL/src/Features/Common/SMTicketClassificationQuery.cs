/*
 * Requests the ticket classifications of a single FkId as one SMTicketClassificationsDto.
 */
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    public class SMTicketClassificationQuery : IRequest<SMTicketClassificationsDto>
    {
        public string FkId { get; set; }
    }
}
