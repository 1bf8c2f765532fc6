using CYNOVIK.MasterData.BL.Common.Requests;
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Price
{
    /// <summary>
    /// Represents a query for fetching promotion data.
    /// </summary>
    public class PromotionsQuery : SearchTextWithSkipTakeRequest, IRequest<List<PromotionDto>>
    {
        /// <summary>
        /// Gets or sets the unique identifier of the promotion, if available.
        /// </summary>
        public string? Id { get; set; }
    }
}
