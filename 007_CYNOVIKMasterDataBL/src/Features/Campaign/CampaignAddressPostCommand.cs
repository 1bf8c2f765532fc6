/*
 * A MediatR request that carries one campaign id plus lists of customer, contact, supplier and
 * correspondence address ids, and is answered with a string.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Campaign;

public class CampaignAddressPostCommand : IRequest<string>
{
    public string CampaignId { get; set; } = null!;

    public List<string> CustomerId { get; set; } = null!;

    public List<string> ContactId { get; set; } = null!;

    public List<string> SupplierId { get; set; } = null!;

    public List<string> CorrespondenceAddressId { get; set; } = null!;
}
