/*
 * Defines the MediatR request for reading planning times, with every filter nullable, and the flat
 * result row returned for each planning time.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Employee.Time
{
    /// <summary>
    /// Planning times of the current company; every filter is optional, and DateFrom and
    /// DateUntil include their whole day.
    /// </summary>
    public class PlanningTimeQuery : IRequest<List<PlanningTimeDto>>
    {
        public string? Id { get; set; }
        public string? TicketId { get; set; }
        public string? ActivityId { get; set; }
        public string? EmployeeId { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateUntil { get; set; }
        public bool? OnlyWithActivityIdSet { get; set; }
    }

    /// <summary>
    /// One row per planning time. Ticket, activity, employee and priority values sit beside the
    /// row's own date and range instead of in nested objects.
    /// </summary>
    public class PlanningTimeDto
    {
        public string? Id { get; set; }
        public string? TicketId { get; set; }
        public string? TicketDocumentId { get; set; }
        public string? TicketCode { get; set; }
        public string? TicketDescription { get; set; }
        public SMState TicketState { get; set; }
        public string? ActivityId { get; set; }
        public string? ActivityCode { get; set; }
        public ActivityType ActivityType { get; set; }
        public SMState ActivityState { get; set; }
        public string? EmployeeId { get; set; }
        public string? Employee { get; set; }
        public DateTime? Date { get; set; }
        /// <summary>
        /// From and Until are plain numbers rather than times of day, and both may be null. The day
        /// itself is held separately in Date.
        /// </summary>
        public double? From { get; set; }
        public double? Until { get; set; }
        public PriorityType PriorityType { get; set; }
        /// <summary>
        /// The priority colour comes both as an integer and as a hex string, while the appointment
        /// colour comes in hex only.
        /// </summary>
        public int? PriorityColorInt { get; set; }
        public string? PriorityColorHex { get; set; }
        public string? AppointmentColorHex { get; set; }
    }
}
