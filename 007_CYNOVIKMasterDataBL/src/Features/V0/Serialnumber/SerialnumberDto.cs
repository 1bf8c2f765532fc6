/*
 * Carries one serial number record as plain settable properties, with the related article nested
 * as a whole ArticleDto, while customer, shipping address and contact are held only as string ids.
 */
using System;
using CYNOVIK.MasterData.BL.Features.V0.Article;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    public class SerialnumberDto
    {

        public string Id { get; set; }
        public string Number { get; set; }
        public string NumberManufactor { get; set; }
        public string Location { get; set; }
        public ArticleDto Article { get; set; }
        /// <summary>
        /// Blocked is a nullable timestamp rather than a flag, so null is its unset state, unlike
        /// Inactive, which is a plain bool.
        /// </summary>
        public DateTime? Blocked { get; set; }
        public bool Inactive { get; set; }
        public DateTime? ProductionDate { get; set; }
        public DateTime? WarrantySupplier { get; set; }
        public DateTime? IncomingDate { get; set; }
        public string AlternativeIdMonitoringMapping { get; set; }
        public string CustomerId { get; set; }
        public string ShippingAddressId { get; set; }
        public string ContactId { get; set; }
        public string DrawingNumber { get; set; }

    }
}
