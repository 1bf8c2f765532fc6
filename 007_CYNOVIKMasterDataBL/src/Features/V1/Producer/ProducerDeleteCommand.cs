/*
 * MediatR request carrying a producer Id; its handler answers with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Producer;

public class ProducerDeleteCommand : IRequest<bool>
{
    public string Id { get; set; }
}
