// Part of the stand-in for the Oracle server (see README, Stand-ins): Oracle's package
// SYS.DBMS_APPLICATION_INFO.
namespace Devart.Data.Oracle.Server.Packages;

internal static class DBMS_APPLICATION_INFO
{
    /// <summary>
    /// Keeps the client info of the session; the project sends the user id.
    /// </summary>
    public static void SET_CLIENT_INFO(ServerConnection session, string? client_info)
    {
        session.ClientInfo = client_info;
    }
}
