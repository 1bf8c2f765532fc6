/*
 * Lists the kinds of record an infobox attachment can belong to, each with a fixed integer code
 * from 0 to 32.
 */
namespace CYNOVIK.System.BL.Common.Enums
{
    /// <summary>
    /// Infoboxtype
    /// </summary>
    public enum Infoboxtype
    {
        /// <summary>
        /// None is 0, the enum default, so an unset Infoboxtype reads as None; because every member
        /// has an explicit number, reordering members does not change the integer each one converts
        /// to.
        /// </summary>
        None = 0,
        Article = 1,
        SMArticle = 2,
        Customer = 3,
        Offer = 4,
        Ticket = 5,
        Activity = 6,
        Order = 7,
        DeliveryAddress = 8,
        Call = 9,
        PurchaseOrder = 10,
        Purchase = 11,
        SafetyDataSheet = 12,
        Supplier = 13,
        PurchaseOrdermovement = 14,
        PurchaseBillofDelivery = 15,
        CustomerNote = 16,
        Serialnumber = 17,
        Tasks = 18,
        OrderPartlist = 19,
        Ordermovement = 20,
        ProjectCheckListDetail = 21,
        Sales = 22,
        Producer = 23,
        Classification = 24,
        CorrespondenceAddress = 25,
        CustomersContract = 26,
        ExpensesMovement = 27,
        Employee = 28,
        Project = 29,
        Production = 30,
        SmNote = 31,
        Fee = 32
    }
}
