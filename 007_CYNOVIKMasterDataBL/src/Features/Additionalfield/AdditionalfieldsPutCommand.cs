/*
 * MediatR request that pairs one foreign key with a list of put entries and is answered with a
 * string.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.Additionalfield;

public class AdditionalfieldsPutCommand : IRequest<string>
{
    public string FkId { get; set; }
    public List<AdditionalfieldPutBase> Additionalfields { get; set; }
}
