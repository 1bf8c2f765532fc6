/*
 * Message severities numbered one to four, so zero is not a defined member.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.User;

public enum Messagetype
{
    Info =1,
    Warning =2,
    Error =3,
    InternalError =4
}
