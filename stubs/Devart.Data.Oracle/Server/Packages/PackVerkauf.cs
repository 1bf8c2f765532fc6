// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackVerkauf.
using System.Globalization;
using static Devart.Data.Oracle.Server.Rows;

namespace Devart.Data.Oracle.Server.Packages;

internal static class PackVerkauf
{
    /// <summary>
    /// Books the stock of the delivery note whose document is p_Dokid, anew: its earlier booking
    /// (LAGER with its LAGERBEWEGUNGEN) is removed; then, when the document has a stock template,
    /// one booking (LAGER, automatic, next number of the year) with a movement per line of a
    /// stock-managed article: the template's booking kind, direction and sign, the line's depots,
    /// article, unit, quantity and price, on the document's date; each line keeps its movement's
    /// id. Gives the number of movements booked.
    /// </summary>
    public static decimal? Createlagerbuchung(ServerConnection session, string? p_Dokid)
    {
        string V(string property) => Schema.Column("VKLIEFERSCHEINE", property);
        string D(string property) => Schema.Column("DOKUMENTE", property);
        string S(string property) => Schema.Column("LAGERSCHABLONEN", property);
        string L(string property) => Schema.Column("LAGER", property);
        string M(string property) => Schema.Column("LAGERBEWEGUNGEN", property);
        string B(string property) => Schema.Column("VKLIEFERSCHEINEBEWEGUNGEN", property);
        string A(string property) => Schema.Column("ARTIKEL", property);

        session.Run($"""
            DELETE FROM LAGERBEWEGUNGEN WHERE "{M("LagerID")}" IN (SELECT "{L("ID")}" FROM LAGER WHERE "{L("DokID")}" = $1)
            """, p_Dokid);
        session.Run($"""DELETE FROM LAGER WHERE "{L("DokID")}" = $1""", p_Dokid);

        var note = session.Query($"""
            SELECT v."{V("ID")}", v."{V("FirmaID")}", v."{V("KJahr")}", d."{D("Datum")}", d."{D("LagerSchabID")}",
                s."{S("Buchung")}", s."{S("Richtung")}", s."{S("Vorzeichen")}"
            FROM VKLIEFERSCHEINE v
            JOIN DOKUMENTE d ON d."{D("ID")}" = v."{V("DokID")}"
            JOIN LAGERSCHABLONEN s ON s."{S("ID")}" = d."{D("LagerSchabID")}"
            WHERE v."{V("DokID")}" = $1
            """, p_Dokid).FirstOrDefault();
        if (note == null)
        {
            return 0;
        }
        session.Run($"""UPDATE VKLIEFERSCHEINEBEWEGUNGEN SET "{B("LagerBewID")}" = NULL WHERE "{B("VKLfsID")}" = $1""", note[0]);

        var lines = session.Query($"""
            SELECT b."{B("ID")}", b."{B("DepotID")}", b."{B("GegenDepotID")}", b."{B("ArtID")}", b."{B("ArtMatrixID")}", b."{B("MassID")}",
                b."{B("MengeVPK1")}", b."{B("UmrechnungVPK1")}", b."{B("Menge")}", b."{B("PreisEinheit")}", b."{B("PreisOW")}",
                b."{B("GesamtNettoOW")}"
            FROM VKLIEFERSCHEINEBEWEGUNGEN b JOIN ARTIKEL a ON a."{A("ID")}" = b."{B("ArtID")}"
            WHERE b."{B("VKLfsID")}" = $1 AND a."{A("LagerBewegung")}" <> 0
            ORDER BY b."{B("Position")}", b."{B("ID")}"
            """, note[0]);
        if (lines.Count == 0)
        {
            return 0;
        }

        var firmaId = (string?)note[1];
        var date = note[3] is string text ? DateTime.Parse(text, CultureInfo.InvariantCulture) : DateTime.Today;
        var number = session.Query($"""
            SELECT COALESCE(MAX("{L("Nummer")}"), 0) + 1 FROM LAGER WHERE "{L("FirmaID")}" = $1 AND TRIM("{L("BJahr")}") = TRIM($2)
            """, firmaId, note[2])[0][0];
        var lagerId = NewId(session, firmaId, "LAGER");
        Insert(session, "LAGER", new()
        {
            ["ID"] = lagerId,
            ["FirmaID"] = firmaId,
            ["BJahr"] = note[2],
            ["Nummer"] = number,
            ["DokID"] = p_Dokid,
            ["VKLfsID"] = note[0],
            ["Automatisch"] = true,
            ["Datum"] = Date(date),
            ["KW"] = ISOWeek.GetWeekOfYear(date),
            ["KWJahr"] = ISOWeek.GetYear(date),
            ["CreateUser"] = session.ClientInfo,
        });

        var position = 0;
        foreach (var line in lines)
        {
            var lagerBewId = NewId(session, firmaId, "LAGERBEWEGUNGEN");
            Insert(session, "LAGERBEWEGUNGEN", new()
            {
                ["ID"] = lagerBewId,
                ["FirmaID"] = firmaId,
                ["LagerID"] = lagerId,
                ["Position"] = ++position,
                ["LagerSchabID"] = note[4],
                ["Buchung"] = note[5],
                ["Richtung"] = note[6],
                ["Vorzeichen"] = note[7],
                ["DepotID"] = line[1],
                ["GegenDepotID"] = line[2],
                ["ArtID"] = line[3],
                ["ArtMatrixID"] = line[4],
                ["MassID"] = line[5],
                ["MassIDVPK1"] = line[5],
                ["MengeVPK1"] = line[6],
                ["UmrechnungVPK1"] = line[7],
                ["Menge"] = line[8],
                ["PreisEinheit"] = line[9],
                ["PreisOW"] = line[10],
                ["GesamtPreisOW"] = line[11],
                ["GesamtNettoOW"] = line[11],
                ["BJahr"] = note[2],
                ["Datum"] = Date(date),
                ["KW"] = ISOWeek.GetWeekOfYear(date),
                ["KWJahr"] = ISOWeek.GetYear(date),
                ["CreateUser"] = session.ClientInfo,
            });
            session.Run($"""UPDATE VKLIEFERSCHEINEBEWEGUNGEN SET "{B("LagerBewID")}" = $1 WHERE "{B("ID")}" = $2""", lagerBewId, line[0]);
        }
        return position;
    }
}
