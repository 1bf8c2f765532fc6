/*
 * MediatR request answered with a string that carries the data for creating an activity under a
 * register and a ticket. Every property is nullable, so a caller may leave any of them unset.
 */
using MediatR;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    public class SMActivityPostCommand : IRequest<string>
    {
        #region Atributes

        public string? RegisterId { get; set; }

        public string? TicketId { get; set; }

        public DateTime? Date { get; set; }

        public string? StateId { get; set; }

        public string? EmployeeId { get; set; }

        public string? InvoiceTypeId { get; set; }

        public string? ActivityTypeId { get; set; }

        public string? CustomerDescription { get; set; }

        public string? TechnicalDescription { get; set; }

        /// <summary>
        /// Typed with the shared master-data enum rather than held as an id string like the other
        /// references.
        /// </summary>
        public FollowUpVisitType? FollowUpVisitType { get; set; }

        #endregion Atributes
    }
}
