/*
 * Presence time keys with implicit values zero, one and two, in declaration order.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Employee.Time;

public enum PresenceTimeKeyType
{
    None,
    TimeCompensation,
    Vacation
}
