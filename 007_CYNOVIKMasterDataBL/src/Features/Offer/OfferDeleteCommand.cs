/*
 * Defines a MediatR request that carries the identifier of an offer to delete and is answered with
 * a bool.
 */
using CYNOVIK.MasterData.BL.Contracts;
using CYNOVIK.MasterData.DAL;
using CYNOVIK.MasterData.DAL.Entities;
using IM.Web.API.Lib.Exceptions;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Offer
{
    public class OfferDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
