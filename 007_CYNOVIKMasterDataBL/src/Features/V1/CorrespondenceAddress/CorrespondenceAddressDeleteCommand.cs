/*
 * MediatR request that carries only an address Id and is answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.CorrespondenceAddress;

public class CorrespondenceAddressDeleteCommand : IRequest<bool>
{
    public string Id { get; set; }
}
