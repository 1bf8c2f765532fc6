/*
 * MediatR request that carries an identifier, a definition identifier and a value, answered with a
 * string.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Additionalfield;

public class AdditionalfieldPutBase : IRequest<string>
{
    public string Id { get; set; }
    public string DefinitionId { get; set; }
    public string Value { get; set; }
}
