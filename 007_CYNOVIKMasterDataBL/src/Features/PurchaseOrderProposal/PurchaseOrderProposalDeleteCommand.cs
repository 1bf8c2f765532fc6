/*
 * Request to delete a purchase order proposal by its Id, answered with a boolean.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.PurchaseOrderProposal
{
    public class PurchaseOrderProposalDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
