/*
 * Extends the shared user command base with a string Code property.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.User
{
    public class UserPostCommand : UserBaseCommand
    {
        public string Code { get; set; }
    }
}
