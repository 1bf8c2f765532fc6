// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackRegisternummern.
namespace Devart.Data.Oracle.Server.Packages;

/// <summary>
/// The numbers of a register (REGISTER) per company and year. No model maps the server's table of
/// register numbers, so the server keeps them in its own table STANDIN_REGISTERNUMMERN: the last
/// number taken and the handle of the session that holds the number.
/// </summary>
internal static class PackRegisternummern
{
    /// <summary>
    /// The next number of the register in the year (the last one taken + 1; the register's start
    /// number when none is taken yet) with a new lock handle; refused when the company has no
    /// such register.
    /// </summary>
    public static decimal? Getnaechstenummer(ServerConnection session, string? p_Firmaid, string? p_Regid, string? p_Jahr, out string? p_Lockhandle, ref string? p_Errorstring)
    {
        string R(string property) => Schema.Column("REGISTER", property);

        p_Lockhandle = null;
        var register = session.Query($"""
            SELECT "{R("NummerStart")}" FROM REGISTER WHERE "{R("ID")}" = $1 AND TRIM("{R("FirmaID")}") = TRIM($2)
            """, p_Regid, p_Firmaid);
        if (register.Count == 0)
        {
            p_Errorstring = $"Register {p_Regid} does not exist.";
            return null;
        }

        var start = register[0][0] is { } value ? Convert.ToInt64(value) : 0;
        session.Run("INSERT OR IGNORE INTO STANDIN_REGISTERNUMMERN (FIRMAID, REGID, JAHR, NUMMER) VALUES (TRIM($1), $2, TRIM($3), $4)",
            p_Firmaid, p_Regid, p_Jahr, Math.Max(start - 1, 0));

        p_Lockhandle = Guid.NewGuid().ToString("N");
        session.Run("UPDATE STANDIN_REGISTERNUMMERN SET LOCKHANDLE = $4 WHERE FIRMAID = TRIM($1) AND REGID = $2 AND JAHR = TRIM($3)",
            p_Firmaid, p_Regid, p_Jahr, p_Lockhandle);
        return Convert.ToDecimal(session.Query("SELECT NUMMER + 1 FROM STANDIN_REGISTERNUMMERN WHERE FIRMAID = TRIM($1) AND REGID = $2 AND JAHR = TRIM($3)",
            p_Firmaid, p_Regid, p_Jahr)[0][0]);
    }

    /// <summary>
    /// Takes the number for the register in the year: the given one, or the next free one when
    /// the given one is taken meanwhile; gives back the number taken.
    /// </summary>
    public static void Setregnumnummer(ServerConnection session, string? p_Firmaid, string? p_Regid, string? p_Jahr, string? p_Dokid, string? p_Lockhandle, ref decimal? p_Naechstenummer, decimal? p_Regnummerart)
    {
        var last = session.Query("SELECT NUMMER FROM STANDIN_REGISTERNUMMERN WHERE FIRMAID = TRIM($1) AND REGID = $2 AND JAHR = TRIM($3)",
            p_Firmaid, p_Regid, p_Jahr);
        if (last.Count == 0)
        {
            return;
        }
        var taken = Convert.ToDecimal(last[0][0]);
        if (p_Naechstenummer == null || p_Naechstenummer <= taken)
        {
            p_Naechstenummer = taken + 1;
        }
        session.Run("UPDATE STANDIN_REGISTERNUMMERN SET NUMMER = $4 WHERE FIRMAID = TRIM($1) AND REGID = $2 AND JAHR = TRIM($3)",
            p_Firmaid, p_Regid, p_Jahr, (long)p_Naechstenummer.Value);
    }

    /// <summary>
    /// Releases the number held under the handle; gives the register's last number taken.
    /// </summary>
    public static decimal? Unlocknummer(ServerConnection session, string? p_Lockhandle)
    {
        var rows = session.Query("SELECT NUMMER FROM STANDIN_REGISTERNUMMERN WHERE LOCKHANDLE = $1", p_Lockhandle);
        session.Run("UPDATE STANDIN_REGISTERNUMMERN SET LOCKHANDLE = NULL WHERE LOCKHANDLE = $1", p_Lockhandle);
        return rows.Count > 0 ? Convert.ToDecimal(rows[0][0]) : null;
    }
}
