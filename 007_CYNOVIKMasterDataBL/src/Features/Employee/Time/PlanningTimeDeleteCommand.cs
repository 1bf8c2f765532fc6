/*
 * Carries the ID of the planned-time row to delete within the caller's company.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Employee.Time
{
    public class PlanningTimeDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
