/*
 * Lists how prices appear on a bill of delivery (not at all, as net price or as total price), each
 * with a serialized name and a display label.
 */
#region using

using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

#endregion using

namespace CYNOVIK.MasterData.BL.Common.Enums
{
    public enum PriceprintOnBillOfDeliverytype
    {
        None = 0,

        [EnumMember(Value = "no")]
        [Display(Name = "No")]
        No = 1,

        [EnumMember(Value = "netPrice")]
        [Display(Name = "Net price")]
        NetPrice = 2,

        [EnumMember(Value = "totalPrice")]
        [Display(Name = "Total price")]
        TotalPrice = 3
    }
}
