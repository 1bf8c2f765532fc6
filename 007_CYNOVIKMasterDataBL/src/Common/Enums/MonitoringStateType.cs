namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Traffic-light state of a serial number's monitoring, from its last monitoring date.
/// </summary>
public enum MonitoringStateType
{
    None = 0,
    Green = 1,
    Yellow = 2,
    Red = 3
}
