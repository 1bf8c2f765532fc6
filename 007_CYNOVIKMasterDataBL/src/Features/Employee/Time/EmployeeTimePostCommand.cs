/*
 * Request to record an employee time entry for a date, with optional from, until and duration
 * values and links to project, WBS, production, order and time type; it is answered with a string.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Employee.Time;

public class EmployeeTimePostCommand : IRequest<string>
{
    public string? EmployeeId { get; set; }

    public DateTime Date { get; set; }
    public decimal? From { get; set; }
    public decimal? Until { get; set; }
    public decimal? Duration { get; set; }

    public string? ProjectId { get; set; }
    public string? WbsId { get; set; }

    public string? ProductionId { get; set; }
    public string? OrderId { get; set; }

    public string? EmployeeTimeTypeId { get; set; }

    public string? Note { get; set; }

    public bool? Invoicing { get; set; }

}
