/*
 * MediatR request naming one additional field by Id, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

public class AdditionalfieldDeleteCommand: IRequest<bool>
{
    public string Id { get; set; }
}
