/*
 * Holds the employee, date and stop value that the post handler sends when a start has no end.
 */
using MediatR;

namespace CYNOVIK.Employee.BL.Features.V0.Employee.Time;

public class EmployeeTimeStopCommand : IRequest<string>
{
    #region Properties

    public string? EmployeeId { get; set; }

    public DateTime? Date { get; set; }

    public decimal? StopTime { get; set; }

    #endregion Properties
}
