/*
 * Input for creating a planned-time row. TicketId and EmployeeId are required, ActivityId is
 * optional, and From and Until are stored unchecked.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Employee.Time
{
    public class PlanningTimePostCommand : IRequest<bool>
    {
        public string TicketId { get; set; }
        public string ActivityId { get; set; }
        public string EmployeeId { get; set; }
        public DateTime Date { get; set; }
        public double From { get; set; }
        public double Until { get; set; }
    }
}
