using System;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Activity
{
    /// <summary>
    /// Represents a command to create an activity inside the database.
    /// </summary>
    public class ActivityTimePostCommand : IRequest<bool>
    {
        /// <summary>
        /// Gets or sets the activity ID.
        /// </summary>
        public string ActivityId { get; set; }

        /// <summary>
        /// Gets or sets the employee ID.
        /// </summary>
        public string EmployeeId { get; set; }

        /// <summary>
        /// Gets or sets the invoicing type.
        /// </summary>
        public string InvoicingTypeId { get; set; }

        /// <summary>
        /// Gets or sets the activity date.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the starting minute period.
        /// </summary>
        public int From { get; set; }

        /// <summary>
        /// Gets or sets the ending period.
        /// </summary>
        public int? Until { get; set; }
    }
}
