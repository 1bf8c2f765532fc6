/*
 * Carries one spare part line of an activity as flat data with no behavior: the activity and
 * deposit it belongs to, the article, measurement unit, invoicing type, quantities and price, and
 * serial number details including those of a parent serial number.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using System;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity;

public class ActivitySparePartDto
{
    public string Id { get; set; }
    public string ActivityId { get; set; }
    public string DepositId { get; set; }
    public string DepositCode { get; set; }
    public string DepositDescription { get; set; }
    /// <summary>
    /// Nullable, so a line can have no direction set; any set value is a SparePartDirectionType.
    /// </summary>
    public SparePartDirectionType? Direction { get; set; }
    public DateTime? Date { get; set; }
    public string Description { get; set; }
    public string MeasurementUnitId { get; set; }
    public string MeasurementUnit { get; set; }
    public decimal? MeasurementDecimals { get; set; }
    public string InvoicingTypeId { get; set; }
    public string InvoicingType { get; set; }
    /// <summary>
    /// Quantity and StockQuantity are non-nullable doubles, so an unset value reads as zero, while
    /// Price and MeasurementDecimals are nullable decimals that can stay null.
    /// </summary>
    public double Quantity { get; set; }
    public double StockQuantity { get; set; }
    public decimal? Price { get; set; }
    public string ArticleId { get; set; }
    public string ArticleCode { get; set; }
    public string ArticleSearchtext { get; set; }
    public string ArticleDescription { get; set; }
    public string ArticleModel { get; set; }
    /// <summary>
    /// These three flags are plain bools, so each defaults to false when not set.
    /// </summary>
    public bool IsWarehouseMovementActive { get; set; }
    public bool IsSerialnumberActive { get; set; }
    public bool IsLottoSerialnumberActive { get; set; }
    public string SerialnumberId { get; set; }
    public string Serialnumber { get; set; }
    public string SerialnumberLocation { get; set; }
    public string SerialnumberNumberManufactor { get; set; }
    public DateTime? SerialnumberOutgoingDate { get; set; }
    public DateTime? SerialnumberWarrantyCustomerUntil { get; set; }
    public string SerialnumberIdParent { get; set; }
    public string SerialnumberParent { get; set; }
    public string SerialnumberNumberManufactorParent { get; set; }
    public string ArticleSearchtextParent { get; set; }
}
