using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.RxPlusService.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Features.Employee
{
    /// <summary>
    /// Query for the planning times of employees; every filter is optional.
    /// </summary>
    public class SMPlanningTimeQuery : IRequest<List<SMPlanningTimeDto>>
    {
        public string? Id { get; set; }
        public string? EmployeeId { get; set; }
        public string? TicketId { get; set; }
        public string? ActivityId { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateUntil { get; set; }

        /// <summary>
        /// Kinds of planning time to return; null or empty means None.
        /// </summary>
        public List<SMPlanningTimeType>? PlanningTimeTypes { get; set; }
    }

    /// <summary>
    /// One planning time: an appointment of a ticket or activity, or a recorded travel time.
    /// </summary>
    public class SMPlanningTimeDto
    {
        public string? Id { get; set; }
        public string? EmployeeId { get; set; }
        public string? Employee { get; set; }
        public DateTime? Date { get; set; }
        public double? From { get; set; }
        public double? Until { get; set; }
        public string? ActivityId { get; set; }
        public string? ActivityCode { get; set; }
        public SMState? ActivityState { get; set; }
        public ActivityType? ActivityType { get; set; }
        public string? TicketId { get; set; }
        public string? TicketCode { get; set; }
        public string? TicketDescription { get; set; }
        public SMState? TicketState { get; set; }
        public string? TicketDocumentId { get; set; }
        public string? AppointmentColorHex { get; set; }
        public SMPlanningTimeType PlanningTimeType { get; set; }
        public PriorityType? PriorityType { get; set; }
        public string? PriorityColorHex { get; set; }
        public int? PriorityColorInt { get; set; }
    }
}
