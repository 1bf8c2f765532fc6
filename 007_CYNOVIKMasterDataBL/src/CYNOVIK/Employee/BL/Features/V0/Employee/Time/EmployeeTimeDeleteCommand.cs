/*
 * MediatR request carrying one string Id, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.Employee.BL.Features.V0.Employee.Time;

public class EmployeeTimeDeleteCommand : IRequest<bool>
{
    public string Id { get; set; }
}
