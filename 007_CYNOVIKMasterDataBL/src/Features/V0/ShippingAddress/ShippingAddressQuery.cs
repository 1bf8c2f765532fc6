/*
 * MediatR requests for customer and supplier shipping addresses, both answered by
 * ShippingAddresssQueryHandler.
 */
using System.Collections.Generic;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.ShippingAddress
{
    public class CustomerShippingAddressQuery : IRequest<List<CustomerShippingAddressDto>>
    {
        /// <summary>
        /// When set, this replaces Ids, and the lookup by id then ignores CustomerId, search, map
        /// and paging.
        /// </summary>
        public string Id { get; set; }
        public List<string> Ids { get; set; }
        public string CustomerId { get; set; }
        public string Searchtext { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// A null or zero coordinate switches its window filter off.
        /// </summary>
        public double? MapLat { get; set; }
        public double? MapLong { get; set; }
        /// <summary>
        /// Zero or less skips nothing; a Take of zero or less returns every match.
        /// </summary>
        public int Skip { get; set; }
        public int Take { get; set; }
    }

    public class SupplierShippingAddressQuery : IRequest<List<SupplierShippingAddressDto>>
    {
        /// <summary>
        /// Narrows the result to one row, but SupplierId is still required and still filters.
        /// </summary>
        public string Id { get; set; }
        public string SupplierId { get; set; }
        public string Searchtext { get; set; }
        public string Email { get; set; }
        public double? MapLat { get; set; }
        public double? MapLong { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
    }
}
