/*
 * Plain holder returned for TicketPostCommand: document, ticket and activity ids plus a warning
 * string.
 */
namespace CYNOVIK.MasterData.BL.Features.Ticket;

public class TicketResult
{
    public string DocumentId { get; set; }
    public string TicketId { get; set; }
    public string ActivityId { get; set; }
    public string Warning { get; set; }
}
