/*
 * Request shapes for creating and changing purchase orders through MediatR, with the response both
 * return. Post and patch commands share supplier, customer, project, deposit and date fields
 * through a common base class. Post adds a register, document date and movement lines, while patch
 * points at an existing order by Id and DocumentId.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;

public class PurchaseOrderResponse
{
  public string PurchaseOrderId { get; set; }
  public string DocumentId { get; set; }
  public string PurchaseOrderNumber { get; set; }

  public string Warning { get; set; }
}

#region Commands

/// <summary>
/// Only the derived commands implement IRequest, so this base cannot be sent on its own.
/// </summary>
public class OrderBaseCommand
{
  public string SupplierId { get; set; }
  public string SupplierShippingAddressId { get; set; }
  public string CustomerId { get; set; }
  public string CustomerShippingAddressId { get; set; }
  public string ProjectId { get; set; }
  public string ProjectShippingAddressId { get; set; }

  public IdCode Deposit { get; set; }

  public IdCode DepositContra { get; set; }

  public DateTime? DeliveryDate { get; set; }
  public DateTime? ConfirmedOnDate { get; set; }
  public string ConfirmedNumber { get; set; }

}

public class PurchaseOrderPostCommand : OrderBaseCommand, IRequest<PurchaseOrderResponse>
{
  public IdCode Register { get; set; }
  public DateTime? DocumentDate { get; set; }

  public List<PurchaseOrderMovementPostCommand> Movements { get; set; }
}

public class PurchaseOrderPatchCommand : OrderBaseCommand, IRequest<PurchaseOrderResponse>
{
  public string Id { get; set; }
  public string DocumentId { get; set; }
}

#endregion
