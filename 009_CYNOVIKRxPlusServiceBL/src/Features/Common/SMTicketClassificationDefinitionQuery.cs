/*
 * Filter for ticket classification definitions, where a blank Id or Code leaves that field
 * unfiltered.
 */
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    public class SMTicketClassificationDefinitionQuery : IRequest<List<SMTicketClassificationDefinitionDto>>
    {
        public string Id { get; set; }
        public string Code { get; set; }
    }
}
