/*
 * MediatR request that pairs one foreign key with a list of post entries and is answered with a
 * boolean.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.Additionalfield;

public class AdditionalfieldsPostCommand : IRequest<bool>
{
    public string FkId { get; set; }
    public List<AdditionalfieldPostBase> Additionalfields { get; set; }
}
