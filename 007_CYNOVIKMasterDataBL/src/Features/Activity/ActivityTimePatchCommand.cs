using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Activity
{
    /// <summary>
    /// Represents a command to edit some values for an existing activity.
    /// </summary>
    public class ActivityTimePatchCommand : IRequest<bool>
    {
        /// <summary>
        /// Gets or sets the Activity ID.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the registry period.
        /// </summary>
        public int Period { get; set; }

        /// <summary>
        /// Gets or sets the starting minute period.
        /// </summary>
        public int? From { get; set; }

        /// <summary>
        /// Gets or sets the ending period.
        /// </summary>
        public int? Until { get; set; }
    }
}
