/*
 * Partial update of a planned-time row by Id. Null or empty properties leave the stored values
 * unchanged.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Employee.Time
{
    public class PlanningTimePatchCommand : IRequest<bool>
    {
        public string Id { get; set; }
        public string EmployeeId { get; set; }
        public DateTime? Date { get; set; }
        public double? From { get; set; }
        public double? Until { get; set; }
    }
}
