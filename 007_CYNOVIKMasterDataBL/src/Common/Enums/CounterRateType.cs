namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// How a counter reading was taken (Zaehlerstaende.Typ): Rate is the default for a reading entered
/// on its own, Activity for one taken during an activity.
/// </summary>
public enum CounterRateType
{
    None = 0,
    Rate = 1,
    Activity = 2
}
