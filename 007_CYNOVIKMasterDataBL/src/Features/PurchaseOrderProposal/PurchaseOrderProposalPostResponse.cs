/*
 * Result of a proposal post: the created proposal's ID plus warning text.
 */
namespace CYNOVIK.MasterData.BL.Features.PurchaseOrderProposal
{
    public class PurchaseOrderProposalPostResponse
    {
        public string PurchaseOrderProposalId { get; set; }
        public string Warning { get; set; }
    }
}
