/*
 * Describes a query for ticket article quality control rows, filtered by activity ids. Each row is
 * returned as a flat DTO of ticket, serial number, customer, address, article and location fields.
 */
using System.Collections.Generic;
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket
{
    public class SMTicketArticleQualityControlQuery : IRequest<List<SMTicketArticleQualityControlDto>>
    {
        /// <summary>
        /// Activity ids whose ticket articles are requested.
        /// </summary>
        public List<string> ActivityIds { get; set; }
    }

    public class SMTicketArticleQualityControlDto
    {
        public string Id { get; set; }
        public string TicketId { get; set; }
        public string ActivityId { get; set; }
        public string TicketCode { get; set; }
        public string Serialnumber { get; set; }
        public string SerialnumberManufactor { get; set; }
        /// <summary>
        /// Nullable decimal key for the serial number, separate from the Serialnumber text.
        /// </summary>
        public decimal? SerialnumberSortkey { get; set; }
        public string Customer { get; set; }
        public string ShippingAddress { get; set; }
        public string CustomerLocation { get; set; }
        public string ShippingAddressLocation { get; set; }
        public string ArticleId { get; set; }
        public string ArticleDescription { get; set; }
        public string GraficId { get; set; }
        public string Location { get; set; }
    }
}
