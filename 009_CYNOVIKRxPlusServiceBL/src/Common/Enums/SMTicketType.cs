/*
 * Ticket type codes; None, value zero, is the unset default, and InElaboration is one.
 */
namespace CYNOVIK.RxPlusService.BL.Common.Enums;

public enum SMTicketType
{
    None = 0,
    InElaboration = 1
}
