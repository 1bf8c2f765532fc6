namespace CYNOVIK.MasterData.BL.Features.V0.Offer
{
    /// <summary>
    /// OfferResponse
    /// </summary>
    public class OfferResponse
    {
        /// <summary>
        /// kimofferheadid 
        /// </summary>
        public string OfferId { get; set; }

        /// <summary>
        /// documentId
        /// </summary>
        public string DocumentId { get; set; }

        /// <summary>
        /// Angebotsnummer
        /// </summary>
        public string Offernumber { get; set; }

        /// <summary>
        /// Free text returned alongside the ids. Nothing in this type ties it to a failed request,
        /// so read it together with OfferId and Offernumber.
        /// </summary>
        public string Warning { get; set; }

    }
}
