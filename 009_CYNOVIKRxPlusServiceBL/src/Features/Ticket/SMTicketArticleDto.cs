using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.ServicemanagementContract;

namespace CYNOVIK.RxPlusService.BL.Features.Ticket
{
    /// <summary>
    /// Ticket Article DTO
    /// </summary>
    public class SMTicketArticleDto
    {
        /// <summary>
        /// Id of Ticket Article
        /// </summary>
        public string? Id { get; set; } = null;


        /// <summary>
        /// Id of Ticket
        /// </summary>
        public string? TicketId { get; set; } = null;


        /// <summary>
        /// Id of Customer (Mandant)
        /// </summary>
        public string? CustomerId { get; set; } = null;


        /// <summary>
        /// Id of Article
        /// </summary>
        public string? ArticleId { get; set; } = null;


        /// <summary>
        /// Code of Article
        /// </summary>
        public string? ArticleCode { get; set; } = null;


        /// <summary>
        /// Searchtext of Article
        /// </summary>
        public string? ArticleSearchtext { get; set; } = null;


        /// <summary>
        /// Description of Article
        /// </summary>
        public string? ArticleDescription { get; set; } = null;


        /// <summary>
        /// Model of Article
        /// </summary>
        public string? ArticleModel { get; set; } = null;


        /// <summary>
        /// Id of Graphic of Article
        /// </summary>
        public string? GrafikId { get; set; } = null;


        /// <summary>
        /// Thumb image as binary .png of Graphic of Article
        /// </summary>
        public byte[]? ThumbImageAsPNG { get; set; } = null;


        /// <summary>
        /// Id of Article Serialnumber
        /// </summary>
        public string? SerialnumberId { get; set; } = null;


        /// <summary>
        /// Serialnumber
        /// </summary>
        public string? Serialnumber { get; set; } = null;


        /// <summary>
        /// Article location
        /// </summary>
        public string? SerialnumberLocation { get; set; } = null;


        /// <summary>
        /// Incremental number of manufactor
        /// </summary>
        public string? SerialnumberNumberManufactor { get; set; } = null;


        /// <summary>
        /// Flag shows if toner delivery automatically or not
        /// </summary>
        public bool? SerialnumberTonerDeliveryAutomatically { get; set; } = null;


        /// <summary>
        /// Monitoring type
        /// </summary>
        public MonitoringType? SerialnumberMonitoring { get; set; } = null;


        /// <summary>
        /// Monitoring state type
        /// </summary>
        public MonitoringStateType? SerialnumberMonitoringState { get; set; } = null;


        /// <summary>
        /// Monitoring last date
        /// </summary>
        public DateTime? SerialnumberMonitoringLastDate { get; set; } = null;


        /// <summary>
        /// Start date of customer warranty
        /// </summary>
        public DateTime? SerialnumberCustomerWarrantyStart { get; set; } = null;


        /// <summary>
        /// End date of customer warranty
        /// </summary>
        public DateTime? SerialnumberCustomerWarrantyEnd { get; set; } = null;


        /// <summary>
        /// Contracts of Article
        /// </summary>
        public List<ServicemanagementContractDto>? Contracts { get; set; } = null;


        /// <summary>
        /// Outgoing date of Article
        /// </summary>
        public DateTime? SerialnumberOutgoingDate { get; set; } = null;


        /// <summary>
        /// Id of address
        /// </summary>
        public string? AddressId { get; set; } = null;


        /// <summary>
        /// Id of contact
        /// </summary>
        public string? ContactId { get; set; } = null;
    }
}
