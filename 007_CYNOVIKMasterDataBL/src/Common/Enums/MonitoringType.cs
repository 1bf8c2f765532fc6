namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Monitoring setting of a serial number (Seriennummern.Monitoring). A stored value that is not a
/// member reads as Unknown.
/// </summary>
public enum MonitoringType
{
    Unknown = -1,
    None = 0
}
