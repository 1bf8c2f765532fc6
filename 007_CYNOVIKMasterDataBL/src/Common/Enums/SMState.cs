namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Service-management state (SMZustaende.Status) of tickets and activities. Editing (3) and Done (4)
/// are the statuses the handlers read (quality control, ticket completed); Allocation is 200.
/// Activ, All and UserFilterActivitiesToPlanning are filters, never stored.
/// </summary>
public enum SMState
{
    None = 0,
    Created = 50,
    Open = 100,
    Allocation = 200,
    Reactivation = 250,
    Editing = 3,
    EditingInPlanning = 350,
    Working = 400,
    Done = 4,
    Closing = 600,
    ClosingWithVerification = 610,
    ClosingWithAFollowupVisit = 620,
    TicketClosing = 700,
    TicketClosingWithVerification = 710,
    TicketClosingWithAFollowUpVisit = 720,
    Closed = 900,
    Activ = 1000,
    All = 1001,
    UserFilterActivitiesToPlanning = 1002
}
