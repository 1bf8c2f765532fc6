/*
 * Post command's address fields plus an Id, sent as the same MediatR request.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.CorrespondenceAddress;


public class CorrespondenceAddressPutCommand : CorrespondenceAddressPostCommand
{
    public string? Id { get; set; }
}
