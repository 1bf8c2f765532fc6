// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackService2.
namespace Devart.Data.Oracle.Server.Packages;

internal static class PackService2
{
    /// <summary>
    /// Sets period p_Zeitraum (1-3) of the time entry to start-stop (minutes after midnight, stop
    /// 0 = open), or removes it when both are 0, as PackService1.Settime does for a given entry;
    /// an invoice type given goes onto the entry's invoicing lines. The entry's duration in
    /// minutes; an unknown entry is reported in p_Info.
    /// </summary>
    public static decimal? Updateaktzeit1(ServerConnection session, string? p_Firmaid, string? p_Aktzeitid, decimal? p_Startzeit, decimal? p_Stopzeit,
        decimal? p_Zeitraum, ref string? p_Info, decimal? p_Commit, string? p_Smfakartid)
    {
        var (duration, info) = PackService1.SetPeriod(session, p_Aktzeitid, p_Startzeit ?? 0, p_Stopzeit ?? 0, (int)(p_Zeitraum ?? 0));
        if (info == null && Rows.Value(p_Smfakartid) != null)
        {
            session.Run("UPDATE AKTZEITENFAKTURIERUNG SET SMFakArtID = $1 WHERE AktZeitID = $2", p_Smfakartid, p_Aktzeitid);
        }
        p_Info = info;
        return duration;
    }
}
