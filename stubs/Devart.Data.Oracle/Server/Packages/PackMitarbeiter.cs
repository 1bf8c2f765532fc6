// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackMitarbeiter.
namespace Devart.Data.Oracle.Server.Packages;

internal static class PackMitarbeiter
{
    /// <summary>
    /// Starts a time of the employee (MITARBEITERZEITEN) on the day at p_Startzeit (seconds after
    /// midnight), with end p_Endezeit (0 = still running, duration then 0), time type, project,
    /// order, note, WBS element, work step and invoicing flag. The new id.
    /// </summary>
    public static string? Startmitarbeiterzeiten(ServerConnection session, string? p_Firmaid, string? p_Mitarbid, DateTime? p_Datum, decimal? p_Startzeit, decimal? p_Endezeit,
        string? p_Mitarbzeitvgid, string? p_Prjid, string? p_Aufid, string? p_Bemerkung, string? p_Pspdetid, string? p_Arbschid, decimal? p_Fakturieren)
    {
        var start = p_Startzeit ?? 0;
        var end = p_Endezeit ?? 0;
        return PackService1.Insert(session, "MITARBEITERZEITEN", "MitArbZeitID", p_Firmaid, new()
        {
            ["MitArbID"] = p_Mitarbid,
            ["MitArbZeitDatum"] = p_Datum?.Date,
            ["MitArbZeitStartZeit"] = start,
            ["MitArbZeitEndeZeit"] = end,
            ["MitArbZeitDauer"] = end > 0 ? Math.Floor((end - start) / 60) : 0,
            ["MitArbZeitVgID"] = Rows.Value(p_Mitarbzeitvgid),
            ["PrjID"] = Rows.Value(p_Prjid),
            ["AufID"] = Rows.Value(p_Aufid),
            ["MitArbZeitBemerkung"] = Rows.Value(p_Bemerkung),
            ["PSPDetID"] = Rows.Value(p_Pspdetid),
            ["ArbSchID"] = Rows.Value(p_Arbschid),
            ["MitarbZeitFakturieren"] = p_Fakturieren ?? 0,
        });
    }

    /// <summary>
    /// Records a time of the employee (MITARBEITERZEITEN) on the day with its duration p_Dauer
    /// (minutes), starting at p_Zeit (seconds after midnight; 0 = no time of day, then no end),
    /// time type, project, WBS element and note. The new id.
    /// </summary>
    public static string? Createmitarbzeiten(ServerConnection session, string? p_Firmaid, string? p_Mitarbid, DateTime? p_Datum, decimal? p_Zeit, decimal? p_Dauer,
        string? p_Mitarbzeitvgid, string? p_Prjid, string? p_Pspdetid, string? p_Bemerkung, decimal? p_Commit)
    {
        var start = p_Zeit ?? 0;
        return PackService1.Insert(session, "MITARBEITERZEITEN", "MitArbZeitID", p_Firmaid, new()
        {
            ["MitArbID"] = p_Mitarbid,
            ["MitArbZeitDatum"] = p_Datum?.Date,
            ["MitArbZeitStartZeit"] = start,
            ["MitArbZeitEndeZeit"] = start > 0 ? start + (p_Dauer ?? 0) * 60 : 0,
            ["MitArbZeitDauer"] = p_Dauer ?? 0,
            ["MitArbZeitVgID"] = Rows.Value(p_Mitarbzeitvgid),
            ["PrjID"] = Rows.Value(p_Prjid),
            ["PSPDetID"] = Rows.Value(p_Pspdetid),
            ["MitArbZeitBemerkung"] = Rows.Value(p_Bemerkung),
        });
    }

    /// <summary>
    /// Stops the running time at p_Endezeit (seconds after midnight): end and duration (minutes
    /// from its start) with the start, invoicing flag, time type, project, order, WBS element,
    /// work step, order line, production and quantity the caller gives, and a note if given.
    /// The time's id; NULL for an unknown time.
    /// </summary>
    public static string? Stopmitarbzeit(ServerConnection session, string? p_Firmaid, string? p_Mitarbzeitid, decimal? p_Endezeit, string? p_Bemerkung, decimal? p_Commit,
        decimal? p_Startzeit, decimal? p_Fakturieren, string? p_Mitarbzeitvgid, string? p_Prjid, string? p_Aufid, string? p_Pspdetid, string? p_Arbschid,
        string? p_Aufbewid, string? p_Prodid, decimal? p_Menge)
    {
        var time = session.Query("SELECT MitArbZeitStartZeit FROM MITARBEITERZEITEN WHERE MitArbZeitID = $1", p_Mitarbzeitid);
        if (time.Count == 0)
        {
            return null;
        }
        var start = p_Startzeit ?? Convert.ToDecimal(time[0][0] ?? 0L);
        var end = p_Endezeit ?? 0;
        session.Run("""
            UPDATE MITARBEITERZEITEN SET MitArbZeitStartZeit = $1, MitArbZeitEndeZeit = $2, MitArbZeitDauer = $3, MitarbZeitFakturieren = $4,
                MitArbZeitVgID = $5, PrjID = $6, AufID = $7, PSPDetID = $8, ArbSchID = $9, AufBewID = $10, ProdID = $11, MitArbZeitMenge = $12,
                MitArbZeitBemerkung = COALESCE($13, MitArbZeitBemerkung)
            WHERE MitArbZeitID = $14
            """, start, end, Math.Floor((end - start) / 60), p_Fakturieren ?? 0, Rows.Value(p_Mitarbzeitvgid), Rows.Value(p_Prjid),
            Rows.Value(p_Aufid), Rows.Value(p_Pspdetid), Rows.Value(p_Arbschid), Rows.Value(p_Aufbewid),
            Rows.Value(p_Prodid), p_Menge ?? 0, Rows.Value(p_Bemerkung), p_Mitarbzeitid);
        return p_Mitarbzeitid;
    }
}
