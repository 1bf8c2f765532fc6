/*
 * Plain data shape for one payment type: code and texts, customer and supplier flags, sales and
 * payment document kinds, an extra cash discount and additional fields.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.PaymentType
{
    public class PaymentTypeDto
    {
        public string? Id { get; set; }
        public string Code { get; set; }
        public string? ShortDescription { get; set; }
        public string? Description { get; set; }
        public bool ForCustomer { get; set; }
        public bool ForSupplier { get; set; }
        public SalesDocumentType SalesDocumentType { get; set; }
        public DocumentOfThePaymentType DocumentOfThePaymentType { get; set; }
        public double AdditionalCashDiscount { get; set; }
        /// <summary>
        /// Left uninitialized, so it stays null unless whoever fills the DTO assigns a list.
        /// </summary>
        public List<AdditionalFieldDto> AdditionalFields { get; set; }
    }
}
