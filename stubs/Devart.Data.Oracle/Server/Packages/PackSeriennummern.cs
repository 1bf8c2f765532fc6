// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackSeriennummern.
using System.Globalization;
using System.Text.RegularExpressions;

namespace Devart.Data.Oracle.Server.Packages;

internal static class PackSeriennummern
{
    private static readonly Regex Counter = new(@"(\d+)\s*$");

    private static string A(string property) => Schema.Column("ARTIKEL", property);

    private static string N(string property) => Schema.Column("SERIENNUMMERN", property);

    /// <summary>
    /// The next serial number of an article that numbers automatically: its prefix (SNVorspann)
    /// followed by one more than the highest number that ends the serial numbers of the article
    /// (SNAutomatisch 1, per article) or of the company (2, the global counter). An unknown article,
    /// or one that does not number automatically, is refused through p_Errorstring.
    /// </summary>
    public static string? Getnewseriennummer(ServerConnection session, string? p_Firmaid, string? p_Artid, string? p_Benid, ref string? p_Errorstring)
    {
        p_Errorstring = null;
        var article = session.Query($"""SELECT "{A("SNVorspann")}", "{A("SNAutomatisch")}" FROM ARTIKEL WHERE "{A("ID")}" = $1""", p_Artid).FirstOrDefault();
        if (article == null)
        {
            p_Errorstring = $"Article {p_Artid} not found";
            return null;
        }
        var mode = Convert.ToInt64(article[1] ?? 0L);
        if (mode is not (1 or 2))
        {
            p_Errorstring = $"Serial numbers of article {p_Artid} are not numbered automatically";
            return null;
        }

        var numbers = session.Query($"""
            SELECT "{N("Seriennummer")}" FROM SERIENNUMMERN
            WHERE "{N("FirmaID")}" = $1 AND ($3 = 2 OR "{N("ArtID")}" = $2)
            """, p_Firmaid, p_Artid, mode);
        var highest = numbers.Select(q => Counter.Match(q[0] as string ?? ""))
            .Where(q => q.Success)
            .Select(q => decimal.Parse(q.Groups[1].Value, CultureInfo.InvariantCulture))
            .DefaultIfEmpty(0)
            .Max();
        return ((article[0] as string)?.Trim() ?? "") + (highest + 1).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The id of the article's serial number p_Snseriennummer in the company; a new row in
    /// SERIENNUMMERN (received on p_Dokdatum) when the article has no such number yet.
    /// </summary>
    public static string? Createseriennummer(ServerConnection session, string? p_Firmaid, string? p_Snseriennummer, string? p_Artid, DateTime? p_Dokdatum)
    {
        var existing = session.Query($"""
            SELECT "{N("ID")}" FROM SERIENNUMMERN WHERE "{N("FirmaID")}" = $1 AND "{N("ArtID")}" = $2 AND TRIM("{N("Seriennummer")}") = TRIM($3)
            """, p_Firmaid, p_Artid, p_Snseriennummer).FirstOrDefault();
        if (existing != null)
        {
            return (string?)existing[0];
        }

        var id = (string?)session.Query("SELECT $1 || SEQ_VO('SERIENNUMMERN')", p_Firmaid)[0][0];
        var values = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase)
        {
            [N("ID")] = id, [N("FirmaID")] = p_Firmaid, [N("Seriennummer")] = p_Snseriennummer, [N("ArtID")] = p_Artid,
            [N("Eingangsdatum")] = p_Dokdatum?.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
            [N("CreateDate")] = session.Query("SELECT datetime('now','localtime')")[0][0], [N("CreateUser")] = session.ClientInfo,
        };
        // Every other NOT NULL column gets 0, as the server's column defaults give.
        foreach (var row in session.Query("SELECT name FROM pragma_table_info('SERIENNUMMERN') WHERE \"notnull\" = 1 AND dflt_value IS NULL"))
        {
            values.TryAdd((string)row[0]!, 0);
        }
        session.Run($"INSERT INTO SERIENNUMMERN ({string.Join(", ", values.Keys.Select(q => $"\"{q}\""))}) VALUES ({string.Join(", ", values.Keys.Select((_, i) => "$" + (i + 1)))})",
            values.Values.ToArray());
        return id;
    }
}
