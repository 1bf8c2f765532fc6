using MediatR;

namespace CYNOVIK.Rx.BL.Features.Packinglist
{
    /// <summary>
    /// Request to update a packing-list movement; returns a bool.
    /// </summary>
    public class PackinglistMovementPatchCommand : IRequest<bool>
    {
        /// <summary>
        /// Packinglist movement ID
        /// </summary>
        public string? PackinglistmovementId { get; set; }

        /// <summary>
        /// Article ID
        /// </summary>
        public string? ArticleId { get; set; }

        /// <summary>
        /// Stockposition ID
        /// </summary>
        public string? StockpositionId { get; set; }

        /// <summary>
        /// State
        /// </summary>
        public int? State { get; set; }
    }
}
