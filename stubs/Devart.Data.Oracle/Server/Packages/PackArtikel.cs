// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackArtikel.
using System.Globalization;

namespace Devart.Data.Oracle.Server.Packages;

internal static class PackArtikel
{
    /// <summary>
    /// Stock sum of an article from its rows in ARTIKELLAGERSUMMEN of the company, narrowed to the
    /// version, depot, booking year, storage place text and storage place that are given (empty:
    /// all) and to the period (year, month, week; 0 is the row of the whole booking year). The
    /// stock is incoming minus outgoing quantity; p_Summenart 1 (availability) subtracts the
    /// reserved quantity from it.
    /// </summary>
    public static decimal? Getartlagsummen1(ServerConnection session, string? p_Artid, string? p_Artmatrixid, string? p_Depotid, string? p_Firmaid,
        string? p_Artlagerbjahr, string? p_Artlagerstellplatz, string? p_Stplid, decimal? p_Artlagerjahr, decimal? p_Artlagermonat, decimal? p_Artlagerkw,
        decimal? p_Summenart)
    {
        string C(string property) => Schema.Column("ARTIKELLAGERSUMMEN", property);

        var sums = session.Query($"""
            SELECT IFNULL(SUM("{C("EingangMenge")}" - "{C("AusgangMenge")}"), 0), IFNULL(SUM("{C("ReservierteMenge")}"), 0)
            FROM ARTIKELLAGERSUMMEN
            WHERE "{C("FirmaID")}" = $1 AND "{C("ArtID")}" = $2
              AND (IFNULL(TRIM($3), '') = '' OR "{C("ArtMatrixID")}" = $3)
              AND (IFNULL(TRIM($4), '') = '' OR "{C("DepotID")}" = $4)
              AND (IFNULL(TRIM($5), '') = '' OR "{C("BJahr")}" = $5)
              AND (IFNULL(TRIM($6), '') = '' OR "{C("Stellplatz")}" = $6)
              AND (IFNULL(TRIM($7), '') = '' OR "{C("StplID")}" = $7)
              AND "{C("Jahr")}" = $8 AND "{C("Monat")}" = $9 AND "{C("KW")}" = $10
            """, p_Firmaid, p_Artid, p_Artmatrixid, p_Depotid, p_Artlagerbjahr, p_Artlagerstellplatz, p_Stplid,
            (long)(p_Artlagerjahr ?? 0), (long)(p_Artlagermonat ?? 0), (long)(p_Artlagerkw ?? 0))[0];

        var stock = Convert.ToDecimal(sums[0], CultureInfo.InvariantCulture);
        return p_Summenart == 1 ? stock - Convert.ToDecimal(sums[1], CultureInfo.InvariantCulture) : stock;
    }

    /// <summary>
    /// Getartlagsummen1 over every storage place.
    /// </summary>
    public static decimal? Getartlagsummen(ServerConnection session, string? p_Artid, string? p_Artmatrixid, string? p_Depotid, string? p_Firmaid,
        string? p_Artlagerbjahr, string? p_Artlagerstellplatz, decimal? p_Artlagerjahr, decimal? p_Artlagermonat, decimal? p_Artlagerkw, decimal? p_Summenart) =>
        Getartlagsummen1(session, p_Artid, p_Artmatrixid, p_Depotid, p_Firmaid, p_Artlagerbjahr, p_Artlagerstellplatz, null, p_Artlagerjahr, p_Artlagermonat,
            p_Artlagerkw, p_Summenart);
}
