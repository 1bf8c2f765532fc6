/*
 * Defines the MediatR requests for customer and supplier shipping addresses: a shared set of
 * filters, an owner ID per side, and for each side a full, a short-list and a count request, all
 * answered by one handler.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.ShippingAddress
{

    public class ShippingAddressQuery
    {
        public string? Id { get; set; }
        /// <summary>
        /// A non-blank Id replaces Ids, and any non-empty Ids makes the handler ignore every other
        /// filter and the paging.
        /// </summary>
        public List<string>? Ids { get; set; }
        public string? SearchText { get; set; }
        public string? Email { get; set; }
        /// <summary>
        /// Null or zero turns the map filter off.
        /// </summary>
        public Double? MapLat { get; set; }
        public Double? MapLong { get; set; }
        /// <summary>
        /// Zero means no paging; count requests ignore both values.
        /// </summary>
        public int Skip { get; set; }
        public int Take { get; set; }
    }

    public class CustomerShippingAddressBaseQuery : ShippingAddressQuery
    {
        public string? CustomerId { get; set; }
    }

    public class SupplierShippingAddressBaseQuery : ShippingAddressQuery
    {
        public string? SupplierId { get; set; }
    }

    public class CustomerShippingAddressQuery : CustomerShippingAddressBaseQuery, IRequest<List<CustomerShippingAddressDto>> { }
    public class CustomerShippingAddressListQuery : CustomerShippingAddressBaseQuery, IRequest<List<IdCodeDescription>> { }
    public class CustomerShippingAddressCountQuery : CustomerShippingAddressBaseQuery, IRequest<long> { }
    public class SupplierShippingAddressQuery : SupplierShippingAddressBaseQuery, IRequest<List<SupplierShippingAddressDto>> { }
    public class SupplierShippingAddressListQuery : SupplierShippingAddressBaseQuery, IRequest<List<IdCodeDescription>> { }
    public class SupplierShippingAddressCountQuery : SupplierShippingAddressBaseQuery, IRequest<long> { }
}
