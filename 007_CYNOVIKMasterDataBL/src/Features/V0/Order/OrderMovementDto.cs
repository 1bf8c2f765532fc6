/*
 * Holds one movement line of an order as properties only, with no logic: identifiers, position,
 * article data, quantity, price, five discounts, amounts, VAT flags, three dates, a nested
 * document state and measurement unit, and option fields.
 */
using CYNOVIK.MasterData.BL.Features.V0.Documentstate;
using CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;

namespace CYNOVIK.MasterData.BL.Features.V0.Order;

public class OrderMovementDto
{
    public string? Id { get; set; }

    public string? OrderId { get; set; }

    public int Position { get; set; }

    public string? ArticleId { get; set; }

    public string? ArticleCode { get; set; }

    public MeasurementUnitDto? MeasurementUnit { get; set; }

    public string? Description { get; set; }

    /// <summary>
    /// Quantity is a double, but Price and both amounts are decimal, so any arithmetic that mixes
    /// them needs an explicit conversion.
    /// </summary>
    public double Quantity { get; set; }

    public decimal Price { get; set; }

    /// <summary>
    /// The five discounts are separate fields, and nothing here limits their range.
    /// </summary>
    public double Discount1 { get; set; }

    public double Discount2 { get; set; }

    public double Discount3 { get; set; }

    public double Discount4 { get; set; }

    public double Discount5 { get; set; }

    public decimal Amount { get; set; }

    public decimal AmountIncludingVat { get; set; }

    public bool IncludingVat { get; set; }

    public string? VatCode { get; set; }

    public DateTime? DeliveryDate { get; set; }

    public DateTime? DesiredDate { get; set; }

    public DateTime? ConfirmationDate { get; set; }

    public DocumentstateDto? Documentstate { get; set; }

    public string? Comment { get; set; }

    public bool Print { get; set; }

    public bool PrintPrice { get; set; }

    /// <summary>
    /// Null and an empty list are different states, so callers must handle both.
    /// </summary>
    public List<OptionfieldDto>? Optionfields { get; set; }

}
