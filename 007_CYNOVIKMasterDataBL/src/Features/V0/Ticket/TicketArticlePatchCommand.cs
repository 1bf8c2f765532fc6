/*
 * MediatR request with an Id plus article, serial number, contact and location strings, answered
 * with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Ticket
{
    public class TicketArticlePatchCommand : IRequest<bool>
    {
        public string Id { get; set; }

        public string ArticleId { get; set; }

        public string SerialnumberId { get; set; }

        public string Serialnumber { get; set; }

        public string ContactId { get; set; }

        public string SerialnumberLocation { get; set; }
    }
}
