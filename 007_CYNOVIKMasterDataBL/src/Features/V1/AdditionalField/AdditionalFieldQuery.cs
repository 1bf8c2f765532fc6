/*
 * Requests additional field DTOs filtered by field type, definition ID and a list of owning record
 * keys (FkIds).
 */
using MediatR;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V1.AdditionalField;

public class AdditionalFieldQuery : IRequest<List<AdditionalFieldDto>>
{
    public AdditionalfieldType Type { get; set; }
    public string DefinitionId { get; set; }
    public List<string> FkIds { get; set; }
}
