using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity
{
    /// <summary>
    /// Вид деятельности
    /// </summary>
    public class ActivityTimeDeleteCommand : IRequest<bool>
    {
        /// <summary>
        /// УИ записи. External
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// За период (день)
        /// </summary>
        public int Period { get; set; }
    }
}
