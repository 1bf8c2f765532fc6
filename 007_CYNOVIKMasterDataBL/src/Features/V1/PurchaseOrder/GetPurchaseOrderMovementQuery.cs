/*
 * Defines the MediatR request for purchase order movement lines and the shapes it returns: sending
 * a PurchaseOrderMovementQuery yields a list of PurchaseOrderMovementDto, and each line can carry
 * a parent serial number, a special price and option fields as nested objects.
 */
using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;

public class PurchaseOrderMovementDto
{
	public string Id { get; set; }
	public string PurchaseOrderId { get; set; }
	public int Position { get; set; }
	public IdCode Article { get; set; }
	public string Description { get; set; }
	public double Quantity { get; set; }
	public IdCode MeasurementUnit { get; set; }
	/// <summary>
	/// Each pack quantity belongs with the measurement unit declared right after it.
	/// </summary>
	public double QuantityPack1 { get; set; }
	public IdCode MeasurementUnitPack1 { get; set; }
	public double QuantityPack2 { get; set; }
	public IdCode MeasurementUnitPack2 { get; set; }
	public string Note { get; set; }
	/// <summary>
	/// Nullable, so a line can have no delivery date.
	/// </summary>
	public DateTime? DeliveryDate { get; set; }
	/// <summary>
	/// Prices use decimal while quantities and discounts use double.
	/// </summary>
	public decimal Price { get; set; }
	public int PriceUnit { get; set; }
	public PriceCalculationType PriceCalculation { get; set; }
	public double Discount1 { get; set; }
	public double Discount2 { get; set; }
	public double Discount3 { get; set; }
	public double Discount4 { get; set; }
	public double Discount5 { get; set; }
	public string OrderMovementId { get; set; }
	public ParentSerialNumberDto ParentSerialNumber { get; set; }
	public SpecialPriceDto SpecialPrice { get; set; }
	/// <summary>
	/// Like the other reference properties here, this has no initializer and stays null until
	/// assigned, so check before iterating it.
	/// </summary>
	public List<OptionfieldDto> OptionFields { get; set; }
}

public class ParentSerialNumberDto
{
	public string Id { get; set; }
	public string Number { get; set; }
	public string NumberManufactor { get; set; }
	public string Location { get; set; }
	public string ArticleCode { get; set; }
	public string ArticleModel { get; set; }
}

public class SpecialPriceDto
{
	public string MovementId { get; set; }
	public string Id { get; set; }
	public string Customer { get; set; }
	public string Number { get; set; }
	public string Reason { get; set; }
	public DateTime? ValidFrom { get; set; }
	public DateTime? ValidUntil { get; set; }
	/// <summary>
	/// Nullable, so a special price record can exist without a price value.
	/// </summary>
	public decimal? Price { get; set; }
}

public class PurchaseOrderMovementQuery : IRequest<List<PurchaseOrderMovementDto>>
{
	public string Id { get; set; }
	public List<string> PurchaseOrderIds { get; set; }
}
