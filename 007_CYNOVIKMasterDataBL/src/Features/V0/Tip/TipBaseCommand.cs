/*
 * Defines the MediatR request shapes for creating, replacing, partially updating and deleting a
 * tip. Post, put and patch share a base holding the text, a position and a set of nullable flags,
 * and each returns a string. Post adds a type and a master id, and put and patch each add the
 * target id. Delete stands apart with only an id and returns a bool.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Tip
{
    public class TipBaseCommand : IRequest<string>
    {
        /// <summary>
        /// Each flag is a nullable bool, so a request can leave a flag unset (null), which stays
        /// distinct from an explicit false.
        /// </summary>
        public string Text { get; set; }
        public int? Position { get; set; }
        public bool? Displayed { get; set; }
        public bool? Printing { get; set; }
        public bool? OnlyInRadix { get; set; }
        public bool? Offer { get; set; }
        public bool? Order { get; set; }
        public bool? Packinglist { get; set; }
        public bool? Billing { get; set; }
        public bool? Accounting { get; set; }
        public bool? PurchaseOrder { get; set; }
        public bool? Purchasing { get; set; }
        public bool? Warehouse { get; set; }
        public bool? Production { get; set; }
        public bool? WorkOrder { get; set; }
        public bool? TourPlanning { get; set; }
        public bool? Servicemanagement { get; set; }
        public bool? Info { get; set; }
        public bool? Web { get; set; }
        public bool? SalesDeliveryNote { get; set; }
        public bool? SalesInvoice { get; set; }
        public bool? CashDocuments { get; set; }
        public bool? Project { get; set; }
        public bool? Request { get; set; }
        public bool? PurchaseDeliveryNote { get; set; }
        public bool? PurchaseInvoice { get; set; }
    }

    /// <summary>
    /// Only this command carries TipType and MasterId, so a tip's type and owner are set when it is
    /// created.
    /// </summary>
    public class TipPostCommand : TipBaseCommand
    {
        public TipType Type { get; set; }
        public string MasterId { get; set; }
    }

    public class TipPutCommand : TipBaseCommand
    {
        public string Id { get; set; }
    }

    public class TipPatchCommand : TipBaseCommand
    {
        public string Id { get; set; }
    }

    /// <summary>
    /// This command does not derive from TipBaseCommand, so it carries no text or flags.
    /// </summary>
    public class TipDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
