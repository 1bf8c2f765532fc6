/*
 * Defines whether summary invoices are made and whether delivery addresses or projects are kept
 * together or separated, with serialized and display names.
 */
#region using

using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

#endregion using

namespace CYNOVIK.MasterData.BL.Common.Enums
{
    public enum SummaryInvoicetype
    {
        None = 0,

        [EnumMember(Value = "no")]
        [Display(Name = "No")]
        No = 1,

        /// <summary>
        /// Declared before value 2 but keeps the value 4; 3 is not used.
        /// </summary>
        [EnumMember(Value = "yesDeliveryaddressProjectTogether")]
        [Display(Name = "Yes - delivery address/project together")]
        YesDeliveryaddressProjectTogether = 4,

        /// <summary>
        /// Old alias with the same value 2, so existing code still compiles with only a warning and
        /// equals the new constant.
        /// </summary>
        [Obsolete("This is here to make ease the transition towards somewhat more understandable enum constants. Use `SummaryInvoicetype.YesDeliveryaddressProjectSeparated` instead.", error: false)]
        YesProjectSeparated = 2,

        [EnumMember(Value = "yesDeliveryaddressProjectSeparated")]
        [Display(Name = "Yes - delivery address/project separated")]
        YesDeliveryaddressProjectSeparated = 2
	}
}
