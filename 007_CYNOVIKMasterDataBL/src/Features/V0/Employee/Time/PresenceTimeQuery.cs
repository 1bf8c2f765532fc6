using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Employee.Time;

/// <summary>
/// Presence times of the current company; Date and the From/Until range exclude each other.
/// </summary>
public class PresenceTimeQuery: IRequest<List<PresenceTimeDto>>
{
    public string? EmployeeId { get; set; }
    public DateTime? Date { get; set; }
    public DateTime? From { get; set; }
    public DateTime? Until { get; set; }
    public string? PresenceTimeTypeId { get; set; }
}
