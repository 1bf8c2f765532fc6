/*
 * Carries every field of the post command plus an Id, and is answered with a string.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.CorrespondenceAddress;

public class CorrespondenceAddressPatchCommand : CorrespondenceAddressPostCommand
{
    public string Id { get; set; }
}
