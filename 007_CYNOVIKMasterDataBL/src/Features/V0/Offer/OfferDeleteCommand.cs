using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Offer
{
    /// <summary>
    /// DeleteCommand für ein Angebot
    /// </summary>

    public class OfferDeleteCommand : IRequest<bool>
    {
        /// <summary>
        /// kimofferheadid
        /// </summary>
        public string Id { get; set; }
    }

}
