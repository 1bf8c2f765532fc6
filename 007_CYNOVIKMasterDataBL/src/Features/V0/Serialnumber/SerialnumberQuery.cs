/*
 * Defines a MediatR request whose handler answers with a list of SerialnumberDto; each property is
 * a settable filter or paging value, and none is checked here.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    public class SerialnumberQuery : IRequest<List<SerialnumberDto>>
    {
        public string Id { get; set; }
        public string Number { get; set; }
        public string ArticleId { get; set; }
        public string CustomerId { get; set; }
        public string ShippingAddressId { get; set; }
        public string Searchtext { get; set; }
        /// <summary>
        /// Nullable, so a caller can leave it unset as well as pass true or false.
        /// </summary>
        public bool? DevicesOnly { get; set; }
        public string TicketIdToIgnore { get; set; }
        /// <summary>
        /// Skip and Take are plain ints, so both are 0 when a caller does not set them.
        /// </summary>
        public int Skip { get; set; }
        public int Take { get; set; }
    }
}
