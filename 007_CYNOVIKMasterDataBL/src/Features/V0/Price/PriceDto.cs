using System;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.Price
{
		/// <summary>
		/// Represents a price object
		/// </summary>
		public class PriceDto
		{
                /// <summary>
                /// Gets or sets the price identifier
                /// </summary>
                public string Id { get; set; }

                /// <summary>
                /// Gets or sets the article identifier
                /// </summary>
                public string ArticleId { get; set; }

                /// <summary>
                /// Gets or sets the customer identifier
                /// </summary>
		public string CustomerId { get; set; }

				public string SupplierId { get; set; }

				public string PromotionId { get; set; }

                /// <summary>
                /// Gets or sets the currency
                /// </summary>
                public string Currency { get; set; }

				public string CompanyId { get; set; }

				public string PriceKey { get; set; }

				/// <summary>
				/// Null when the row has no price key, while PriceKey is then an empty string.
				/// </summary>
				public string PriceKeyDescription { get; set; }

				public DateTime ValidFrom { get; set; }

				public DateTime ValidUntil { get; set; }

				public decimal Amount { get; set; }

				public double Discount1 { get; set; }

				public double Discount2 { get; set; }

				public double Discount3 { get; set; }

				/// <summary>
				/// Nullable, unlike the first three discounts, which always carry a value.
				/// </summary>
				public double? Discount4 { get; set; }

				public double? Discount5 { get; set; }

				public double FromQuantity { get; set; }

				/// <summary>
				/// Filled by PriceQueryHandler from a percent field of the price row, converted to
				/// decimal.
				/// </summary>
				public decimal SurchargeDebit { get; set; }

				public int Unit { get; set; }

				public double Rounding { get; set; }


				public bool? VatIncluded { get; set; }


				public string Option1 { get; set; }



				public bool? Option1Logic { get; set; }



				public DateTime? Option1Date { get; set; }


				/// <summary>
				/// Cast directly from the stored number, so a value with no matching enum member
				/// still passes through.
				/// </summary>
				public PriceDependancytype? DependancyType { get; set; }


				 /// <summary>
				 /// Empty string, not null, when the row has no dependency price key.
				 /// </summary>
				 public string DependancyPriceKey { get; set; }

		}
}
