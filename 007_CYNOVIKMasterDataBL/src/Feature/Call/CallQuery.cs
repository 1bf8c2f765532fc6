using MediatR;

namespace CYNOVIK.MasterData.BL.Feature.Call
{
    /// <summary>
    /// Reads the calls of the current user's company; Id, From and Until are optional filters that
    /// combine with AND, From and Until inclusive.
    /// </summary>
    public class CallQuery : IRequest<List<CallDto>>
    {
        public string? Id { get; set; }
        public DateTime? From { get; set; }
        public DateTime? Until { get; set; }
    }
}
