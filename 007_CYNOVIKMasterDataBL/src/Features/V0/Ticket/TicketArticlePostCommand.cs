/*
 * MediatR request answered with a string, carrying ticket, article and serial number ids plus an
 * optional quantity.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Ticket
{
    public class TicketArticlePostCommand : IRequest<string>
    {
        public string TicketId { get; set; }

        public string ArticleId { get; set; }

        public string SerialnumberId { get; set; }

        public string Serialnumber { get; set; }

        public int? SerialNumberQuantityToCreate { get; set; }
    }
}
