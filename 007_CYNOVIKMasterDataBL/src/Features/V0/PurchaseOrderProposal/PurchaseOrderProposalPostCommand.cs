/*
 * MediatR request carrying the fields of a purchase order proposal; its handler answers with a
 * proposal id and a warning string.
 */
using System;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.PurchaseOrderProposal;

public class PurchaseOrderProposalPostResponse
{
    public string PurchaseOrderProposalId { get; set; }
    public string Warning { get; set; }
}

public class PurchaseOrderProposalPostCommand : IRequest<PurchaseOrderProposalPostResponse>
{
    public string ArticleId   { get; set; }
    public string DepositId   { get; set; }
    public string UnitId      { get; set; }
    public double Quantity    { get; set; }
    /// <summary>
    /// Nullable, so a request may leave the desired date unset.
    /// </summary>
    public DateTime? DesiredDate { get; set; }
    public string Note        { get; set; }
}
