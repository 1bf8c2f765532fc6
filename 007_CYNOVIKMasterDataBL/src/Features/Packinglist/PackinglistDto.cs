/*
 * Data shapes for a packing list: a header with customer, delivery address, dates, deposit and
 * freighter, a list of movement lines and the linked orders as OrderDto. Each
 * PackinglistmovementDto points back to its list through PackinglistId and to an order line
 * through OrderId and OrdermovementId, and carries article, unit, quantities, deposit, stock
 * position, collo numbers and serial number quantities.
 */
using CYNOVIK.MasterData.BL.Features.Deposit;
using CYNOVIK.MasterData.BL.Features.Freighter;
using CYNOVIK.MasterData.BL.Features.Order;


namespace CYNOVIK.MasterData.BL.Features.Packinglist;

/// <summary>
/// Header of a packing list with ids and display texts for customer and delivery address, a colli
/// count, dates and a flag for an internal list.
/// </summary>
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
    public int CountOfColli { get; set; }
    public DateTime Documentdate { get; set; }
    public DateTime? Deliverydate { get; set; }
    public bool InternalPackinglist { get; set; }

    /// <summary>
    /// "= null!" stores null while silencing nullable warnings, so Deposit, Freighter and Orders
    /// stay null until whoever builds the DTO assigns them.
    /// </summary>
    public DepositDto Deposit { get; set; } = null!;
    public FreighterDto Freighter { get; set; } = null!;

    public List<PackinglistmovementDto> Packinglistmovements { get; set; }
    public List<OrderDto> Orders { get; set; } = null!;
}

/// <summary>
/// One line of a packing list, tied to its list by PackinglistId and to an order line by OrderId
/// and OrdermovementId.
/// </summary>
public class PackinglistmovementDto
{
    public string Id { get; set; }
    public string PackinglistId { get; set; }
    public string PackinglistmovementpartId { get; set; }
    public string OrderId { get; set; }
    public string OrdermovementId { get; set; }

    public int Position { get; set; }
    public string Sortkey { get; set; }

    public ArticleDto Article { get; set; } = null!;

    public string Description { get; set; }

    /// <summary>
    /// Quantities and conversion factors are double here while Ordermovement.Quantity is decimal,
    /// so values moving between the two need a conversion.
    /// </summary>
    public double QuantityDeposit { get; set; } = 0;
    public double QuantityStoringposition { get; set; } = 0;

    public string UnitIdMovement { get; set; }
    public string UnitId { get; set; }
    public string UnitCode { get; set; }
    public double Quantity { get; set; }
    public double QuantityPicked { get; set; }
    public double ConversionMasterUnit { get; set; }
    public double ConversionColloUnit { get; set; }

    //State
    public int State { get; set; }

    public Deposit.DepositDto Deposit { get; set; } = null!;

    public Stockposition.StockpositionDto Stockposition { get; set; } = null!;

    public List<CollonumberDto> Collonumbers { get; set; } = null!;
    public List<Serialnumber.SerialnumberquantityDto> OrderSerialnumberquantities { get; set; } = null!;
}
