/*
 * MediatR request that returns a list of OrderListDto rows. Every criterion is nullable, and the
 * dates come in From/Until pairs, so a handler can tell an unset bound from a given one.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Order
{
    public class OrderListQuery : IRequest<List<OrderListDto>>
    {
        public string? CustomerId { get; set; }
        public DateTime? DocumentDateFrom { get; set; }
        public DateTime? DocumentDateUntil { get; set; }
        public DateTime? DeliveryDateFrom { get; set; }
        public DateTime? DeliveryDateUntil { get; set; }
        public OrderStateForRequest? State { get; set; }
    }
}
