/*
 * Shared producer fields plus Code and Id, sent through MediatR; its handler returns a string.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Producer;

public class ProducerPatchCommand : ProducerBaseCommand, IRequest<string>
{
    public string Code { get; set; }
    public string Id { get; set; }
}
