/*
 * Request data for creating a purchase order proposal for one article, deposit and unit, answered
 * with the new proposal ID and a warning.
 */
using MediatR;
using System;

namespace CYNOVIK.MasterData.BL.Features.PurchaseOrderProposal
{
    public class PurchaseOrderProposalPostCommand : IRequest<PurchaseOrderProposalPostResponse>
    {
        public string ArticleId { get; set; }
        public string DepositId { get; set; }
        public string UnitId { get; set; }
        public double Quantity { get; set; }
        /// <summary>
        /// Nullable, so a request may leave the date out.
        /// </summary>
        public DateTime? DesiredDate { get; set; }
        public string Note { get; set; }

    }
}
