/*
 * Holds the producer fields shared by the post, patch and put requests, and the post request,
 * which adds a Code and whose handler returns a string.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Producer;

public class ProducerBaseCommand
{
    /// <summary>
    /// A null default lets a caller leave Inactive unset, which is distinct from false.
    /// </summary>
    public bool? Inactive { get; set; } = null;
    public string Description { get; set; }
    public List<Description> DetailDescriptions { get; set; }
}

public class ProducerPostCommand : ProducerBaseCommand, IRequest<string>
{
    public string Code { get; set; }
}
