/*
 * Defines a MediatR request, answered with a string, that carries the values for a new
 * time-planning entry.
 */
namespace CYNOVIK.MasterData.BL.Features.V1.Employee.Time
{
    using MediatR;
    using System;

    /// <summary>
    /// Time planning post
    /// </summary>
    public class PlanningTimePostCommand : IRequest<string>
    {
        public string TicketId { get; set; }

        public string ActivityId { get; set; }

        public string EmployeeId { get; set; }

        /// <summary>
        /// Unlike the patch command, Date, From and Until are non-nullable, so when unset they hold
        /// DateTime.MinValue and 0.
        /// </summary>
        public DateTime Date { get; set; }

        public double From { get; set; }

        public double Until { get; set; }
    }
}
