// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackBestellungen1.
using System.Globalization;
using static Devart.Data.Oracle.Server.Rows;

namespace Devart.Data.Oracle.Server.Packages;

internal static class PackBestellungen1
{
    /// <summary>
    /// The register kind of purchase orders (as the handlers look registers up).
    /// </summary>
    private const int RegisterArtBestellung = 403;

    /// <summary>
    /// Creates a purchase order in the register p_Bestregid: its document (DOKUMENTE, flagged as
    /// an order) and its header (BESTELLUNGEN) with the next number of the register in the fiscal
    /// year of p_Dokdatum. Supplier and customer default to those of the register; invoice carrier
    /// and shipping address of the supplier, and the invoice carrier of the customer, to those of
    /// their master data (else the supplier or customer itself); the depot to the register's first
    /// depot. Gives the new order's id and the ids it used; refuses (p_Errorstring) an unknown
    /// register, supplier or customer and a date outside every fiscal year.
    /// </summary>
    public static string? Createbestellung(ServerConnection session, string? p_Firmaid, string? p_Bestregid, ref string? p_Liefid,
        ref string? p_Liefrechntraegerid, ref string? p_Lzusadrid, ref string? p_Kunid, ref string? p_Kunrechntraegerid,
        ref string? p_Kzusadrid, string? p_Ektransportid, DateTime? p_Dokdatum, string? p_Bestlfsnrkunde, ref string? p_Depotid,
        ref string? p_Gegendepotid, string? p_Benid, ref string? p_Errorstring, ref string? p_Warningstring)
    {
        string R(string property) => Schema.Column("REGISTER", property);
        string L(string property) => Schema.Column("LIEFERANTEN", property);
        string K(string property) => Schema.Column("KUNDEN", property);
        p_Errorstring = null;
        p_Warningstring = null;

        var register = session.Query($"""
            SELECT "{R("DepotID1")}", "{R("LiefID")}", "{R("KunID")}", "{R("DokZustandID")}", "{R("DokGruppeID")}"
            FROM REGISTER WHERE "{R("ID")}" = $1 AND "{R("FirmaID")}" = $2 AND "{R("Art")}" = $3
            """, p_Bestregid, p_Firmaid, RegisterArtBestellung).FirstOrDefault();
        if (register == null)
        {
            p_Errorstring = "Register not found";
            return null;
        }

        p_Liefid = Value(p_Liefid) ?? register[1] as string;
        object? currency = null;
        if (p_Liefid != null)
        {
            var supplier = session.Query($"""
                SELECT "{L("LiefRechnTraegerID")}", "{L("LZusAdrID")}", "{L("WaehrID")}" FROM LIEFERANTEN WHERE "{L("ID")}" = $1
                """, p_Liefid).FirstOrDefault();
            if (supplier == null)
            {
                p_Errorstring = "Supplier not found";
                return null;
            }
            p_Liefrechntraegerid = Value(p_Liefrechntraegerid) ?? supplier[0] as string ?? p_Liefid;
            p_Lzusadrid = Value(p_Lzusadrid) ?? supplier[1] as string;
            currency = supplier[2];
        }

        p_Kunid = Value(p_Kunid) ?? register[2] as string;
        if (p_Kunid != null)
        {
            var customer = session.Query($"""
                SELECT "{K("KunRechnTraegerID")}" FROM KUNDEN WHERE "{K("ID")}" = $1
                """, p_Kunid).FirstOrDefault();
            if (customer == null)
            {
                p_Errorstring = "Customer not found";
                return null;
            }
            p_Kunrechntraegerid = Value(p_Kunrechntraegerid) ?? customer[0] as string ?? p_Kunid;
        }
        p_Kzusadrid = Value(p_Kzusadrid);
        p_Depotid = Value(p_Depotid) ?? register[0] as string;
        p_Gegendepotid = Value(p_Gegendepotid);

        var date = (p_Dokdatum ?? DateTime.Today).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        var year = Year(session, p_Firmaid, date);
        if (year == null)
        {
            p_Errorstring = "Year not found";
            return null;
        }

        string B(string property) => Schema.Column("BESTELLUNGEN", property);
        var number = Convert.ToInt64(session.Query($"""
            SELECT COALESCE(MAX("{B("Nummer")}"), 0) + 1 FROM BESTELLUNGEN
            WHERE "{B("FirmaID")}" = $1 AND "{B("BestRegID")}" = $2 AND TRIM("{B("KJahr")}") = TRIM($3)
            """, p_Firmaid, p_Bestregid, year)[0][0], CultureInfo.InvariantCulture);

        var dokId = NewId(session, p_Firmaid, "DOKUMENTE");
        Insert(session, "DOKUMENTE", new()
        {
            ["ID"] = dokId,
            ["FirmaID"] = p_Firmaid,
            ["Datum"] = date,
            ["Kjahr"] = year,
            ["DokEKVKRegID"] = p_Bestregid,
            ["EKVKNummer"] = number,
            ["Bestellung"] = true,
            ["LiefID"] = p_Liefid,
            ["LiefRechnTraegerID"] = p_Liefrechntraegerid,
            ["LzusAdrID"] = p_Lzusadrid,
            ["KunID"] = p_Kunid,
            ["KunRechnTraegerID"] = p_Kunrechntraegerid,
            ["KzusAdrID"] = p_Kzusadrid,
            ["EKTransportID"] = Value(p_Ektransportid),
            ["DepotID"] = p_Depotid,
            ["GegenDepotID"] = p_Gegendepotid,
            ["DokZustandID"] = register[3],
            ["DokGruppeID"] = register[4],
            ["WaehrID"] = currency,
            ["KursDivi"] = 1,
            ["KursMulti"] = 1,
            ["CreateUser"] = p_Benid,
        });

        var bestId = NewId(session, p_Firmaid, "BESTELLUNGEN");
        Insert(session, "BESTELLUNGEN", new()
        {
            ["ID"] = bestId,
            ["FirmaID"] = p_Firmaid,
            ["BestRegID"] = p_Bestregid,
            ["KJahr"] = year,
            ["Nummer"] = number,
            ["DokID"] = dokId,
            ["SortierDatum"] = date,
            ["LfsNrKunde"] = Value(p_Bestlfsnrkunde),
            ["CreateUser"] = p_Benid,
        });
        return bestId;
    }

    /// <summary>
    /// Adds a line to the purchase order p_Bestid at the next position: the article with its
    /// unit, VAT and price unit, the quantity in the pack unit p_Massidvpk1 (else the article's
    /// unit) and in the article's unit, the one not given worked out from the other by the
    /// conversion of the article's unit (ARTIKELMASSEINHEITEN, else 1), the article's text in the
    /// document's language (and without HTML markup); depot, customer, state and group come from
    /// the order's document. Gives the new line's id; refuses (p_Errorstring) an unknown order or
    /// article. A line without an article is a text line.
    /// </summary>
    public static string? Createbestbew(ServerConnection session, string? p_Firmaid, string? p_Bestid, string? p_Artid, string? p_Artmatrixid,
        string? p_Massidvpk1, decimal? p_Mengevpk1, decimal? p_Menge, decimal? p_Lagerbewsuche, string? p_Lagerbewid, string? p_Benid,
        ref string? p_Errorstring, ref string? p_Warningstring, decimal? p_Commit)
    {
        string B(string property) => Schema.Column("BESTELLUNGEN", property);
        string D(string property) => Schema.Column("DOKUMENTE", property);
        string W(string property) => Schema.Column("BESTELLUNGENBEWEGUNGEN", property);
        p_Errorstring = null;
        p_Warningstring = null;

        var order = session.Query($"""
            SELECT d."{D("DepotID")}", d."{D("GegenDepotID")}", d."{D("KunID")}", d."{D("KzusAdrID")}", d."{D("DokZustandID")}",
                d."{D("DokGruppeID")}", d."{D("PrjID")}", d."{D("KorrSprID")}"
            FROM BESTELLUNGEN b LEFT JOIN DOKUMENTE d ON d."{D("ID")}" = b."{B("DokID")}"
            WHERE b."{B("ID")}" = $1 AND b."{B("FirmaID")}" = $2
            """, p_Bestid, p_Firmaid).FirstOrDefault();
        if (order == null)
        {
            p_Errorstring = "Purchase order not found";
            return null;
        }

        object?[] article = [null, null, null];
        var artId = Value(p_Artid);
        if (artId != null)
        {
            var found = Article(session, artId);
            if (found == null)
            {
                p_Errorstring = "Article not found";
                return null;
            }
            article = found;
        }

        var massId = article[0] as string;
        var massIdVpk1 = Value(p_Massidvpk1) ?? massId;
        var conversion = 1m;
        if (artId != null && massIdVpk1 != null && massIdVpk1 != massId)
        {
            string M(string property) => Schema.Column("ARTIKELMASSEINHEITEN", property);
            var umrechnung = session.Query($"""
                SELECT "{M("Umrechnung")}" FROM ARTIKELMASSEINHEITEN WHERE "{M("ArtID")}" = $1 AND "{M("MassID")}" = $2
                """, artId, massIdVpk1).FirstOrDefault()?[0];
            conversion = umrechnung == null ? 1m : Convert.ToDecimal(umrechnung, CultureInfo.InvariantCulture);
            conversion = conversion == 0 ? 1m : conversion;
        }
        var mengeVpk1 = p_Mengevpk1 ?? 0;
        var menge = p_Menge ?? 0;
        if (menge == 0)
        {
            menge = mengeVpk1 * conversion;
        }
        else if (mengeVpk1 == 0)
        {
            mengeVpk1 = menge / conversion;
        }

        var position = Convert.ToInt32(session.Query($"""
            SELECT COALESCE(MAX("{W("Position")}"), 0) + 1 FROM BESTELLUNGENBEWEGUNGEN WHERE "{W("BestID")}" = $1
            """, p_Bestid)[0][0], CultureInfo.InvariantCulture);
        var priceUnit = article[2] == null ? 0 : Convert.ToInt32(article[2], CultureInfo.InvariantCulture);
        var lineText = artId == null ? null : ArticleText(session, artId, order[7] as string);

        var bewId = NewId(session, p_Firmaid, "BESTELLUNGENBEWEGUNGEN");
        Insert(session, "BESTELLUNGENBEWEGUNGEN", new()
        {
            ["ID"] = bewId,
            ["FirmaID"] = p_Firmaid,
            ["BestID"] = p_Bestid,
            ["Position"] = position,
            ["ArtID"] = artId,
            ["ArtMatrixID"] = Value(p_Artmatrixid),
            ["MassID"] = massId,
            ["MassIDVPK1"] = massIdVpk1,
            ["MengeVPK1"] = (double)mengeVpk1,
            ["UmrechnungVPK1"] = conversion,
            ["Menge"] = (double)menge,
            ["LagerMenge"] = (double)menge,
            ["PreisEinheit"] = priceUnit > 0 ? priceUnit : 1,
            ["MwStID"] = article[1],
            ["ZeilenText"] = lineText,
            ["ZeilenTextNoHTML"] = NoHtml(lineText),
            ["DepotID"] = order[0],
            ["GegenDepotID"] = order[1],
            ["KunID"] = order[2],
            ["KzusAdrID"] = order[3],
            ["DokZustandID"] = order[4],
            ["DokGruppeID"] = order[5],
            ["PrjID"] = order[6],
            ["CreateUser"] = p_Benid,
        });
        return bewId;
    }

    public static string? Createbestbew(ServerConnection session, string? p_Firmaid, string? p_Bestid, string? p_Artid, string? p_Artmatrixid,
        decimal? p_Mengevpk1, decimal? p_Menge, decimal? p_Lagerbewsuche, string? p_Lagerbewid, string? p_Benid,
        ref string? p_Errorstring, ref string? p_Warningstring, decimal? p_Commit) =>
        Createbestbew(session, p_Firmaid, p_Bestid, p_Artid, p_Artmatrixid, null, p_Mengevpk1, p_Menge, p_Lagerbewsuche, p_Lagerbewid,
            p_Benid, ref p_Errorstring, ref p_Warningstring, p_Commit);

    /// <summary>
    /// The fiscal year (JAHRE) of the company that holds the date: of the shifted kind when the
    /// company keeps a shifted year (FIRMEN), else of the calendar kind.
    /// </summary>
    private static string? Year(ServerConnection session, string? firmaId, string date)
    {
        string F(string property) => Schema.Column("FIRMEN", property);
        string J(string property) => Schema.Column("JAHRE", property);
        var shifted = session.Query($"""SELECT "{F("VerschobenesJahr")}" FROM FIRMEN WHERE "{F("FirmaID")}" = $1""", firmaId)
            .FirstOrDefault()?[0];
        var kind = shifted != null && Convert.ToInt64(shifted, CultureInfo.InvariantCulture) != 0 ? 2 : 1;
        return session.Query($"""
            SELECT "{J("Kode")}" FROM JAHRE
            WHERE "{J("FirmaID")}" = $1 AND "{J("Typ")}" = $2 AND "{J("DatumBeginn")}" <= $3 AND "{J("DatumEnde")}" >= $3
            """, firmaId, kind, date).FirstOrDefault()?[0] as string;
    }
}
