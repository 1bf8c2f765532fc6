namespace CYNOVIK.RxPlusService.BL.Features.Ticket
{
    /// <summary>
    /// DTO for Ticket Priority
    /// </summary>
    public class SMTicketPriorityDto
    {
        /// <summary>
        /// Id of Ticket Priority
        /// </summary>
        public string? Id { get; set; } = null!;


        /// <summary>
        /// Code of Ticket Priority
        /// </summary>
        public string? Code { get; set; } = null!;


        /// <summary>
        /// Description of Ticket Priority
        /// </summary>
        public string? Description { get; set; } = null!;


        /// <summary>
        /// Color of Ticket Priority
        /// </summary>
        public string? Color { get; set; } = null!;

    }
}
