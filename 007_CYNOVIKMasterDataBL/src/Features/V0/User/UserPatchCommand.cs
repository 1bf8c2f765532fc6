/*
 * Extends the shared user command base with a string Id property.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.User
{
    public class UserPatchCommand : UserBaseCommand
    {
        public string Id { get; set; }
    }
}
