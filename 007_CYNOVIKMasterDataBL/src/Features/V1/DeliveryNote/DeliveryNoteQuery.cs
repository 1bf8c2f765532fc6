/*
 * Holds shared filter fields for delivery-note lookups. Three MediatR request types inherit these
 * same filters and differ only in the response they declare: full DTOs, id/code/description
 * entries, or a count.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

public class DeliveryNoteBaseQuery
{
    public string? Id { get; set; }
    public string? DokId { get; set; }
    public DateTime? From { get; set; }
    public DateTime? Until { get; set; }
    public DeliveryNoteType? DocumentType { get; set; }
    public string? AdditionalWhere { get; set; }
}

public class DeliveryNoteQuery : DeliveryNoteBaseQuery, IRequest<List<DeliveryNoteDto>>
{
}

public class DeliveryNoteListQuery : DeliveryNoteBaseQuery, IRequest<List<IdCodeDescription>>
{
}

public class DeliveryNoteCountQuery : DeliveryNoteBaseQuery, IRequest<long>
{
}
