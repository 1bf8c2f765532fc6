/*
 * Result shape for one tip as built by TipsQueryHandler: ids, text, position and nullable flags
 * copied from the tip row. Type and MasterId are worked out from the row's link columns instead of
 * being read from a single column.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using System;

namespace CYNOVIK.MasterData.BL.Features.V0.Tip
{
    public class TipDto
    {
        public string Id { get; set; }

        public string CompanyId { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Takes the first non-empty link in the order customer, shipping address, document,
        /// article; None when all four are empty.
        /// </summary>
        public TipType Type { get; set; }

        /// <summary>
        /// Holds that same link's id, or an empty string when Type is None.
        /// </summary>
        public string MasterId { get; set; }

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
}
