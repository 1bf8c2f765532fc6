namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Owner of a service-management note: the ticket, one of its activities or a call.
/// </summary>
public enum ServicemanangementNoteType
{
    Ticket = 1,
    Activity = 2,
    Call = 3
}
