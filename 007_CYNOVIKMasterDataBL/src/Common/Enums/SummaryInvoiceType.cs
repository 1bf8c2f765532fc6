/*
 * Summary invoice options where None (zero) is a separate value from the explicit No (one).
 */
namespace CYNOVIK.MasterData.BL.Common.Enums;

public enum SummaryInvoiceType
{
    None = 0,
    No = 1,
    YesDeliveryaddressProjectSeparated = 2,
    YesProjectSeparated = 3,
    YesDeliveryaddressProjectTogether = 4,
}
