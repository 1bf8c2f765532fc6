/*
 * Holds one activity time entry as plain settable properties, pairing each referenced id with a
 * text field for the same activity, employee or invoicing type.
 */
using System;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity
{
    public class ActivityTimeDto
    {
        public string Id { get; set; }
        public string TicketId { get; set; }
        public string ActivityId { get; set; }
        public string Activity { get; set; }
        public DateTime? Date { get; set; }
        public int Period { get; set; }
        public string EmployeeId { get; set; }
        public string Employee { get; set; }
        public string InvoicingTypeId { get; set; }
        public string InvoicingType { get; set; }
        public bool OpenTime { get; set; }
        public int From { get; set; }
        /// <summary>
        /// Nullable, unlike From, so an entry can carry no Until value at all.
        /// </summary>
        public int? Until { get; set; }
        public bool? ToBilled { get; set; }
    }
}
