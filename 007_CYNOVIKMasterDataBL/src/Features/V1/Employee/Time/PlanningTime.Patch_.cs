/*
 * Defines a MediatR request, answered with a string, that carries changes to one time-planning
 * entry.
 */
namespace CYNOVIK.MasterData.BL.Features.V1.Employee.Time
{
    using MediatR;
    using System;

    /// <summary>
    /// Time planning patch
    /// </summary>
    public class PlanningTimePatchCommand : IRequest<string>
    {
        public string Id { get; set; }

        public string EmployeeId { get; set; }

        public DateTime? Date { get; set; }

        /// <summary>
        /// Nullable like Date and Until, so a caller can leave it unset.
        /// </summary>
        public double? From { get; set; }

        public double? Until { get; set; }
    }
}
