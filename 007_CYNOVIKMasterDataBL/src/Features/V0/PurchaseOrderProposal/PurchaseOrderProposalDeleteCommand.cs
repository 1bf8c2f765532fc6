/*
 * MediatR request to delete the proposal with the given Id, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.PurchaseOrderProposal;

public class PurchaseOrderProposalDeleteCommand : IRequest<bool>
{
    public string Id { get; set; }
}
