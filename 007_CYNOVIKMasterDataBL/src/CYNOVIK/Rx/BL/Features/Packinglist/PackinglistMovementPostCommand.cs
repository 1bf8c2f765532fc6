using MediatR;

namespace CYNOVIK.Rx.BL.Features.Packinglist
{
    /// <summary>
    /// Request to add a packing-list movement; returns a string.
    /// </summary>
    public class PackinglistMovementPostCommand : IRequest<string>
    {
        /// <summary>
        /// Packinglist ID
        /// </summary>
        public string? PackinglistId { get; set; }

        /// <summary>
        /// Article ID
        /// </summary>
        public string? ArticleId { get; set; }

        /// <summary>
        /// Stockposition ID
        /// </summary>
        public string? StockpositionId { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string? Description { get; set; }

        /// <summary>
        /// Quantity
        /// </summary>
        public decimal Quantity { get; set; }
    }
}
