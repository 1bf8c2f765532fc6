namespace CYNOVIK.MasterData.BL.Features.Serialnumber
{
    public class SerialnumberTicketDto
    {
        public string Id { get; set; }
        public string DocumentId { get; set; } // The document referenced by the ticket
        /// <summary>
        /// Built from register code, year and number, then rewritten by the query handler.
        /// </summary>
        public string Code { get; set; } // Reference plus year and number
        public DateTime? DocumentDate { get; set; } // The document date of the ticket
        public string Description { get; set; }
        /// <summary>
        /// Cast from the stored state status, so its value must match a defined SMState member.
        /// </summary>
        public Common.Enums.SMState State { get; set; }
        public string StateCode { get; set; }
    }
}
