namespace CYNOVIK.MasterData.BL.Features.V0.Employee.Time;

/// <summary>
/// One presence time key (booking key) as PresenceTimeKeyQueryHandler returns it.
/// </summary>
public class PresenceTimeKeyDto
{
    public string Id { get; set; }
    public string Code { get; set; }
    public int Order { get; set; }
    public string Description { get; set; }
    public bool IsInputStartStopActive { get; set; }
    public PresenceTimeKeyType PresenceTimeKeyType { get; set; }
    public bool InActive { get; set; }
    public ActiveOnWeekday ActiveOnWeekday { get; set; }
}

/// <summary>
/// The weekdays on which a presence time key may be booked.
/// </summary>
public class ActiveOnWeekday
{
    public bool Monday { get; set; }
    public bool Tuesday { get; set; }
    public bool Wednesday { get; set; }
    public bool Thursday { get; set; }
    public bool Friday { get; set; }
    public bool Saturday { get; set; }
    public bool Sunday { get; set; }
}
