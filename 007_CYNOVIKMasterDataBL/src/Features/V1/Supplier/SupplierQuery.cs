/*
 * Defines MediatR read requests for suppliers: one shared set of filter and paging fields,
 * inherited by three requests that differ only in their response type. Those responses are a list
 * of SupplierDto, a list of IdCodeDescription, or a long count.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Supplier
{
	public class SupplierBaseQuery
	{
		public string? Id { get; set; }

		public List<string>? Ids { get; set; } = new();

		public long? Number { get; set; }

		public IsoVatnumber IsoVatNumber { get; set; }
		public string? TaxNumber { get; set; }

		public string? SearchText { get; set; }
		public DateTime? CreateDateFrom { get; set; }
		public DateTime? CreateDateTo { get; set; }
		public DateTime? UpdateDateFrom { get; set; }
		public DateTime? UpdateDateTo { get; set; }
		public bool? Active { get; set; }
		public string? AdditionalWhere { get; set; }
		/// <summary>
		/// Skip and Take both default to 0 when a caller leaves them unset.
		/// </summary>
		public int Skip { get; set; } = 0;
		public int Take { get; set; } = 0;
	}

	public class SupplierQuery : SupplierBaseQuery, IRequest<List<SupplierDto>>
	{
		//implementazione interfaccia
	}

	public class SupplierListQuery : SupplierBaseQuery, IRequest<List<IdCodeDescription>>
	{
		//implementazione interfaccia
	}

	public class SupplierCountQuery : SupplierBaseQuery, IRequest<long>
	{
		//implementazione interfaccia
	}
}
