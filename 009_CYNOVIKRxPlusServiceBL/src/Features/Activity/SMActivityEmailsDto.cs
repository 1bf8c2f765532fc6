/*
 * Data shapes for one activity's e-mail lookup result: the activity id and its addresses, each
 * with employee details.
 */
namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    using global::System.Collections.Generic;

    public class SMActivityEmailsDto
    {
        public string ActivityId { get; set; }
        /// <summary>
        /// No initializer, so this stays null until set.
        /// </summary>
        public List<EmailWithDescription> Emails { get; set; }
    }

    public class EmailWithDescription
    {
        public string Description { get; set; }
        public string Email { get; set; }
        public string EmployeeId { get; set; }
        public string EmployeeFunction { get; set; }
    }
}
