// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackProduktionen2.
namespace Devart.Data.Oracle.Server.Packages;

internal static class PackProduktionen2
{
    /// <summary>
    /// Copies the part list p_Stuid with its text and components as the article's next variant
    /// (not the main variant) and gives the copy's id; an unknown part list is refused through
    /// p_Errorstring. The text is copied in all its languages, so p_Sprid is not needed.
    /// </summary>
    public static string? Duplicatestu(ServerConnection session, string? p_Stuid, string? p_Sprid, ref string? p_Errorstring, ref string? p_Warningstring, decimal? p_Commit)
    {
        string S(string property) => Schema.Column("STUECKLISTEN", property);
        string D(string property) => Schema.Column("STUECKLISTENDETAIL", property);
        string T(string property) => Schema.Column("TEXTE", property);

        var source = session.Query($"""
            SELECT "{S("FirmaID")}", "{S("TxtID")}",
                   (SELECT MAX(o."{S("Variante")}") FROM STUECKLISTEN o WHERE o."{S("ArtID")}" = s."{S("ArtID")}")
            FROM STUECKLISTEN s WHERE "{S("ID")}" = $1
            """, p_Stuid).FirstOrDefault();
        if (source == null)
        {
            p_Errorstring = $"Part list {p_Stuid} not found";
            return null;
        }
        var firmaId = (string?)source[0];
        var now = session.Query("SELECT datetime('now','localtime')")[0][0];

        var textId = source[1] as string;
        if (!string.IsNullOrWhiteSpace(textId))
        {
            var newTextId = (string?)session.Query("SELECT $1 || SEQ_VO('TEXTE')", firmaId)[0][0];
            Copy(session, "TEXTE", T("ID"), textId, new() { [T("ID")] = newTextId, [T("CreateDate")] = now, [T("CreateUser")] = session.ClientInfo });
            textId = newTextId;
        }

        var id = (string?)session.Query("SELECT $1 || SEQ_VO('STUECKLISTEN')", firmaId)[0][0];
        var variant = Convert.ToInt64(source[2]) + 1;
        Copy(session, "STUECKLISTEN", S("ID"), p_Stuid, new()
        {
            [S("ID")] = id, [S("Variante")] = variant, [S("HauptVariante")] = false, [S("TxtID")] = textId,
            [S("CreateDate")] = now, [S("CreateUser")] = session.ClientInfo, [S("UpdateDate")] = null, [S("UpdateUser")] = null,
        });

        foreach (var detail in session.Query($"""SELECT "{D("ID")}" FROM STUECKLISTENDETAIL WHERE "{D("StuID")}" = $1""", p_Stuid))
        {
            Copy(session, "STUECKLISTENDETAIL", D("ID"), detail[0], new()
            {
                [D("ID")] = session.Query("SELECT $1 || SEQ_VO('STUECKLISTENDETAIL')", firmaId)[0][0], [D("StuID")] = id, [D("StuVariante")] = variant,
                [D("CreateDate")] = now, [D("CreateUser")] = session.ClientInfo, [D("UpdateDate")] = null, [D("UpdateUser")] = null,
            });
        }
        return id;
    }

    /// <summary>
    /// Copies the rows of the table whose key column holds the value, with the given columns set
    /// to the given values.
    /// </summary>
    private static void Copy(ServerConnection session, string table, string keyColumn, object? key, Dictionary<string, object?> changes)
    {
        var columns = session.Query("SELECT name FROM pragma_table_info($1)", table).Select(q => (string)q[0]!).ToList();
        var values = new List<object?> { key };
        var select = columns.Select(column =>
        {
            var change = changes.FirstOrDefault(q => q.Key.Equals(column, StringComparison.OrdinalIgnoreCase));
            if (change.Key == null)
            {
                return $"\"{column}\"";
            }
            values.Add(change.Value);
            return "$" + values.Count;
        }).ToList();
        session.Run($"""
            INSERT INTO {table} ({string.Join(", ", columns.Select(q => $"\"{q}\""))})
            SELECT {string.Join(", ", select)} FROM {table} WHERE "{keyColumn}" = $1
            """, values.ToArray());
    }
}
