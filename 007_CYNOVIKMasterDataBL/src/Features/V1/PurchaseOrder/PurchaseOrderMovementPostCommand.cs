using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;
using MediatR;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;

/// <summary>
/// Fields shared by the post and patch commands. Every value field is nullable or a reference type,
/// so a request can leave any of them unset. The five discounts are separate fields rather than a
/// list, so a line holds at most five. OrderMovementId points at another line by its Id. Order,
/// position and article are declared only on the post command.
/// </summary>
public class PurchaseOrderMovementBaseCommand
{
    /// <summary>
    /// Opis artikla(ukoliko se radi o "nestandardnom" redu narudžbenice)
    /// </summary>
    public string Description { get; set; }
    /// <summary>
    /// Planirani datum isporuke
    /// </summary>
    public DateTime? DeliveryDate { get; set; }
    /// <summary>
    /// Cijena
    /// </summary>
    public decimal? Price { get; set; }
    /// <summary>
    /// Količina po cijeni
    /// </summary>
    public int? PriceUnit { get; set; }
    /// <summary>
    /// Način kalkulacije cijene
    /// </summary>
    public PriceCalculationType? PriceCalculation { get; set; }
    /// <summary>
    /// Rabat 1
    /// </summary>
    public double? Discount1 { get; set; }
    /// <summary>
    /// Rabat 2
    /// </summary>
    public double? Discount2 { get; set; }
    /// <summary>
    /// Rabat 3
    /// </summary>
    public double? Discount3 { get; set; }
    /// <summary>
    /// Rabat 4
    /// </summary>
    public double? Discount4 { get; set; }
    /// <summary>
    /// Rabat 5
    /// </summary>
    public double? Discount5 { get; set; }
    /// <summary>
    /// Reference na PurchaseOrderMovement
    /// Unosi se Id PurchaseOrderMovement koji je referenca
    /// </summary>
    public string OrderMovementId { get; set; }
    /// <summary>
    /// Narucena količina
    /// </summary>
    public decimal? Quantity { get; set; }
    /// <summary>
    /// Referenca na mjerno jedinicu (Id, Code)
    /// </summary>
    public IdCode MeasurementUnit { get; set; }
    /// <summary>
    /// Napomena
    /// </summary>
    public string Note { get; set; }
    /// <summary>
    /// Dodatna polja
    /// </summary>
    public List<OptionfieldDto> OptionFields { get; set; }
}

/// <summary>
/// Creates a line on the order named by PurchaseOrderId. Position and Article exist only here, so
/// the patch command cannot change them after creation.
/// </summary>
public class PurchaseOrderMovementPostCommand
    : PurchaseOrderMovementBaseCommand, IRequest<PurchaseOrderMovementResponse>
{
    /// <summary>
    /// Id narudžbenice
    /// </summary>
    public string PurchaseOrderId { get; set; }
    /// <summary>
    /// Pozicija
    /// </summary>
    public int? Position { get; set; }
    /// <summary>
    /// Referenca na artikl (Id, Code)
    /// </summary>
    public IdCode Article { get; set; }
}
