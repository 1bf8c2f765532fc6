/*
 * Defines how often invoices are issued, giving each interval a camelCase serialized name through
 * EnumMember and a readable label through Display.
 */
#region using

using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

#endregion using

namespace CYNOVIK.MasterData.BL.Common.Enums
{
    public enum InvoicePeriodtype
    {
        /// <summary>
        /// Zero is the default when no interval is set, so it has no serialized name or label.
        /// </summary>
        None = 0,

        [EnumMember(Value = "daily")]
        [Display(Name = "Daily")]
        Daily = 1,

        [EnumMember(Value = "weekly")]
        [Display(Name = "Weekly")]
        Weekly = 2,

        [EnumMember(Value = "twoWeekly")]
        [Display(Name = "Two-weekly")]
        TwoWeekly = 3,

        [EnumMember(Value = "monthly")]
        [Display(Name = "Monthly")]
        Monthly = 4
    }
}
