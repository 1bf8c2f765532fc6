/*
 * Subclasses PurchaseOrderListQuery so that CorePurchaseOrdersQueryHandler receives it and adds
 * the user filter.
 */
using CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;
using MediatR;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.Core.BL.Radix.Features.PurchaseOrder
{
    public class CorePurchaseOrderListQuery : PurchaseOrderListQuery
    {
        public CorePurchaseOrderListQuery() { }
    }
}
