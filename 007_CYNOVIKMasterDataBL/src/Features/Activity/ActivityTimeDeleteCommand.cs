using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Activity
{
    /// <summary>
    /// Represents a command to delete an existing Activity inside the database.
    /// </summary>
    public class ActivityTimeDeleteCommand : IRequest<bool>
    {
        /// <summary>
        /// Gets or sets the Activity ID.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the registry period.
        /// </summary>
        public int Period { get; set; }
    }
}
