/*
 * MediatR request shapes for adding or changing one additional field by value and definition id,
 * each answered with a string.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

public class AdditionalfieldPostBase: IRequest<string>
{
    public string Value { get; set; }

    public string DefinitionId { get; set; }
}

public class AdditionalfieldPutBase: IRequest<string>
{
    public string Id { get; set; }

    public string DefinitionId { get; set; }

    public string Value { get; set; }
}
