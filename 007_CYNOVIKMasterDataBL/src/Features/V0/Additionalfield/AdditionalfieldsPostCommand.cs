/*
 * MediatR request grouping several post-shaped fields under one FkId, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

public class AdditionalfieldsPostCommand: IRequest<bool>
{
    public string FkId { get; set; }

    public List<AdditionalfieldPostBase> Additionalfields { get; set; }
}
