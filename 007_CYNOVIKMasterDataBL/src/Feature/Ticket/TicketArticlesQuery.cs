/*
 * Defines a MediatR request for ticket article rows and the flat DTO returned for each row.
 * Sending a TicketArticlesQuery through the mediator yields a List<TicketArticleDto>, with
 * article, serial number, monitoring, warranty and contract data in one record.
 */
using MediatR;
using CYNOVIK.MasterData.BL.Features.V0.ServicemanagementContract;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Feature.Ticket
{
    public class TicketArticlesQuery : IRequest<List<TicketArticleDto>>
    {
        /// <summary>
        /// All three filters are nullable, and this class requires none of them. How they combine
        /// is left to the request's handler.
        /// </summary>
        public string? Id { get; set; }
        public List<string>? Ids { get; set; }
        public string? TicketId { get; set; }
    }


    public class TicketArticleDto
    {
        public string Id { get; set; }
        public string TicketId { get; set; }
        public string CustomerId { get; set; }
        public string ArticleId { get; set; }
        public string? ArticleCode { get; set; }
        public string? ArticleSearchtext { get; set; }
        public string? ArticleDescription { get; set; }
        public string? ArticleModel { get; set; }
        public string? SerialnumberId { get; set; }
        public string? Serialnumber { get; set; }
        public string? SerialnumberLocation { get; set; }
        public string? SerialnumberNumberManufactor { get; set; }
        public bool? SerialnumberTonerDeliveryAutomatically { get; set; }
        public MonitoringType? SerialnumberMonitoring { get; set; }
        public MonitoringStateType? SerialnumberMonitoringState { get; set; }
        public DateTime? SerialnumberMonitoringLastDate { get; set; }
        public string? SerialnumberCustomerWarranty { get; set; }
        public DateTime? SerialnumberCustomerWarrantyStart{ get; set; }
        public DateTime? SerialnumberCustomerWarrantyEnd { get; set; }
        /// <summary>
        /// The list holds nullable entries and has no initializer, so it is null until assigned.
        /// </summary>
        public List<ServicemanagementContractDto?> Contracts { get; set; }
        public DateTime? SerialnumberOutgoingDate { get; set; }
        public string? AddressId { get; set; }
        public string? ContactId { get; set; }
    }
}
