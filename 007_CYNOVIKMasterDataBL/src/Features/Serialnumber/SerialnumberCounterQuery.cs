/*
 * Requests a list of serial number counter DTOs, carrying counter, serial number and ticket Ids.
 */
using System.Collections.Generic;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Serialnumber
{
    public class SerialnumberCounterQuery : IRequest<List<SerialnumberCounterDto>>
    {
        public string Id { get; set; }
        public string SerialnumberId { get; set; }
        public string TicketId { get; set; }
    }
}
