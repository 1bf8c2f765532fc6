using System;

namespace CYNOVIK.MasterData.BL.Features.V0.Price
{
    /// <summary>
    /// DTO representing a promotion.
    /// </summary>
    public class PromotionDto : PromotionListDto
    {
        /// <summary>
        /// Gets or sets the key associated with the price related to the promotion.
        /// </summary>
        public string? PriceKey { get; set; }

        /// <summary>
        /// Gets or sets the start date for the promotion validity.
        /// </summary>
        public DateTime? ValidFrom { get; set; }

        /// <summary>
        /// Gets or sets the end date for the promotion validity.
        /// </summary>
        public DateTime? ValidUntil { get; set; }

        /// <summary>
        /// Gets or sets the date when the promotion was blocked, if applicable.
        /// </summary>
        public DateTime? Blocked { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the promotion is inactive.
        /// </summary>
        public bool Inactive { get; set; }
    }
}
