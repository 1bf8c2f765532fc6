// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackAcslib.
namespace Devart.Data.Oracle.Server.Packages;

internal static class PackAcslib
{
    /// <summary>
    /// The value of a company's setting (EINSTELLUNGEN by company, section and label; section and
    /// label compared trimmed and without regard to case), else the default; NULL for none.
    /// </summary>
    public static string? Geteinstellungendata(ServerConnection session, string? p_Firmaid, string? p_Einstsection, string? p_Einstlabel, string? p_Default)
    {
        string E(string property) => Schema.Column("EINSTELLUNGEN", property);

        var rows = session.Query($"""
            SELECT e."{E("EinstWert")}" FROM EINSTELLUNGEN e
            WHERE TRIM(e."{E("FirmaID")}") = TRIM($1)
              AND UPPER(TRIM(e."{E("EinstSection")}")) = UPPER(TRIM($2))
              AND UPPER(TRIM(e."{E("EinstLabel")}")) = UPPER(TRIM($3))
            """, p_Firmaid, p_Einstsection, p_Einstlabel);
        var value = rows.Count > 0 ? rows[0][0] as string : null;

        // Oracle knows no empty string: it is NULL.
        return string.IsNullOrEmpty(value) ? (string.IsNullOrEmpty(p_Default) ? null : p_Default) : value;
    }

    /// <summary>
    /// The same as Geteinstellungendata; no caller gives a range.
    /// </summary>
    public static string? Geteinstellungenstring(ServerConnection session, string? p_Firmaid, string? p_Einstsection, string? p_Einstlabel, string? p_Range, string? p_Default) =>
        Geteinstellungendata(session, p_Firmaid, p_Einstsection, p_Einstlabel, p_Default);
}
