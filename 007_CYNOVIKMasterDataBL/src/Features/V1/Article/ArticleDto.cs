/*
 * Carries one article's master data as a plain property bag with no logic of its own. Reference
 * fields use IdCode, and the description slots are optional integers. The three lists hold
 * descriptions, additional fields and classifications; none of them is initialized, so each starts
 * as null.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.Classification;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V1.Article
{
    public class ArticleDto
    {
        public string Id { get; set; }

        public string CompanyId { get; set; }

        public string Code { get; set; }

        public string SearchText { get; set; }

        public string Barcode { get; set; }

        public IdCode MeasurementUnit { get; set; }

        public string Model { get; set; }

        public bool IsSerialNumberActive { get; set; }

        public bool IsSerialNumberOnlyForHistory { get; set; }

        public bool IsLottoSerialNumber { get; set; }

        /// <summary>
        /// A nullable enum like this one can hold null when no value was given, unlike
        /// IntrastatTypeOfMovement below, which falls back to its enum default.
        /// </summary>
        public CreateSntype? CreateSerialNumberType { get; set; }

        public string SerialNumberPrefix { get; set; }

        public Articletype? ArticleType { get; set; }

        public IdCode Producer { get; set; }

        public bool Inactive { get; set; }

        /// <summary>
        /// Blocked is a nullable timestamp, separate from the Inactive flag; null means no date is
        /// set.
        /// </summary>
        public DateTime? Blocked { get; set; }

        public bool IsDiscontinued { get; set; }

        public bool IsStockMovementActive { get; set; }

        public IdCode WarrantyCustomer { get; set; }

        public IdCode WarrantyProducer { get; set; }

        /// <summary>
        /// Non-nullable double and decimal values default to 0 when not set, so a 0 cannot be told
        /// apart from a missing value.
        /// </summary>
        public double MinimumOrderQuantitySales { get; set; }

        public IntrastatMovingtype IntrastatTypeOfMovement { get; set; }

        public string IntrastatOriginCountry { get; set; }

        public IdCode IntrastatGroup { get; set; }

        public decimal IntrastatConversion { get; set; }

        public int? DescriptionNumberOffer { get; set; }

        public int? DescriptionNumberOrder { get; set; }

        public int? DescriptionNumberDeliveryNote { get; set; }

        public int? DescriptionNumberInvoice { get; set; }

        public int? DescriptionNumberArticle { get; set; }

        public int? DescriptionNumberPurchaseOrder { get; set; }

        public int? DescriptionNumberCatalog { get; set; }

        public AvailabilityControlType? AvailabilityControl { get; set; }

        public List<DescriptionWithNumber> Descriptions { get; set; }

        public List<AdditionalFieldDto> Additionalfields { get; set; }

        public List<ClassificationDto> Classifications { get; set; }
    }
}
