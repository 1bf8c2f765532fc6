/*
 * Three offer request types, for a single offer, a list and a count, each derived from its V1
 * MasterData query without adding members. Their distinct types route them to
 * CoreOffersQueryHandler, which adds the per-user filter.
 */
namespace CYNOVIK.Core.BL.Radix.Features.Offer
{
    /// <summary>
    /// Angebotbasisabfrage
    /// </summary>
    public class CoreOfferQuery : CYNOVIK.MasterData.BL.Features.V1.Offer.OfferQuery
    {
        /// <summary>
        /// Konstruktor 
        /// </summary>
        public CoreOfferQuery()
        {
        }
    }

    /// <summary>
    /// Angebotlistenabfrage
    /// </summary>
    public class CoreOfferListQuery : CYNOVIK.MasterData.BL.Features.V1.Offer.OfferListQuery
    {
        public CoreOfferListQuery()
        {
        }
    }

    /// <summary>
    /// Angebotzählenabfrage
    /// </summary>
    public class CoreOfferCountQuery : CYNOVIK.MasterData.BL.Features.V1.Offer.OfferCountQuery
    {
        public CoreOfferCountQuery()
        {
        }
    }
}
