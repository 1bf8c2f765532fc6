/*
 * Marks a ticket article post for the service-management handler's serial number checks.
 */
using CYNOVIK.MasterData.BL.Features.V0.Ticket;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket
{
    public class SMTicketArticlePostCommand : TicketArticlePostCommand
    {
        public SMTicketArticlePostCommand()
        {
        }
    }
}
