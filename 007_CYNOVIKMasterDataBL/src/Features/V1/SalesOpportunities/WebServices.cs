/*
 * Defines the data shapes for sales opportunities. SalesOpportunityDto holds one opportunity and
 * nests its customer, shipping address and correspondence address as separate objects. Those three
 * address types inherit their shared postal and contact fields from SalesOpportunityAddressDto.
 * Three MediatR request types share one filter base and differ only in what they return: full DTO
 * lists, IdCodeDescription lists, or a long count.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.SalesOpportunities
{
    #region SalesOpportunity

    /// <summary>
    /// One opportunity as returned by SalesOpportunitiesQuery. Every reference-typed and most
    /// value-typed fields are nullable, so consumers must handle any of them being absent.
    /// </summary>
    public class SalesOpportunityDto
    {
        public string? Id { get; set; }
        
        public IdCodeDescription? Register { get; set; }
        
        public string? Number { get; set; }
        
        public string? Description { get; set; }
        
        public DateTime? CreationDate { get; set; }
        
        /// <summary>
        /// Customer uses its own DTO rather than IdCodeDescription because it carries full address
        /// fields plus Number and Currency.
        /// </summary>
        public SalesOpportunityCustomerDto? Customer { get; set; }
        
        public IdCodeDescription? CustomerContact { get; set; }
        
        public SalesOpportunityShippingAddressDto? CustomerShippingAddress { get; set; }
        
        public SalesOpportunityCorrespondenceAddressDto? CorrespondenceAddress { get; set; }
        
        public IdCodeDescription? CorrespondenceAddressContact { get; set; }
        
        public IdCodeDescription? Agent { get; set; }
        
        public SalesOpportunityStateDto? State { get; set; }
        
        /// <summary>
        /// Done is not nullable, so an instance that never sets it reads false rather than null.
        /// </summary>
        public bool Done { get; set; }
        
        public IdCodeDescription? ResponsibleEmployee { get; set; }
        
        public IdCodeDescription? Clerk { get; set; }
        
        public string? Annotation { get; set; }
        
        public decimal? Volume { get; set; }
        
        public DateTime? PlannedBalancing { get; set; }
        
        public IdCodeDescription? BalancingProbability { get; set; }
        
        /// <summary>
        /// Nullable, so unset can be told apart from an explicit false.
        /// </summary>
        public bool? ResetMainCommission { get; set; }
        
        public int? CommissionList { get; set; }
    }
    
    /// <summary>
    /// Shared base for the three address DTOs. SalesOpportunityDto never references it directly,
    /// only through its subclasses.
    /// </summary>
    public class SalesOpportunityAddressDto
    {
        public string? Description { get; set; }
        
        public string? Description2 { get; set; }
        
        public string? Street { get; set; }
        
        public string? StreetNumber { get; set; }
        
        public string? PostalCode { get; set; }
        
        public string? Town { get; set; }
        
        public string? Province { get; set; }
        
        public string? Country { get; set; }
        
        /// <summary>
        /// Phone, Fax and Email are lists, so one address can carry several entries, while EmailPEC
        /// and Url each hold a single string.
        /// </summary>
        public List<Phonenumber>? Phone { get; set; }
        
        public List<Faxnumber>? Fax { get; set; }
        
        public List<Email>? Email { get; set; }
        
        public string? EmailPEC { get; set; }
        
        public string? Url { get; set; }
        
        public string? Language { get; set; }
        
        public IsoVatnumber? IsoVatNumber { get; set; }
        
        public string? TaxNumber { get; set; }
    }

    public class SalesOpportunityCustomerDto : SalesOpportunityAddressDto
    {
        public string? Id { get; set; }
        
        /// <summary>
        /// Not nullable, so an unset customer number reads 0.
        /// </summary>
        public long Number { get; set; }
        
        public string? Currency { get; set; }
    }
    
    public class SalesOpportunityShippingAddressDto : SalesOpportunityAddressDto
    {
        public string? Id { get; set; }
        
        /// <summary>
        /// Defaults to false when not set.
        /// </summary>
        public bool DefaultShippingAddress { get; set; }
    }
    
    /// <summary>
    /// Declares the same Id, Number and Currency members as SalesOpportunityCustomerDto without
    /// inheriting from it, so a change to one type does not reach the other.
    /// </summary>
    public class SalesOpportunityCorrespondenceAddressDto : SalesOpportunityAddressDto
    {
        public string? Id { get; set; }
        
        public long Number { get; set; }
        
        public string? Currency { get; set; }
    }
    
    /// <summary>
    /// Запрос на список экземпляров объектных типов "Предполагаемая сделка"
    /// по указанному фильтру с необходимым уровнем детализации данных.
    /// </summary>
    public class SalesOpportunitiesQuery : SalesOpportunitiesBaseQuery,
        IRequest<List<SalesOpportunityDto>>
    {
    }
    
    /// <summary>
    /// Запрос на список экземпляров объектных типов "Предполагаемая сделка"
    /// по указанному фильтру с минимальным уровнем детализации данных в виде кода и наименования.
    /// </summary>
    public class SalesOpportunitiesListQuery : SalesOpportunitiesBaseQuery,
        IRequest<List<IdCodeDescription>>
    {
    }

    /// <summary>
    /// Запрос на количество экземпляров объектных типов "Предполагаемая сделка"
    /// по указанному фильтру.
    /// </summary>
    public class SalesOpportunitiesCountQuery : SalesOpportunitiesBaseQuery,
        IRequest<long>
    {
    }
    #endregion
}
