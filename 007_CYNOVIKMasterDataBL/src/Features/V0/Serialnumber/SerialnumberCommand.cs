/*
 * Defines the request bodies for creating and changing serial numbers as MediatR requests that
 * each yield a string. A shared base holds the editable fields. The post variant adds the number
 * and article ID, and the patch variant adds the ID of the record to change.
 */
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    public class SerialnumberCommand : IRequest<string>
    {
        public string NumberManufactor { get; set; }
        public string CustomerId { get; set; }
        public string CustomerShippingAddressId { get; set; }
        public string ContactId { get; set; }
        public string Note { get; set; }
        public string Location { get; set; }
        public string DrawingNumber { get; set; }
        /// <summary>
        /// Being nullable, Active can carry "not given" as null, which is distinct from false.
        /// </summary>
        public bool? Active { get; set; }
        public DateTime? Blocked { get; set; }
        public string AlternativeIdMonitoringMapping { get; set; }
        public DateTime? ProductionDate { get; set; }
        public DateTime? WarrantySupplier { get; set; }
        public DateTime? IncomingDate { get; set; }
    }

    /// <summary>
    /// Carries Number and ArticleId only here, so these are set on creation and are not part of the
    /// patch shape.
    /// </summary>
    public class SerialnumberPostCommand : SerialnumberCommand
    {
        public string Number { get; set; }
        public string ArticleId { get; set; }
    }

    public class SerialnumberPatchCommand : SerialnumberCommand
    {
        /// <summary>
        /// Id selects the existing record that the patch applies to.
        /// </summary>
        public string Id { get; set; }
    }
}
