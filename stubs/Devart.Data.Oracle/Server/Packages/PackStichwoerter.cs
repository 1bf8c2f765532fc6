// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackStichwoerter.
namespace Devart.Data.Oracle.Server.Packages;

internal static class PackStichwoerter
{
    /// <summary>
    /// Origin (STICHWORTLISTE.Herkunft) of the keywords of articles.
    /// </summary>
    private const int Artikel = 1;

    /// <summary>
    /// The keyword filter for a search text: the ids the active keywords of the company link to
    /// (STICHWORTVERBINDUNG.FkID) whose search text begins with one of the words of p_Wort (upper
    /// case, German umlauts and ß spelled out, as keywords are kept), as a list of quoted ids for
    /// "&lt;id column&gt; in (…)"; NULL when none matches.
    /// </summary>
    public static string? Getstichwortwherestring(ServerConnection session, string? p_Firmaid, string? p_Wort, string? p_Hints) =>
        Where(session, p_Firmaid, p_Wort, null);

    /// <summary>
    /// As Getstichwortwherestring, for the keywords of articles: a list of article ids.
    /// </summary>
    public static string? Getstichwortwherestringartikel(ServerConnection session, string? p_Firmaid, string? p_Wort) =>
        Where(session, p_Firmaid, p_Wort, Artikel);

    private static string? Where(ServerConnection session, string? firmaId, string? text, int? herkunft)
    {
        string L(string property) => Schema.Column("STICHWORTLISTE", property);
        string V(string property) => Schema.Column("STICHWORTVERBINDUNG", property);

        var ids = new List<string>();
        foreach (var word in (text ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            var term = word.ToUpperInvariant().Replace("Ä", "AE").Replace("Ö", "OE").Replace("Ü", "UE").Replace("ß", "SS");
            ids.AddRange(session.Query($"""
                SELECT DISTINCT v."{V("FkID")}" FROM STICHWORTVERBINDUNG v
                JOIN STICHWORTLISTE l ON l."{L("ID")}" = v."{V("StichwortID")}"
                WHERE v."{V("FirmaID")}" = $1 AND l."{L("Inaktiv")}" = 0 AND ($2 IS NULL OR l."{L("Herkunft")}" = $2)
                  AND substr(l."{L("Suchtext")}", 1, length($3)) = $3
                """, firmaId, herkunft, term).Select(q => (string)q[0]!));
        }
        var list = string.Join(",", ids.Distinct().Select(q => "'" + q.Replace("'", "''") + "'"));
        return list.Length == 0 ? null : list;
    }
}
