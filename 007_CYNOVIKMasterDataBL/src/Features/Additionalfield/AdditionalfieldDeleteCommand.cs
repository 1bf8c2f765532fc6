/*
 * MediatR request that carries one string identifier and is answered with a boolean.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Additionalfield;

public class AdditionalfieldDeleteCommand : IRequest<bool>
{
    public string Id { get; set; }
}
