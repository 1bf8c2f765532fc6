/*
 * MediatR request that holds a value and its definition identifier, answered with a string.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Additionalfield;

public class AdditionalfieldPostBase : IRequest<string>
{
    public string Value { get; set; }
    public string DefinitionId { get; set; }
}
