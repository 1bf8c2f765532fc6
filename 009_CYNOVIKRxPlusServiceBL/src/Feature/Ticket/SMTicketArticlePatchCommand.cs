/*
 * Marks a ticket article patch for the service-management handler's serial number checks.
 */
using CYNOVIK.MasterData.BL.Features.V0.Ticket;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket
{
    public class SMTicketArticlePatchCommand : TicketArticlePatchCommand
    {
        public SMTicketArticlePatchCommand()
        {
        }
    }
}
