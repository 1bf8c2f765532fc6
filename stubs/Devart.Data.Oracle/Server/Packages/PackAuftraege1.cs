// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackAuftraege1.
using System.Globalization;
using static Devart.Data.Oracle.Server.Rows;

namespace Devart.Data.Oracle.Server.Packages;

internal static class PackAuftraege1
{
    /// <summary>
    /// The register kind of orders (as the handlers look registers up).
    /// </summary>
    private const int RegisterArtAuftrag = 303;

    /// <summary>
    /// Creates an order for the customer p_Kunid in the register p_Aufregid: its document
    /// (DOKUMENTE, flagged as an order) and its header (AUFTRAEGE) with the number p_Aufnummer,
    /// else (0 or none) the next number of the register in the fiscal year p_Aufkjahr. The invoice
    /// carrier defaults to the customer's (else the customer itself), the shipping address to the
    /// customer's, the currency to the customer's, the transport reason to the register's; price
    /// key, payment type, VAT code, agent, delivery condition, shipment method and medium and
    /// partial delivery come from the customer; depot, document state and group, price entry with
    /// VAT and language from the register. Gives the new order's id and the ids it used; refuses
    /// (p_Errorstring) an unknown order register or customer.
    /// </summary>
    public static string? Createauftrag2(ServerConnection session, string? p_Firmaid, string? p_Aufregid, string? p_Aufkjahr, decimal? p_Aufnummer,
        DateTime? p_Datum, ref string? p_Kunid, ref string? p_Kunrechntraegerid, ref string? p_Kzusadrid, string? p_Vktransportid, string? p_Waehrid,
        ref string? p_Errorstring, ref string? p_Warningstring, decimal? p_Commit)
    {
        string R(string property) => Schema.Column("REGISTER", property);
        string K(string property) => Schema.Column("KUNDEN", property);
        string A(string property) => Schema.Column("AUFTRAEGE", property);
        p_Errorstring = null;
        p_Warningstring = null;

        var register = session.Query($"""
            SELECT "{R("DepotID1")}", "{R("DokZustandID")}", "{R("DokGruppeID")}", "{R("PreisEingabeInkl")}", "{R("KorrSprID")}", "{R("VKTransportID")}"
            FROM REGISTER WHERE "{R("ID")}" = $1 AND "{R("FirmaID")}" = $2 AND "{R("Art")}" = $3
            """, p_Aufregid, p_Firmaid, RegisterArtAuftrag).FirstOrDefault();
        if (register == null)
        {
            p_Errorstring = "Register not found";
            return null;
        }
        var customer = session.Query($"""
            SELECT "{K("KunRechnTraegerID")}", "{K("KzusAdrID")}", "{K("WaehrID")}", "{K("PreisSchlID")}", "{K("ZartID")}", "{K("MwStID")}",
                "{K("VertrID")}", "{K("LiefBedID")}", "{K("VersartID")}", "{K("VersmittelID")}", "{K("TeillieferungErlaubt")}"
            FROM KUNDEN WHERE "{K("ID")}" = $1 AND "{K("FirmaID")}" = $2
            """, p_Kunid, p_Firmaid).FirstOrDefault();
        if (customer == null)
        {
            p_Errorstring = "Customer not found";
            return null;
        }
        p_Kunrechntraegerid = Value(p_Kunrechntraegerid) ?? customer[0] as string ?? p_Kunid;
        p_Kzusadrid = Value(p_Kzusadrid) ?? customer[1] as string;

        var date = Date(p_Datum ?? DateTime.Today);
        var number = p_Aufnummer > 0 ? (long)p_Aufnummer.Value : Convert.ToInt64(session.Query($"""
            SELECT COALESCE(MAX("{A("Nummer")}"), 0) + 1 FROM AUFTRAEGE
            WHERE "{A("FirmaID")}" = $1 AND "{A("AufRegID")}" = $2 AND TRIM("{A("KJahr")}") = TRIM($3)
            """, p_Firmaid, p_Aufregid, p_Aufkjahr)[0][0], CultureInfo.InvariantCulture);

        var dokId = NewId(session, p_Firmaid, "DOKUMENTE");
        Insert(session, "DOKUMENTE", new()
        {
            ["ID"] = dokId,
            ["FirmaID"] = p_Firmaid,
            ["Datum"] = date,
            ["Kjahr"] = p_Aufkjahr,
            ["DokEKVKRegID"] = p_Aufregid,
            ["EKVKNummer"] = number,
            ["Auftrag"] = true,
            ["KunID"] = p_Kunid,
            ["KunRechnTraegerID"] = p_Kunrechntraegerid,
            ["KzusAdrID"] = p_Kzusadrid,
            ["WaehrID"] = Value(p_Waehrid) ?? customer[2],
            ["PreisSchlID"] = customer[3],
            ["ZArtID"] = customer[4],
            ["MwStID"] = customer[5],
            ["VertrID"] = customer[6],
            ["LiefBedID"] = customer[7],
            ["VersArtID"] = customer[8],
            ["VersMittelID"] = customer[9],
            ["VKTransportID"] = Value(p_Vktransportid) ?? register[5],
            ["DepotID"] = register[0],
            ["DokZustandID"] = register[1],
            ["DokGruppeID"] = register[2],
            ["PreisEingabeInkl"] = Number(register[3]) != 0,
            ["KorrSprID"] = register[4],
            ["KursDivi"] = 1,
            ["KursMulti"] = 1,
            ["CreateUser"] = session.ClientInfo,
        });

        var aufId = NewId(session, p_Firmaid, "AUFTRAEGE");
        Insert(session, "AUFTRAEGE", new()
        {
            ["ID"] = aufId,
            ["FirmaID"] = p_Firmaid,
            ["AufRegID"] = p_Aufregid,
            ["KJahr"] = p_Aufkjahr,
            ["Nummer"] = number,
            ["DokID"] = dokId,
            ["SortierDatum"] = date,
            ["TeillieferungErlaubt"] = Number(customer[10]),
            ["CreateUser"] = session.ClientInfo,
        });
        return aufId;
    }

    /// <summary>
    /// Adds a line to the order p_Aufid at the next position: the article with its unit, VAT code
    /// (else the document's) and text (ARTIKELTEXTE, first text in the language p_Sprid, else the
    /// document's, else the first one; p_Text follows on a line of its own, or is the text of a
    /// line without an article), the quantity, and the price p_Preis (a price given by hand,
    /// origin -1) or, when it is 0 or none, the article's valid sales price for the document's
    /// currency, price key and date (PackPreise), entered with VAT when p_Inklmwst = 1; price unit
    /// p_Preiseinheit (else the article's), price measure, goods discount, the five line
    /// discounts and the absolute one as given; depot and state come from the document. Gives the
    /// new line's id; refuses (p_Errorstring) an unknown order or article.
    /// </summary>
    public static string? Addaufbewegungpreismitrabatte(ServerConnection session, string? p_Firmaid, string? p_Aufid, string? p_Artid,
        string? p_Artmatrixid, decimal? p_Menge, string? p_Text, ref string? p_Errorstring, ref string? p_Warningstring, decimal? p_Commit,
        decimal? p_Preis, decimal? p_Preiseinheit, decimal? p_Preismass, decimal? p_Inklmwst, decimal? p_Warenrabatt, decimal? p_Rabatt1,
        decimal? p_Rabatt2, decimal? p_Rabatt3, decimal? p_Rabatt4, decimal? p_Rabatt5, decimal? p_Absrabatt, string? p_Sprid,
        decimal? p_Komplettlieferung)
    {
        string H(string property) => Schema.Column("AUFTRAEGE", property);
        string D(string property) => Schema.Column("DOKUMENTE", property);
        string B(string property) => Schema.Column("AUFTRAEGEBEWEGUNGEN", property);
        p_Errorstring = null;
        p_Warningstring = null;

        var order = session.Query($"""
            SELECT d."{D("DepotID")}", d."{D("DokZustandID")}", d."{D("WaehrID")}", d."{D("PreisSchlID")}", d."{D("Datum")}",
                d."{D("KorrSprID")}", d."{D("MwStID")}"
            FROM AUFTRAEGE a LEFT JOIN DOKUMENTE d ON d."{D("ID")}" = a."{H("DokID")}"
            WHERE a."{H("ID")}" = $1 AND a."{H("FirmaID")}" = $2
            """, p_Aufid, p_Firmaid).FirstOrDefault();
        if (order == null)
        {
            p_Errorstring = "Order not found";
            return null;
        }

        var artId = Value(p_Artid);
        object?[]? article = null;
        string? text = null;
        if (artId != null)
        {
            article = Article(session, artId);
            if (article == null)
            {
                p_Errorstring = "Article not found";
                return null;
            }
            text = ArticleText(session, artId, Value(p_Sprid) ?? order[5] as string);
        }
        var textNoHtml = string.Join(Environment.NewLine, new[] { NoHtml(text), Value(p_Text) }.Where(q => q != null));
        text = string.Join(Environment.NewLine, new[] { text, Value(p_Text) }.Where(q => q != null));

        var menge = p_Menge ?? 0;
        var date = order[4] is string dateText ? DateTime.Parse(dateText, CultureInfo.InvariantCulture) : DateTime.Today;
        var manual = (p_Preis ?? 0) != 0;
        var price = manual || artId == null ? p_Preis ?? 0
            : PackPreise.Getdefaultvkpreis(session, p_Firmaid, artId, order[2] as string, order[3] as string,
                date.ToString("yyyyMMdd", CultureInfo.InvariantCulture), menge) ?? 0;
        var unit = p_Preiseinheit > 0 ? p_Preiseinheit.Value : article == null || Number(article[2]) <= 0 ? 1 : Number(article[2]);
        var inclusive = p_Inklmwst == 1;
        var position = Convert.ToInt32(session.Query($"""
            SELECT COALESCE(MAX("{B("Position")}"), 0) + 1 FROM AUFTRAEGEBEWEGUNGEN WHERE "{B("AufID")}" = $1
            """, p_Aufid)[0][0], CultureInfo.InvariantCulture);

        var bewId = NewId(session, p_Firmaid, "AUFTRAEGEBEWEGUNGEN");
        Insert(session, "AUFTRAEGEBEWEGUNGEN", new()
        {
            ["ID"] = bewId,
            ["FirmaID"] = p_Firmaid,
            ["AufID"] = p_Aufid,
            ["Position"] = position,
            ["ArtID"] = artId,
            ["ArtMatrixID"] = Value(p_Artmatrixid),
            ["MassID"] = article?[0],
            ["MassIDVPK1"] = article?[0],
            ["MengeVPK1"] = (double)menge,
            ["LagerMengeVPK1"] = (double)menge,
            ["UmrechnungVPK1"] = 1,
            ["Menge"] = (double)menge,
            ["LagerMenge"] = (double)menge,
            ["PreisEinheit"] = unit,
            ["PreisMass"] = p_Preismass ?? 0,
            [inclusive ? "PreisInklOW" : "PreisOW"] = price,
            ["PreisEingabeInkl"] = inclusive,
            ["HerkunftPreis"] = manual ? -1 : 0,
            ["WarenRabatt"] = p_Warenrabatt ?? 0,
            ["ZeilenRabatt1"] = (double)(p_Rabatt1 ?? 0),
            ["ZeilenRabatt2"] = (double)(p_Rabatt2 ?? 0),
            ["ZeilenRabatt3"] = (double)(p_Rabatt3 ?? 0),
            ["ZeilenRabatt4"] = (double)(p_Rabatt4 ?? 0),
            ["ZeilenRabatt5"] = (double)(p_Rabatt5 ?? 0),
            ["ZeilenRabattAbsOW"] = p_Absrabatt ?? 0,
            ["MwStID"] = article?[1] ?? order[6],
            ["ZeilenText"] = Value(text),
            ["ZeilenTextNoHTML"] = Value(textNoHtml),
            ["DepotID"] = order[0],
            ["DokZustandID"] = order[1],
            ["SortierDatum"] = Date(date),
            ["LieferungKomplett"] = p_Komplettlieferung ?? 0,
            ["CreateUser"] = session.ClientInfo,
        });
        return bewId;
    }
}
