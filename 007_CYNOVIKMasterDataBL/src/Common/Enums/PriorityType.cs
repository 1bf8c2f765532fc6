namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Priority of a ticket, as its priority's Outlook importance (Prioritaeten.Outlook): 0 low, 1 normal,
/// 2 high.
/// </summary>
public enum PriorityType
{
    Low = 0,
    Normal = 1,
    High = 2
}
