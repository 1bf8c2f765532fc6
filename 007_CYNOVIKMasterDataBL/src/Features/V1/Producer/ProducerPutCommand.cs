/*
 * MediatR request with the shared producer fields and an Id; its handler returns a string.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Producer;

public class ProducerPutCommand : ProducerBaseCommand, IRequest<string>
{
    public string Id { get; set; }
}
