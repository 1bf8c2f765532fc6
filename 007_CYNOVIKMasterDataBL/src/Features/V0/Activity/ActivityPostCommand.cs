using CYNOVIK.MasterData.BL.Common.Enums;

using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity
{
    /// <summary>
    /// ActivityPostCommand
    /// </summary>
    public class ActivityPostCommand : IRequest<string>
    {
        /// <summary>
        /// Anmeldung
        /// </summary> 
        public string RegisterId { get; set; }
        /// <summary>
        /// Ticket
        /// </summary> 
        public string TicketId { get; set; }
        /// <summary>
        /// Datum
        /// </summary> 
        public DateTime? Date { get; set; }
        /// <summary>
        /// Status
        /// </summary> 
        public string StateId { get; set; }
        /// <summary>
        /// Mitarbeiter
        /// </summary> 
        public string EmployeeId { get; set; }
        /// <summary>
        /// Fakturagenda
        /// </summary> 
        public string InvoiceTypeId { get; set; }
        /// <summary>
        /// Tätigkeit
        /// </summary> 
        public string ActivityTypeId { get; set; }
        /// <summary>
        /// Kundenbeschreibung
        /// </summary> 
        public string CustomerDescription { get; set; }
        /// <summary>
        /// Technische Beschreibung
        /// </summary> 
        public string TechnicalDescription { get; set; }
        /// <summary>
        /// Verlauf
        /// </summary> 
        public FollowUpVisitType? FollowUpVisitType { get; set; }
    }
}
