/*
 * Request to delete one employee time entry by Id, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Employee.Time;

public class EmployeeTimeDeleteCommand : IRequest<bool>
{
    public string? Id { get; set; }

}
