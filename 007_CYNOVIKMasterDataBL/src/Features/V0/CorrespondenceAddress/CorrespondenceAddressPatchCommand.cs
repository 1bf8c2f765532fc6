/*
 * Post command's address fields plus an Id, sent as one MediatR request.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.CorrespondenceAddress;


public class CorrespondenceAddressPatchCommand : CorrespondenceAddressPostCommand
{
    public string? Id { get; set; }
}
