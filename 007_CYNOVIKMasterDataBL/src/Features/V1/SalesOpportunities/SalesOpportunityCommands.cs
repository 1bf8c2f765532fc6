using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.SalesOpportunities
{
    #region SalesOpportunity

    /// <summary>
    /// Filter shared by the sales opportunity queries; without an Id every sales opportunity of the
    /// company is read.
    /// </summary>
    public class SalesOpportunitiesBaseQuery
    {
        public string? Id { get; set; }
    }

    /// <summary>
    /// State of a sales opportunity (VKChancenStati).
    /// </summary>
    public class SalesOpportunityStateDto : IdCodeDescription
    {
    }

    /// <summary>
    /// Fields shared by create and patch; a null field leaves the stored value untouched.
    /// </summary>
    public class SalesOpportunityBaseCommand
    {
        public string? DescriptionDe { get; set; }

        public string? DescriptionIt { get; set; }

        public string? DescriptionEn { get; set; }

        public string? CustomerId { get; set; }

        public string? CustomerContactId { get; set; }

        public string? CustomerShippingAddressId { get; set; }

        public string? CorrespondenceAddressId { get; set; }

        public string? CorrespondenceAddressContactId { get; set; }

        public IdCode? Agent { get; set; }

        public IdCode? State { get; set; }

        public bool? Done { get; set; }

        public IdCode? ResponsibleEmployee { get; set; }

        public IdCode? Clerk { get; set; }

        public string? Annotation { get; set; }

        public decimal? Volume { get; set; }

        public DateTime? PlannedBalancing { get; set; }

        public IdCode? BalancingProbability { get; set; }

        public bool? ResetMainCommission { get; set; }

        public int? CommissionList { get; set; }
    }

    /// <summary>
    /// Creates a sales opportunity in the register given by id or code.
    /// </summary>
    public class SalesOpportunityPostCommand : SalesOpportunityBaseCommand, IRequest<SalesOpportunityResponse>
    {
        public IdCode? Register { get; set; }

        public DateTime? CreationDate { get; set; }
    }

    public class SalesOpportunityPatchCommand : SalesOpportunityBaseCommand, IRequest<SalesOpportunityResponse>
    {
        public string Id { get; set; }
    }

    public class SalesOpportunityDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }

    /// <summary>
    /// Id and display number ("register - year - number") of the saved sales opportunity.
    /// </summary>
    public class SalesOpportunityResponse
    {
        public string? Id { get; set; }

        public string? Number { get; set; }
    }

    #endregion
}
