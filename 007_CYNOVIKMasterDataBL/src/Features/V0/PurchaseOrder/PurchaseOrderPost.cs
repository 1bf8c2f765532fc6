/*
 * Defines the MediatR request and response shapes for purchase orders: a delete request answered
 * with a bool, and a post request that carries header references plus a list of article movements
 * and is answered with an order id and a warning text.
 */
using CYNOVIK.MasterData.BL.Infrastructure;
using MediatR;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.PurchaseOrder
{
    public class PurchaseOrderDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }


    /// <summary>
    /// The post request's answer: the purchase order id, plus a free-text warning beside it.
    /// </summary>
    public class PurchaseOrderPostResponse
    {
        public string PurchaseOrderId { get; set; }
        public string Warning { get; set; }
    }
    public class PurchaseOrderPostCommand : IRequest<PurchaseOrderPostResponse>
    {
        public string RegisterId { get; set; }

        public DateTime? DocumentDate { get; set; }

        public string SupplierId { get; set; }

        public string CustomerId{ get; set; }

        public string CustomerShippingAddressId { get; set; }

        public string ProjectId { get; set; }

        public string ProjectShippingAddressId { get; set; }

        public string DepositId { get; set; }

        public string DepositIdContra { get; set; }

        public List<PurchaseOrderMovement> Movements { get; set; }

    }
    /// <summary>
    /// One line of a posted order: an article with optional position, quantity and note.
    /// </summary>
    public class PurchaseOrderMovement

    {
        public int? Position { get; set; }
        public string Articleid { get; set; }
        public decimal? Quantity { get; set; }

        public string Note { get; set; }
    }
}
