/*
 * Defines the requests for creating, patching and deleting presence time entries, and for setting
 * the annotation of one employee's day. Create and patch return a string, and delete returns a
 * bool. Unlike planning entries, the times here are nullable whole numbers.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Employee.Time;

public class PresenceTimePostCommand: IRequest<string>
{
    public string EmployeeId { get; set; }
    public string? PresenceTimeKeyId { get; set; }
    public DateTime Date { get; set; }
    public int? From { get; set; }
    public int? Until { get; set; }
    public int? Duration { get; set; }
    public string? Annotation { get; set; }
}

public class PresenceTimePatchCommand: IRequest<string>
{
    public string Id { get; set; }
    public string? PresenceTimeKeyId { get; set; }
    public int? From { get; set; }
    public int? Until { get; set; }
    public int? Duration { get; set; }
    public string? Annotation { get; set; }
}

/// <summary>
/// The day is found by employee and date rather than by an entry Id.
/// </summary>
public class PresenceTimeOfDayPatchCommand: IRequest<string>
{
    public string EmployeeId { get; set; }
    public DateTime Date { get; set; }
    public string? Annotation { get; set; }
}

public class PresenceTimeDeleteCommand: IRequest<bool>
{
    public string Id { get; set; }
}
