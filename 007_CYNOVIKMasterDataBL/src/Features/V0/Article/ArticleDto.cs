/*
 * Carries one article's master data: its identifiers, serial-number settings, type and producer,
 * status flags, warranty and order values, Intrastat data and description numbers, plus nested
 * descriptions, measurement units, prices and article sheets. Every member is a plain
 * auto-property with no logic, so all values come from whoever builds the object.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.V0.Price;

namespace CYNOVIK.MasterData.BL.Features.V0.Article
{
	public class ArticleDto
	{
		public string? Id { get; set; }
		public string? CompanyId { get; set; }
		public string? Code { get; set; }
		public string? Searchtext { get; set; }
		public string? Barcode { get; set; }
		public string? MeasurementUnitId { get; set; }
		public string? MeasurementUnitCode { get; set; }

		public string? Model { get; set; }
		public bool IsSerialnumberActive { get; set; }
		public bool IsSerialnumberOnlyForHistory { get; set; }
		public bool IsLottoSerialnumber { get; set; }
		/// <summary>
		/// Nullable, so leaving this unset is different from choosing any CreateSntype member.
		/// </summary>
		public CreateSntype? CreateSerialnumber { get; set; }
		public string? SerialnumberPrefix { get; set; }

		public Articletype? Articletype { get; set; }
		public string? ProducerId { get; set; }
		public string? Producer { get; set; }
		public bool Inactive { get; set; }
		/// <summary>
		/// A nullable date rather than a flag, so it can be left unset.
		/// </summary>
		public DateTime? Blocked { get; set; }
		public bool IsDiscontinued { get; set; }
		public bool IsStockmovement { get; set; }

		public string? WarrantyCustomer { get; set; }
		public string? WarrantyProducer { get; set; }
		public double MinimumOrderQuantitySales { get; set; }
		public int PriceUnit { get; set; }

		/// <summary>
		/// Not nullable, unlike the other enums here, so an unset value reads as the enum's zero
		/// member.
		/// </summary>
		public IntrastatMovingtype IntrastatTypeOfMovement { get; set; }
		public string? IntrastatOriginCountry { get; set; }
		public string? IntrastatGroup { get; set; }
		public decimal IntrastatConversion { get; set; }

		public int DescriptionNumberArticle { get; set; }
		public int DescriptionNumberOrder { get; set; }
		public int DescriptionNumberOffer { get; set; }
		public int DescriptionNumberDeliveryNote { get; set; }
		public int DescriptionNumberInvoice { get; set; }
		public int DescriptionNumberPurchaseOrder { get; set; }
		public int DescriptionNumberCatalog { get; set; }
		public AvailabilityControlType? AvailabilityControl { get; set; }
		public string? Grafikid { get; set; }

		public List<DescriptionWithNumber>? Descriptions { get; set; }
		/// <summary>
		/// These three lists have no initializer, so they stay null until a caller assigns them,
		/// even though their types are not marked nullable.
		/// </summary>
		public List<MeasurementUnitDto> MeasurementUnits { get; set; }
		public List<PriceDto> Prices { get; set; }
		public List<Articlesheet> Articlesheets { get; set; }
	}
}
