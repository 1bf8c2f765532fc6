/*
 * Defines a MediatR request whose properties describe one stock booking and the result type it is
 * answered with. The booking covers document data, article, unit, serial number and quantity, a
 * source and a target deposit and stock position, and options for availability checks. The result
 * carries the document, stock and stock accounting ids, plus an optional warning.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Stockaccounting;

public class StockaccountingPostCommand : IRequest<StockaccountingResultDto>
{
    /// <summary>
    /// SLO
    /// HWE
    /// </summary>
    public string? StockId { get; set; }
    public DateTime? DocumentDate { get; set; }
    public string? DocumentNumber { get; set; }
    public string? ArticleId { get; set; }
    public string? ArticleIdMatrix { get; set; }
    public string? UnitId { get; set; }
    public string? SerialNumberId { get; set; }
    /// <summary>
    /// Quantity is the only non-nullable property of the request, so a caller that omits it sends
    /// zero rather than null.
    /// </summary>
    public decimal Quantity { get; set; }
    public string? DepositId { get; set; }
    public string? StockPositionId { get; set; }
    public string? DepositIdTarget { get; set; }
    public string? StockPositionIdTarget { get; set; }
    /// <summary>
    /// StockId - Vorlagen
    /// </summary>
    public string? StockTemplateId { get; set; }
    public string? EmployeeId { get; set; }
    /// <summary>
    /// Availability-check settings are nullable, so a caller can leave them unset instead of
    /// sending false or a default control type.
    /// </summary>
    public CheckAvailabilityControlType? CheckAvailabilityControl { get; set; }
    public bool? IsBlockedStockPositionAreAllowed { get; set; }
    public bool? IsCheckingStockPositionAvailableAmonn { get; set; }
    public long? SupplierNumber { get; set; }
    public string? Annotation { get; set; }
    public string? ProjectId { get; set; }
    public string? FreighterId { get; set; }
    public bool? IsPrintLabelsDependingOnTheSetting { get; set; }
    public string? CostTypeId { get; set; }
    public string? CostLevelId { get; set; }
    public IdLong? Customer { get; set; }
}


/// <summary>
/// This is the reply to the post request. Warning can carry a message next to the returned ids.
/// </summary>
public class StockaccountingResultDto
{
    public string? DocumentId { get; set; }
    public string? StockId { get; set; }
    public string? StockaccountingId { get; set; }
    public string? Warning { get; set; }
}
