using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Employee.Time
{
    /// <summary>
    /// Represents a query object for retrieving time entries of an employee.
    /// </summary>
    /// <remarks>
    /// This query object is used to filter time entries based on employee, project, production, order, and date range.
    /// </remarks>
    public class EmployeeTimeQuery : IRequest<List<EmployeeTimeDto>>
    {
        /// <summary>
        /// ID of the employee. Optional.
        /// </summary>
        public string? EmployeeId { get; set; }

        /// <summary>
        /// ID of the project to filter time entries by. Optional.
        /// </summary>
        /// <remarks>
        /// If specified, time entries for the given project ID will be retrieved.
        /// </remarks>
        public string? ProjectId { get; set; }

        /// <summary>
        /// ID of the production step to filter time entries by. Optional.
        /// </summary>
        /// <remarks>
        /// If specified, time entries for the given production step ID will be retrieved.
        /// </remarks>
        public string? ProductionId { get; set; }

        /// <summary>
        /// ID of the order to filter time entries by. Optional.
        /// </summary>
        /// <remarks>
        /// If specified, time entries for the given order ID (OrderProductionStepLink) will be retrieved.
        /// </remarks>
        public string? OrderId { get; set; }

        /// <summary>
        /// Start date of the data to be queried, e.g 1/1/2024.
        /// </summary>
        public DateTime? From { get; set; }

        /// <summary>
        /// End date of the data to be queried, e.g 1/31/2024.
        /// </summary>
        public DateTime? Until { get; set; }
    }
}
