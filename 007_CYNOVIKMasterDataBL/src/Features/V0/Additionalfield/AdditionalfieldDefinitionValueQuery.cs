using System.Collections.Generic;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

/// <summary>
/// Ids wins when it has entries; otherwise AdditionalfieldDefinitionId must be set or the handler
/// throws.
/// </summary>
public class AdditionalfieldDefinitionValueQuery : IRequest<List<AdditionalfieldDefinitionValueDto>>
{
    /// <summary>
    /// Filter by ids.
    /// </summary>
    public List<string>? Ids { get; set; }
    /// <summary>
    /// Filter by AdditionalfieldDefinitionId.
    /// </summary>
    public string? AdditionalfieldDefinitionId { get; set; }
}
