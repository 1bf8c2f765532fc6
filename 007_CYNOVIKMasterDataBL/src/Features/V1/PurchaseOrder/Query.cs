/*
 * Defines three MediatR requests that share one filter set from PurchaseOrderBaseQuery. They
 * differ only in the response their IRequest type fixes: order DTOs, IdCodeDescription entries or
 * a long count.
 */
using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;

public class PurchaseOrderBaseQuery
{
    public string Id {get;set;}
    public string DokId {get;set;}
    public DateTime? From {get; set; }
    public DateTime? Until {get; set; }    
    public string AdditionalWhere { get; set; }
}

public class PurchaseOrderQuery : PurchaseOrderBaseQuery, IRequest<List<PurchaseOrderDto>>
{
}

public class PurchaseOrderListQuery : PurchaseOrderBaseQuery, IRequest<List<IdCodeDescription>>
{
}

public class PurchaseOrderCountQuery : PurchaseOrderBaseQuery, IRequest<long>
{
}
