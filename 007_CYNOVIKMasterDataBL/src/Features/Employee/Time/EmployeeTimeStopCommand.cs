/*
 * MediatR request carrying an employee id, an optional date and an optional stop time; its
 * response is a string.
 */
using MediatR;

using System;

namespace CYNOVIK.MasterData.BL.Features.Employee.Time;

public class EmployeeTimeStopCommand : IRequest<string>
{
    public string EmployeeId { get; set; }
    public DateTime? Date { get; set; }
    public decimal? StopTime { get; set; }
}
