// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackService1.
using System.Globalization;
using static Devart.Data.Oracle.Server.Rows;

namespace Devart.Data.Oracle.Server.Packages;

internal static class PackService1
{
    /// <summary>
    /// A new ticket of the register in the calendar year: its document (DOKUMENTE: date, year,
    /// customer, shipping address, contact, the customer's currency, else the company's main one,
    /// at rate 1/1) and the ticket (TICKETS) under the next number of the register and year, with
    /// the time of day, description and state. The new ticket id; an unknown register is refused.
    /// </summary>
    public static string? Createticket(ServerConnection session, string? p_Firmaid, string? p_Tckregid, string? p_Tckkjahr, DateTime? p_Datum, decimal? p_Tckdokzeit,
        string? p_Kunid, string? p_Kzusadrid, string? p_Kontaktid, string? p_Tckbeschreibung, string? p_Smzustandid,
        ref string? p_Errorstring, ref string? p_Warningstring, decimal? p_Commit)
    {
        if (session.Query($"SELECT 1 FROM REGISTER WHERE \"{Schema.Column("REGISTER", "ID")}\" = $1", p_Tckregid).Count == 0)
        {
            p_Errorstring = "Register not found";
            return null;
        }

        var currency = session.Query("""
            SELECT COALESCE((SELECT WaehrID FROM KUNDEN WHERE KunID = $1), (SELECT WaehrID FROM WAEHRUNGEN WHERE FirmaID = $2 AND WaehrHauptWaehrung = 1))
            """, p_Kunid, p_Firmaid)[0][0];
        var dokId = Insert(session, "DOKUMENTE", "DokID", p_Firmaid, new()
        {
            ["DokDatum"] = p_Datum,
            ["DokKjahr"] = p_Tckkjahr,
            ["KunID"] = Value(p_Kunid),
            ["KzusAdrID"] = Value(p_Kzusadrid),
            ["KontaktID"] = Value(p_Kontaktid),
            ["WaehrID"] = currency,
            ["DokKursDivi"] = 1,
            ["DokKursMulti"] = 1,
        });
        var number = session.Query("SELECT COALESCE(MAX(TckNummer), 0) + 1 FROM TICKETS WHERE FirmaID = $1 AND TckRegID = $2 AND TckKJahr = $3",
            p_Firmaid, p_Tckregid, p_Tckkjahr)[0][0];
        return Insert(session, "TICKETS", "TckID", p_Firmaid, new()
        {
            ["TckRegID"] = p_Tckregid,
            ["TckKJahr"] = p_Tckkjahr,
            ["TckNummer"] = number,
            ["DokID"] = dokId,
            ["TckDokZeit"] = p_Tckdokzeit ?? 0,
            ["TckBeschreibung"] = Value(p_Tckbeschreibung),
            ["SMZustandID"] = Value(p_Smzustandid),
        });
    }

    /// <summary>
    /// A new activity (AKTIVITAETEN) of the ticket in the register and calendar year, under the
    /// register's next number of the year, with date, state, invoice type, activity type and
    /// employee. The new activity id; an unknown ticket or register is refused.
    /// </summary>
    public static string? Createaktivitaet(ServerConnection session, string? p_Firmaid, string? p_Tckid, string? p_Aktregid, string? p_Aktkjahr, DateTime? p_Datum,
        string? p_Smzustandid, string? p_Smfakartid, string? p_Aktartid, string? p_Mitarbid,
        ref string? p_Errorstring, ref string? p_Warningstring, decimal? p_Commit)
    {
        if (!string.IsNullOrEmpty(p_Tckid) && session.Query("SELECT 1 FROM TICKETS WHERE TckID = $1", p_Tckid).Count == 0)
        {
            p_Errorstring = "Ticket not found";
            return null;
        }
        if (session.Query($"SELECT 1 FROM REGISTER WHERE \"{Schema.Column("REGISTER", "ID")}\" = $1", p_Aktregid).Count == 0)
        {
            p_Errorstring = "Register not found";
            return null;
        }

        var number = session.Query("SELECT COALESCE(MAX(AktNummer), 0) + 1 FROM AKTIVITAETEN WHERE FirmaID = $1 AND AktRegID = $2 AND AktKJahr = $3",
            p_Firmaid, p_Aktregid, p_Aktkjahr)[0][0];
        return Insert(session, "AKTIVITAETEN", "AktID", p_Firmaid, new()
        {
            ["AktRegID"] = p_Aktregid,
            ["AktKJahr"] = p_Aktkjahr,
            ["AktNummer"] = number,
            ["TckID"] = Value(p_Tckid),
            ["AktDatum"] = p_Datum,
            ["SMZustandID"] = Value(p_Smzustandid),
            ["SMFakArtID"] = Value(p_Smfakartid),
            ["AktArtID"] = Value(p_Aktartid),
            ["MitArbID"] = Value(p_Mitarbid),
        });
    }

    /// <summary>
    /// Books a period of the employee's time on the activity (start and stop in minutes after
    /// midnight, stop 0 = still open). Without a time id or period (0) the period is added to the
    /// employee's time entry of the activity on that day that has fewer than three periods, else
    /// to a new entry (AKTZEITEN with its invoicing line AKTZEITENFAKTURIERUNG of the invoice type,
    /// else the activity's); p_Zeitid gives the entry. With a time id and period (1-3) that period
    /// is set, or removed when start and stop are both 0 (an entry left without periods is
    /// deleted). The entry's duration in minutes; an unknown activity or entry is reported in
    /// p_Info.
    /// </summary>
    public static decimal? Settime(ServerConnection session, string? p_Firmaid, string? p_Mitarbid, string? p_Aktid, string? p_Smfakartid, DateTime? p_Datum,
        decimal? p_Startzeit, decimal? p_Stopzeit, decimal? p_Setmitdauer0, string? p_Mitarbzeitvgid, string? p_Prjid, string? p_Aufid, string? p_Bemerkung,
        decimal? p_Zeitraum, ref string? p_Zeitid, ref string? p_Info, decimal? p_Commit)
    {
        var period = (int)(p_Zeitraum ?? 0);
        if (string.IsNullOrEmpty(p_Zeitid) || period == 0)
        {
            var activity = session.Query("SELECT SMFakArtID FROM AKTIVITAETEN WHERE AktID = $1", p_Aktid);
            if (activity.Count == 0)
            {
                p_Info = "Activity not found";
                return null;
            }
            var entry = session.Query("""
                SELECT AktZeitID, AktZeitZeitRaum FROM AKTZEITEN
                WHERE AktID = $1 AND MitarbID = $2 AND date(AktZeitDatum) = date($3)
                ORDER BY AktZeitID
                """, p_Aktid, p_Mitarbid, p_Datum).FirstOrDefault(q => Periods(q[1] as string).Count < 3);
            if (entry != null)
            {
                p_Zeitid = (string)entry[0]!;
                period = Periods(entry[1] as string).Count + 1;
            }
            else
            {
                p_Zeitid = Insert(session, "AKTZEITEN", "AktZeitID", p_Firmaid, new()
                {
                    ["AktID"] = p_Aktid,
                    ["MitarbID"] = p_Mitarbid,
                    ["AktZeitDatum"] = p_Datum?.Date,
                });
                var invoiceTypeId = Value(p_Smfakartid) ?? activity[0][0] as string;
                Insert(session, "AKTZEITENFAKTURIERUNG", "AktZeitFaktID", p_Firmaid, new()
                {
                    ["AktID"] = p_Aktid,
                    ["AktZeitID"] = p_Zeitid,
                    ["SMFakArtID"] = invoiceTypeId,
                    ["AktZeitFaktPosition"] = 1,
                    ["AktZeitFaktFakturieren"] = session.Query("SELECT SMFakArtFakturieren FROM SMFAKTURIERARTEN WHERE SMFakArtID = $1", invoiceTypeId).FirstOrDefault()?[0] ?? 0,
                });
                period = 1;
            }
        }

        var (duration, info) = SetPeriod(session, p_Zeitid, p_Startzeit ?? 0, p_Stopzeit ?? 0, period);
        p_Info = info;
        return duration;
    }

    /// <summary>
    /// Sets period 1-3 of a time entry (AKTZEITEN.AktZeitZeitRaum: up to three "H:mm-H:mm"
    /// separated by ";", minutes after midnight, an empty end for an open period) to start-stop
    /// (a period past the last is added), or removes it when both are 0; then the entry's
    /// duration (closed periods, minutes) on the entry and its invoicing lines. An entry left
    /// without periods is deleted with its invoicing lines. The duration, or the text why not.
    /// </summary>
    internal static (decimal? Duration, string? Info) SetPeriod(ServerConnection session, string? aktZeitId, decimal start, decimal stop, int period)
    {
        var rows = session.Query("SELECT AktZeitZeitRaum FROM AKTZEITEN WHERE AktZeitID = $1", aktZeitId);
        if (rows.Count == 0)
        {
            return (null, "Time entry not found");
        }
        var periods = Periods(rows[0][0] as string);
        if (start == 0 && stop == 0)
        {
            if (period >= 1 && period <= periods.Count)
            {
                periods.RemoveAt(period - 1);
            }
        }
        else
        {
            var text = Time(start) + "-" + (stop > 0 ? Time(stop) : "");
            if (period >= 1 && period <= periods.Count)
            {
                periods[period - 1] = text;
            }
            else
            {
                periods.Add(text);
            }
        }

        if (periods.Count == 0)
        {
            session.Run("DELETE FROM AKTZEITENFAKTURIERUNG WHERE AktZeitID = $1", aktZeitId);
            session.Run("DELETE FROM AKTZEITEN WHERE AktZeitID = $1", aktZeitId);
            return (0, null);
        }
        var duration = periods.Select(q => q.Split('-')).Where(q => q[1].Length > 0).Sum(q => Minutes(q[1]) - Minutes(q[0]));
        session.Run("UPDATE AKTZEITEN SET AktZeitZeitRaum = $1, AktZeitDauer = $2 WHERE AktZeitID = $3", string.Join(";", periods), duration, aktZeitId);
        session.Run("UPDATE AKTZEITENFAKTURIERUNG SET AktZeitFaktDauer = $1, AktZeitFaktDauerEffektiv = $1 WHERE AktZeitID = $2", duration, aktZeitId);
        return (duration, null);
    }

    private static List<string> Periods(string? zeitraum) =>
        (zeitraum ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();

    private static string Time(decimal minutes) => $"{(int)minutes / 60}:{(int)minutes % 60:00}";

    private static int Minutes(string time)
    {
        var parts = time.Split(':');
        return int.Parse(parts[0], CultureInfo.InvariantCulture) * 60 + int.Parse(parts[1], CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Inserts a row of the company under a new id as the server gives it (company id +
    /// SEQ_VO of the table), with the creating user and date where the table keeps them; the
    /// other NOT NULL columns get their table's default, else 0, as the server's tables declare
    /// them. The new id.
    /// </summary>
    internal static string Insert(ServerConnection session, string table, string idColumn, string? firmaId, Dictionary<string, object?> values)
    {
        var id = (string)session.Query("SELECT $1 || SEQ_VO($2)", firmaId, table)[0][0]!;
        values[idColumn] = id;
        values["FirmaID"] = firmaId;
        var columns = session.Query("SELECT name, \"notnull\", dflt_value FROM pragma_table_info($1)", table);
        foreach (var column in columns)
        {
            var name = (string)column[0]!;
            if (name.Equals("CreateUser", StringComparison.OrdinalIgnoreCase))
            {
                values[name] = session.ClientInfo;
            }
            else if (name.Equals("CreateDate", StringComparison.OrdinalIgnoreCase))
            {
                values[name] = DateTime.Now;
            }
            else if ((long)column[1]! == 1 && column[2] == null && !values.Keys.Contains(name, StringComparer.OrdinalIgnoreCase))
            {
                values[name] = 0;
            }
        }
        var names = values.Keys.ToList();
        session.Run($"INSERT INTO \"{table}\" ({string.Join(", ", names.Select(q => $"\"{q}\""))}) VALUES ({string.Join(", ", names.Select((_, i) => "$" + (i + 1)))})",
            names.Select(q => values[q] is DateTime date ? date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : values[q]).ToArray());
        return id;
    }
}
