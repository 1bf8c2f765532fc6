/*
 * MediatR request carrying one string Id; its handler answers with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Offer
{
    public class OfferDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
