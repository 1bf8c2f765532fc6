// Part of the stand-in for the Oracle server (see README, Stand-ins): what the package routines
// share to read and write rows.
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;

namespace Devart.Data.Oracle.Server;

internal static class Rows
{
    /// <summary>
    /// Oracle knows no empty string: it is NULL.
    /// </summary>
    public static string? Value(string? value) => string.IsNullOrEmpty(value) ? null : value;

    /// <summary>
    /// The text without HTML markup, as the server keeps it beside the text (…TextNoHTML): an HTML
    /// text (with an &lt;html&gt; tag) without its line breaks, scripts, styles and tags, a br, p or
    /// closing div giving a line break, its entities decoded, trimmed; other text as it is.
    /// </summary>
    public static string? NoHtml(string? text)
    {
        if (text == null || !text.Contains("<html", StringComparison.OrdinalIgnoreCase))
        {
            return Value(text);
        }
        text = Regex.Replace(text.Replace("\r", "").Replace("\n", ""), @"<(script|style)\b.*?</\1\s*>", "", RegexOptions.IgnoreCase);
        text = Regex.Replace(text, @"<(br|p|/div)\b[^>]*>", Environment.NewLine, RegexOptions.IgnoreCase);
        return Value(WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", "")).Trim());
    }

    public static decimal Number(object? value) => value == null ? 0 : Convert.ToDecimal(value, CultureInfo.InvariantCulture);

    /// <summary>
    /// A date as EF writes it.
    /// </summary>
    public static string Date(DateTime date) => date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

    /// <summary>
    /// A new id as the server gives it: the company id and the next id of the table's id function.
    /// </summary>
    public static string NewId(ServerConnection session, string? firmaId, string table) =>
        (string)session.Query($"SELECT $1 || SEQ_VO('{table}')", firmaId)[0][0]!;

    /// <summary>
    /// Inserts a row: the given properties' columns, creation date and time, and the column
    /// default 0 in every other NOT NULL column of the table (numbers and flags).
    /// </summary>
    public static void Insert(ServerConnection session, string table, Dictionary<string, object?> values)
    {
        var columns = values.Keys.Select(q => Schema.Column(table, q)).ToList();
        columns.Add(Schema.Column(table, "CreateDate"));
        var sqlValues = values.Keys.Select((_, i) => "$" + (i + 1)).Append("datetime('now','localtime')").ToList();
        foreach (var row in session.Query("SELECT name FROM pragma_table_info($1) WHERE \"notnull\" = 1 AND dflt_value IS NULL", table))
        {
            if (!columns.Contains((string)row[0]!, StringComparer.OrdinalIgnoreCase))
            {
                columns.Add((string)row[0]!);
                sqlValues.Add("0");
            }
        }
        session.Run($"INSERT INTO {table} ({string.Join(", ", columns.Select(q => $"\"{q}\""))}) VALUES ({string.Join(", ", sqlValues)})",
            values.Values.ToArray());
    }

    /// <summary>
    /// Unit, VAT code and price unit of the article; null when there is none.
    /// </summary>
    public static object?[]? Article(ServerConnection session, string? artId)
    {
        string A(string property) => Schema.Column("ARTIKEL", property);
        return artId == null ? null : session.Query($"""
            SELECT "{A("MassID")}", "{A("MwStID")}", "{A("PreisEinheit")}" FROM ARTIKEL WHERE "{A("ID")}" = $1
            """, artId).FirstOrDefault();
    }

    /// <summary>
    /// The article's first text in the language, else its first text; null when it has none.
    /// </summary>
    public static string? ArticleText(ServerConnection session, string artId, string? sprId)
    {
        string T(string property) => Schema.Column("ARTIKELTEXTE", property);
        return session.Query($"""
            SELECT "{T("Text")}" FROM ARTIKELTEXTE WHERE "{T("ArtID")}" = $1
            ORDER BY CASE WHEN TRIM("{T("SprID")}") = TRIM($2) THEN 0 ELSE 1 END, "{T("Nummer")}" LIMIT 1
            """, artId, sprId).FirstOrDefault()?[0] as string;
    }
}
