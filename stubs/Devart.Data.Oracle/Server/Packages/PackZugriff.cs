// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackZugriff.
namespace Devart.Data.Oracle.Server.Packages;

internal static class PackZugriff
{
    /// <summary>
    /// Kind (ZugriffslevelArt) of the general level of a user and of a user group.
    /// </summary>
    private const decimal Benutzer = 110;
    private const decimal Benutzergruppe = 120;

    /// <summary>
    /// The level that no row gives ("no data").
    /// </summary>
    private const decimal Keiner = -1;

    /// <summary>
    /// The level of a user, else of a user group, on a customer: the user's (else the group's)
    /// row of the company for the customer, else the user's general level, else the group's;
    /// 0 when there is none.
    /// </summary>
    public static decimal Getzugriffslevel(ServerConnection session, string? p_Firmaid, string? p_Benid, string? p_Bengrpid, string? p_Kunid)
    {
        var level = Level(session, p_Firmaid, p_Benid, p_Bengrpid, p_Kunid, null, null);
        if (level == Keiner && !string.IsNullOrWhiteSpace(p_Benid))
        {
            level = Getzugriffslevel_Select(session, Benutzer, p_Benid, null, null, null, null, p_Firmaid, null, null);
        }
        if (level == Keiner && !string.IsNullOrWhiteSpace(p_Bengrpid))
        {
            level = Getzugriffslevel_Select(session, Benutzergruppe, null, null, null, null, p_Bengrpid, p_Firmaid, null, null);
        }
        return level == Keiner ? 0 : level;
    }

    /// <summary>
    /// The level of a user on access data: the user's (else the user's group's) row of the company
    /// for the access data group, else for the customer, else for the supplier; -1 when there is
    /// none. A customer of another company is locked (0).
    /// </summary>
    public static decimal Getzugriffslevelerweitert(ServerConnection session, string? p_Benid, string? p_Kunid, string? p_Kzdgrpid, string? p_Firmaid, string? p_Liefid)
    {
        string K(string property) => Schema.Column("KUNDEN", property);
        string B(string property) => Schema.Column("BENUTZER", property);

        if (!string.IsNullOrWhiteSpace(p_Kunid)
            && session.Query($"""SELECT 1 FROM KUNDEN WHERE "{K("ID")}" = $1 AND TRIM("{K("FirmaID")}") <> TRIM($2)""", p_Kunid, p_Firmaid).Count > 0)
        {
            return 0;
        }

        var group = session.Query($"""SELECT "{B("BenGrpID")}" FROM BENUTZER WHERE "{B("ID")}" = $1""", p_Benid);
        return Level(session, p_Firmaid, p_Benid, group.Count > 0 ? group[0][0] as string : null, p_Kunid, p_Kzdgrpid, p_Liefid);
    }

    /// <summary>
    /// The level of the company's row of the given kind whose user, customer, access data group,
    /// classification, user group, supplier and supplier classification are exactly the given
    /// ones (none where none is given); -1 when there is no such row.
    /// </summary>
    public static decimal Getzugriffslevel_Select(ServerConnection session, decimal? p_Zuglvlart, string? p_Benid, string? p_Kunid, string? p_Kzdgrpid, string? p_Klaid, string? p_Bengrpid, string? p_Firmaid, string? p_Liefid, string? p_Klaidlieferant)
    {
        string Z(string property) => Schema.Column("ZUGRIFFSLEVEL", property);

        var rows = session.Query($"""
            SELECT "{Z("ZLZugriffslevel")}" FROM ZUGRIFFSLEVEL
            WHERE "{Z("Art")}" = $1 AND TRIM("{Z("FirmaID")}") = TRIM($2)
              AND NULLIF(TRIM("{Z("BenID")}"), '') IS $3 AND NULLIF(TRIM("{Z("KunID")}"), '') IS $4
              AND NULLIF(TRIM("{Z("KzdgrpID")}"), '') IS $5 AND NULLIF(TRIM("{Z("KlaID")}"), '') IS $6
              AND NULLIF(TRIM("{Z("BenGrpID")}"), '') IS $7 AND NULLIF(TRIM("{Z("LiefID")}"), '') IS $8
              AND NULLIF(TRIM("{Z("KlaIDLieferant")}"), '') IS $9
            LIMIT 1
            """, (long?)p_Zuglvlart, p_Firmaid, Id(p_Benid), Id(p_Kunid), Id(p_Kzdgrpid), Id(p_Klaid), Id(p_Bengrpid), Id(p_Liefid), Id(p_Klaidlieferant));
        return rows.Count > 0 ? Convert.ToDecimal(rows[0][0]) : Keiner;
    }

    /// <summary>
    /// The level of the user's, else the user group's, row of the company for the access data
    /// group, else the customer, else the supplier; -1 when there is none.
    /// </summary>
    private static decimal Level(ServerConnection session, string? firmaId, string? benId, string? benGrpId, string? kunId, string? kzdGrpId, string? liefId)
    {
        string Z(string property) => Schema.Column("ZUGRIFFSLEVEL", property);

        var rows = session.Query($"""
            SELECT "{Z("ZLZugriffslevel")}" FROM ZUGRIFFSLEVEL
            WHERE TRIM("{Z("FirmaID")}") = TRIM($1)
              AND ("{Z("BenID")}" = $2 OR "{Z("BenGrpID")}" = $3)
              AND ("{Z("KzdgrpID")}" = $4 OR "{Z("KunID")}" = $5 OR "{Z("LiefID")}" = $6)
            ORDER BY CASE WHEN "{Z("BenID")}" = $2 THEN 0 ELSE 1 END,
                     CASE WHEN "{Z("KzdgrpID")}" = $4 THEN 0 WHEN "{Z("KunID")}" = $5 THEN 1 ELSE 2 END
            LIMIT 1
            """, firmaId, Id(benId), Id(benGrpId), Id(kzdGrpId), Id(kunId), Id(liefId));
        return rows.Count > 0 ? Convert.ToDecimal(rows[0][0]) : Keiner;
    }

    /// <summary>
    /// An id argument; Oracle knows no empty string: it is NULL.
    /// </summary>
    private static string? Id(string? value) => string.IsNullOrWhiteSpace(value) ? null : value.Trim();
}
