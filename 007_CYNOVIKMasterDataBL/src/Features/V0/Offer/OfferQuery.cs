/*
 * MediatR request answered with a list of OfferDto; both criteria may be null.
 */
using System.Collections.Generic;
using Refit;
using MediatR;


namespace CYNOVIK.MasterData.BL.Features.V0.Offer
{
    public class OfferQuery : IRequest<List<OfferDto>>
    {
        public string? Id { get; set; }
        public string? DokId { get; set; }
    }
}
