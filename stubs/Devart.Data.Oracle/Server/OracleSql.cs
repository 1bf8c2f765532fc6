// Part of the stand-in for the Oracle server (see README, Stand-ins): the Oracle SQL the project
// sends, on SQLite.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Devart.Data.Oracle.Server;

/// <summary>
/// The Oracle forms in the project's SQL: functions SQLite lacks are registered on the connection
/// (NVL, DECODE, TO_DATE, TRUNC, SEQ_VO, CONTAINS_IGNORECASE, PACKAGE_FUNCTION); the forms a
/// function cannot give are rewritten (FROM DUAL, SYSDATE, ROWNUM, &lt;TABLE&gt;_SEQ_VO, OFFSET …
/// FETCH, PACKAGE.FUNCTION(…)). UPPER, TRIM, CEIL and ":name" parameters SQLite has as they are.
/// </summary>
internal static class OracleSql
{
    /// <summary>
    /// String literals and quoted names, which are never rewritten.
    /// </summary>
    private static readonly Regex Quoted = new("('(?:[^']|'')*'|\"[^\"]*\")");

    private static readonly (Regex Form, string Replacement)[] Forms =
    [
        // Oracle's one-row table.
        (new(@"\bfrom\s+dual\b", RegexOptions.IgnoreCase), "FROM (SELECT 'X' AS DUMMY) DUAL"),
        // The server's date and time, written as EF writes dates.
        (new(@"\bsysdate\b", RegexOptions.IgnoreCase), "datetime('now', 'localtime')"),
        // The row's number; Oracle divides it as a decimal number, SQLite would divide integers.
        (new(@"\brownum\b", RegexOptions.IgnoreCase), "(ROW_NUMBER() OVER () * 1.0)"),
        // The id function of a table, with or without "()".
        (new(@"\b(\w+)_SEQ_VO\b(\s*\(\s*\))?", RegexOptions.IgnoreCase), "SEQ_VO('$1')"),
        // Oracle's row limiting clause; SQLite's OFFSET needs a LIMIT before it (-1: none).
        (new(@"\boffset\s+(\S+)\s+rows?\s+fetch\s+(?:first|next)\s+(\S+)\s+rows?\s+only\b", RegexOptions.IgnoreCase), "LIMIT $2 OFFSET $1"),
        (new(@"\boffset\s+(\S+)\s+rows?\b", RegexOptions.IgnoreCase), "LIMIT -1 OFFSET $1"),
        (new(@"\bfetch\s+(?:first|next)\s+(\S+)\s+rows?\s+only\b", RegexOptions.IgnoreCase), "LIMIT $1"),
        // A function of a package (Server/Packages) called in a query, run by PackageRoutines.
        (new($@"\b({string.Join("|", typeof(OracleSql).Assembly.GetTypes().Where(q => !q.IsNested && q.Namespace == typeof(OracleSql).Namespace + ".Packages").Select(q => q.Name))})\.(\w+)\s*\(",
            RegexOptions.IgnoreCase), "PACKAGE_FUNCTION('$1.$2', "),
    ];

    /// <summary>
    /// The statement with its Oracle forms rewritten; a rewritten statement stays as it is.
    /// </summary>
    public static string Rewrite(string sql)
    {
        var parts = Quoted.Split(sql);
        for (var i = 0; i < parts.Length; i += 2)
        {
            foreach (var (form, replacement) in Forms)
            {
                parts[i] = form.Replace(parts[i], replacement);
            }
        }
        return string.Concat(parts);
    }

    public static void RegisterFunctions(ServerConnection connection)
    {
        connection.CreateFunction("NVL", (object? value, object? otherwise) => IsNull(value) ? otherwise : value);
        connection.CreateFunction("DECODE", (object?[] arguments) => Decode(arguments));
        connection.CreateFunction("TO_DATE", (string? text, string? format) => ToDate(text, format));
        connection.CreateFunction("TRUNC", (object? value) => Trunc(value));
        connection.CreateFunction("SEQ_VO", (string name) => NextId(connection, name), isDeterministic: false);
        // string.Contains(value, StringComparison.OrdinalIgnoreCase) in a LINQ query (Entity/OracleMethodCallTranslator).
        connection.CreateFunction("CONTAINS_IGNORECASE", (string? text, string? value) =>
            text == null || value == null ? (bool?)null : text.Contains(value, StringComparison.OrdinalIgnoreCase));
        connection.CreateFunction("PACKAGE_FUNCTION", (object?[] arguments) => PackageRoutines.RunFunction(connection, arguments), isDeterministic: false);
    }

    /// <summary>
    /// DECODE(expr, search1, result1, …, [default]): the result of the first search equal to
    /// expr (NULL equals NULL), else the default or NULL.
    /// </summary>
    private static object? Decode(object?[] arguments)
    {
        var i = 1;
        for (; i + 1 < arguments.Length; i += 2)
        {
            if (IsNull(arguments[0]) ? IsNull(arguments[i]) : !IsNull(arguments[i]) && Same(arguments[0], arguments[i]))
            {
                return arguments[i + 1];
            }
        }
        return i < arguments.Length ? arguments[i] : null;
    }

    private static bool Same(object? a, object? b) => a is long or double && b is long or double
        ? Convert.ToDouble(a) == Convert.ToDouble(b)
        : Equals(a, b);

    private static bool IsNull(object? value) => value is null or DBNull;

    /// <summary>
    /// TO_DATE(text, format) for the format elements the project uses (YYYY, MM, DD, HH24, MI,
    /// SS), as the text EF writes dates in.
    /// </summary>
    private static string? ToDate(string? text, string? format)
    {
        if (text == null)
        {
            return null;
        }
        var netFormat = (format ?? "YYYY-MM-DD HH24:MI:SS").ToUpperInvariant()
            .Replace("HH24", "HH").Replace("YYYY", "yyyy").Replace("DD", "dd").Replace("MI", "mm").Replace("SS", "ss");
        return DateTime.ParseExact(text, netFormat, CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>
    /// TRUNC(date) is the day at midnight, TRUNC(number) the number without its fraction.
    /// </summary>
    private static object? Trunc(object? value) => value switch
    {
        string text => DateTime.Parse(text, CultureInfo.InvariantCulture).Date.ToString("yyyy-MM-dd HH:mm:ss"),
        double number => Math.Truncate(number),
        _ => value,
    };

    /// <summary>
    /// The next id of a table's id function: 11 digits from the server's counter for that name.
    /// </summary>
    private static string NextId(ServerConnection connection, string name)
    {
        var rows = connection.Query("""
            INSERT INTO STANDIN_IDCOUNTER (NAME, LASTVALUE) VALUES ($1, 1)
            ON CONFLICT (NAME) DO UPDATE SET LASTVALUE = LASTVALUE + 1
            RETURNING LASTVALUE
            """, name.ToUpperInvariant());
        return Convert.ToInt64(rows[0][0]).ToString("D11");
    }
}
