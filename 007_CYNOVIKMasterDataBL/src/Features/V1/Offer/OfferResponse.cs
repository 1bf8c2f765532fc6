/*
 * Result type of the offer post and patch MediatR commands, holding identifiers, the offer number
 * and warning text.
 */
namespace CYNOVIK.MasterData.BL.Features.V1.Offer
{
    public class OfferResponse
    {
        public string OfferId { get; set; }
        public string DocumentId { get; set; }
        public string OfferNumber { get; set; }
        public string Warning { get; set; }
    }
}
