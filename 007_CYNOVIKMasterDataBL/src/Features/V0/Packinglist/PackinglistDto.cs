/*
 * Holds one packing list as plain settable properties: string identifiers, display text for
 * customer and delivery address, flags, enum-typed type and printing mode, nested deposit,
 * freighter and order objects, and optional dates.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Freighter;
using CYNOVIK.MasterData.BL.Features.V0.Order;
using CYNOVIK.MasterData.BL.Common.Enums;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist;

public class PackinglistDto
{
    public string Id { get; set; }
    public string DocumentId { get; set; }
    public string CustomerId { get; set; }
    public string DeliveryaddressId { get; set; }
    public string InvoicetemplateId { get; set; }
    public string Number { get; set; }

    public string Customer { get; set; }
    public string Deliveryaddress { get; set; }
    public string Additionalinfos { get; set; }
    public string Documentnote { get; set; }    
    /// <summary>
    /// The initializer sets zero, which is the same as the default for int, so CountOfColli reads 0
    /// until it is assigned.
    /// </summary>
    public int CountOfColli { get; set; } = 0;    
    public bool InternalPackinglist { get; set; }
    public bool ProductionPackinglist { get; set; } 
    public PackingListType Type { get; set; }
    /// <summary>
    /// Printing is nullable, unlike Type, so it can hold no PrintingType value at all.
    /// </summary>
    public PrintingType? Printing { get; set; }
    public DepositDto Deposit { get; set; }
    public DepositDto DepositContra { get; set; }
    public FreighterDto Freighter { get; set; }
    public DateTime? Documentdate { get; set; }    
    public DateTime? Deliverydate { get; set; }
    public IdCodeDescription Project { get; set; }    
    public IdCodeDescription Production { get; set; }
    /// <summary>
    /// Orders has no initializer, so it stays null until it is assigned.
    /// </summary>
    public List<OrderDto> Orders { get; set; }
}
