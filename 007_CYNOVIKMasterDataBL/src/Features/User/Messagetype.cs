/*
 * Message kinds numbered 1 to 4, so the default value zero names none.
 */
namespace CYNOVIK.MasterData.BL.Features.User
{
    public enum Messagetype
    {
        Info = 1,
        Warning,
        Error,
        InternalError
    }
}
