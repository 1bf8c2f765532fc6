/*
 * Adds an Id to the post-command fields and is answered with a string.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.CorrespondenceAddress;

public class CorrespondenceAddressPutCommand : CorrespondenceAddressPostCommand
{
    public string Id { get; set; }
}
