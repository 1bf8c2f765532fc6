namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;
using MediatR;

/// <summary>
/// DGDelivNoteMovementGet.
/// </summary>
public class DeliveryNoteMovementQuery : IRequest<List<DeliveryNoteMovementDto>>
{
    /// <summary>
    /// Gets or sets the id of a delivery note movement.
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Gets or sets the ids of the delivery notes.
    /// </summary>
    public List<string> DeliveryNoteIds { get; set; }
}

/// <summary>
/// DgDelivNoteMovementCreateUpdate.
/// </summary>
public class DeliveryNoteMovementDto
{
    /// <summary>
    /// Gets or sets the Id.
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Gets or sets the id of the delivery note.
    /// </summary>
    public string DeliveryNoteId { get; set; }

    /// <summary>
    /// Gets or sets the Position.
    /// </summary>
    public int Position { get; set; }

    /// <summary>
    /// Gets or sets the ID code of the article.
    /// </summary>
    public IdCode Article { get; set; }

    /// <summary>
    /// Gets or sets the ID code of the measurement unit.
    /// </summary>
    public IdCode MeasurementUnit { get; set; }

    /// <summary>
    /// Gets or sets the Description.
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Gets or sets the Quantity.
    /// </summary>
    public double Quantity { get; set; }

    /// <summary>
    /// Gets or sets the Price.
    /// </summary>
    public decimal Price { get; set; }

    /// <summary>
    /// Gets or sets the value PriceUnit.
    /// </summary>
    public int PriceUnit { get; set; }

    /// <summary>
    /// Gets or sets the Discount1.
    /// <para/>
    /// Popust materijala postotak 1.
    /// </summary>
    public double Discount1 { get; set; }

    /// <summary>
    /// Gets or sets the Discount2.
    /// <para/>
    /// Popust materijala postotak 2.
    /// </summary>
    public double Discount2 { get; set; }

    /// <summary>
    /// Gets or sets the value Discount3.
    /// <para/>
    /// Popust materijala postotak 3.
    /// </summary>
    public double Discount3 { get; set; }

    /// <summary>
    /// Gets or sets the value Discount4.
    /// <para/>
    /// Popust materijala postotak 4.
    /// </summary>
    public double Discount4 { get; set; }

    /// <summary>
    /// Gets or sets the value Discount5.
    /// <para/>
    /// Popust materijala postotak 5.
    /// </summary>
    public double Discount5 { get; set; }

    /// <summary>
    /// Gets or sets the value Amount.
    /// </summary>
    public decimal Amount { get; set; }

    /// <summary>
    /// Gets or sets the value AmountIncludingVat.
    /// </summary>
    public decimal AmountIncludingVat { get; set; }

    /// <summary>
    /// Gets or sets the Vat integration Code.
    /// </summary>
    public IdCode Vat { get; set; }

    /// <summary>
    /// Gets or sets the value Comment.
    /// </summary>
    public string Comment { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether Print.
    /// </summary>
    public bool Print { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether Print price.
    /// </summary>
    public bool PrintPrice { get; set; }

    /// <summary>
    /// Gets or sets the Weight.
    /// </summary>
    public double Weight { get; set; }

    /// <summary>
    /// Gets or sets the value WeightUnit.
    /// </summary>
    public int WeightUnit { get; set; }

    /// <summary>
    /// Gets or sets unit of discount.
    /// </summary>
    public MaterialDiscountType MaterialDiscountType { get; set; }

    /// <summary>
    /// Gets or sets the Id account.
    /// </summary>
    public string AccountId { get; set; }

    /// <summary>
    /// Gets or sets the Id Cost level.
    /// </summary>
    public string CostLevelId { get; set; }

    /// <summary>
    /// Gets or sets the Id Cost type.
    /// </summary>
    public string CostTypeId { get; set; }

    /// <summary>
    /// Gets or sets the Id of target cost unit.
    /// </summary>
    public string CostUnitId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the row is a sum row.
    /// </summary>
    public bool SumRow { get; set; }

    /// <summary>
    /// Gets or sets limiting of accrualDateFrom.
    /// </summary>
    public System.DateTime? LimitAccrualDateFrom { get; set; }

    /// <summary>
    /// Gets or sets limiting of accrualDateUntil.
    /// </summary>
    public System.DateTime? LimitAccrualDateUntil { get; set; }

    /// <summary>
    /// Gets or sets the serial number of parent material (Serijski broj pripadajućeg artikla).
    /// </summary>
    public IdCode ParentSerialNumber { get; set; }

    /// <summary>
    /// Gets or sets optionfield.
    /// </summary>
    public List<OptionfieldDto> OptionFields { get; set; }
}
