// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackUty.
namespace Devart.Data.Oracle.Server.Packages;

internal static class PackUty
{
    private const string FilterStart = "CWHERE§~2C";
    private const string FilterEnd = "§~1";

    /// <summary>
    /// The user's filter for a user property (BENUTZERDEFPROPERTIES by its code): the value of
    /// the user's own row in BENUTZERPROPERTIES for the company, else of the row of the user's
    /// group; NULL when there is none. A filter is kept as "CWHERE§~2C&lt;where&gt;§~1…" and
    /// gives &lt;where&gt;; a value "C&lt;id&gt;" of one 14-character id gives
    /// "&lt;p_Idfield&gt; = '&lt;id&gt;'" when an id field is named, else the id.
    /// </summary>
    public static string? Getbenpropwhere(ServerConnection session, string? p_Firmaid, string? p_Benid, string? p_Bendefkode, string? p_Idfield)
    {
        string P(string property) => Schema.Column("BENUTZERPROPERTIES", property);
        string D(string property) => Schema.Column("BENUTZERDEFPROPERTIES", property);
        string B(string property) => Schema.Column("BENUTZER", property);

        var rows = session.Query($"""
            SELECT p."{P("Wert")}" FROM BENUTZERPROPERTIES p
            JOIN BENUTZERDEFPROPERTIES d ON d."{D("ID")}" = p."{P("BenDefID")}"
            WHERE p."{P("FirmaID")}" = $1 AND UPPER(TRIM(d."{D("Kode")}")) = UPPER(TRIM($2))
              AND (p."{P("BenID")}" = $3 OR p."{P("BenGrpID")}" = (SELECT b."{B("BenGrpID")}" FROM BENUTZER b WHERE b."{B("ID")}" = $3))
            ORDER BY CASE WHEN p."{P("BenID")}" = $3 THEN 0 ELSE 1 END
            LIMIT 1
            """, p_Firmaid, p_Bendefkode, p_Benid);
        var value = rows.Count > 0 ? rows[0][0] as string : null;

        string? result;
        if (value == null)
        {
            result = null;
        }
        else if (value.Contains(FilterStart))
        {
            result = value[(value.IndexOf(FilterStart, StringComparison.Ordinal) + FilterStart.Length)..];
            result = result.Contains(FilterEnd) ? result[..result.IndexOf(FilterEnd, StringComparison.Ordinal)] : result;
        }
        else if (value.StartsWith('C'))
        {
            result = !string.IsNullOrWhiteSpace(p_Idfield) && value.Length == 15 ? $"{p_Idfield} = '{value[1..]}'" : value[1..];
        }
        else
        {
            result = value;
        }
        // Oracle knows no empty string: it is NULL.
        return string.IsNullOrEmpty(result) ? null : result;
    }

    public static string? Getbenpropwhere(ServerConnection session, string? p_Firmaid, string? p_Benid, string? p_Bendefkode) =>
        Getbenpropwhere(session, p_Firmaid, p_Benid, p_Bendefkode, null);
}
