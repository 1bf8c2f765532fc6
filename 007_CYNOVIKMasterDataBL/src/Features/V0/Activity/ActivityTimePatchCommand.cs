using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity
{
    /// <summary>
    /// Вид деятельности
    /// </summary>
    public class ActivityTimePatchCommand : IRequest<bool>
    {
        /// <summary>
        /// УИ Вида деятельности. External
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// За период (день)
        /// </summary>
        public int Period { get; set; }

        /// <summary>
        /// Время "От"
        /// </summary>
        public int? From { get; set; }

        /// <summary>
        /// Время "До"
        /// </summary>
        public int? Until { get; set; }
    }
}
