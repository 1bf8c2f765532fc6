/*
 * MediatR request that gathers the header fields and movement lines of a delivery note and is
 * answered with a DeliveryNoteResponse. Every property is nullable, so a caller may leave any
 * field unset. References to other records arrive in three forms: plain id strings, IdCode or
 * IdCodeDescription value objects, or a DocumentstateDto for the state.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Documentstate;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

public class DeliveryNotePostCommand : IRequest<DeliveryNoteResponse>
{
    public IdCode? InvoiceTemplate { get; set; }
    public DateTime? DocumentDate { get; set; }
    public decimal? Number { get; set; }
    public string? DocumentNumber { get; set; }
    public string? CustomerId { get; set; }
    public string? InvoiceCustomerId { get; set; }
    public string? ShippingAddressId { get; set; }
    public string? ContactId { get; set; }
    public IdCodeDescription? Agent { get; set; }
    public IdCodeDescription? Agent2 { get; set; }
    /// <summary>
    /// This is DocumentstateDto from the V0 Documentstate namespace, not the V1 DocumentStateDto
    /// returned by DocumentStateQuery.
    /// </summary>
    public DocumentstateDto? DocumentState { get; set; }
    public IdCodeDescription? PaymentType { get; set; }
    public DateTime? PaymentFromDate { get; set; }
    public IdCodeDescription? Employee { get; set; }
    public string? Comment { get; set; }
    public string? Cig { get; set; }
    public string? Cup { get; set; }
    public string? ProjectId { get; set; }
    public string? Rup { get; set; }
    public string? Dec { get; set; }
    /// <summary>
    /// As a nullable bool this has three states, so unset stays distinct from false.
    /// </summary>
    public bool? IncludingVat { get; set; }
    public IdCode? ShipmentMethod { get; set; }
    public IdCode? ShipmentMedium { get; set; }
    public IdCode? Freighter { get; set; }
    public IdCode? TransportReason { get; set; }
    public string? PackagingType { get; set; }
    public int? NumberPackages { get; set; }
    public double? Weight { get; set; }
    public int? WeightUnit { get; set; }
    public double? Volume { get; set; }
    public int? VolumeUnit { get; set; }
    public IdCode? Deposit { get; set; }
    public IdCode? DocumentGroup { get; set; }
    public IdCode? PriceKey { get; set; }
    public IdCode? DeliveryCondition { get; set; }
    public IdCode? DeliveryCondition2 { get; set; }
    public InvoiceEUType? InvoiceEuType { get; set; }

    /// <summary>
    /// Line items of the note; null and an empty list are distinct values.
    /// </summary>
    public List<DeliveryNoteMovementPostCommand>? Movements { get; set; }
}
