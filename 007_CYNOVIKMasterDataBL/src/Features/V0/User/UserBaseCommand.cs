using JalraRo.Core.Base.Common;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.User
{
    /// <summary>
    /// Fields shared by the create and change commands of a user (Benutzer); the handler answers
    /// with the user's id. Null values leave the stored value unchanged on a change.
    /// </summary>
    public class UserBaseCommand : IRequest<string>
    {
        public string? Name { get; set; }
        public string? Email { get; set; }
        public UserLanguage? Language { get; set; }
        public string? Password { get; set; }
        /// <summary>
        /// Code of the user group.
        /// </summary>
        public string? Group { get; set; }
    }
}
