namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Follow-up visit flag of an activity (Aktivitaeten.Nachbesuch); 1 asks for a follow-up visit.
/// </summary>
public enum FollowUpVisitType
{
    FollowUpVisit = 1
}
