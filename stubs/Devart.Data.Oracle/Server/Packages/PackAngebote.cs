// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackAngebote.
using System.Globalization;
using static Devart.Data.Oracle.Server.Rows;

namespace Devart.Data.Oracle.Server.Packages;

internal static class PackAngebote
{
    /// <summary>
    /// The register kind of offers (as the handlers look registers up).
    /// </summary>
    private const int RegisterArtAngebot = 302;

    /// <summary>
    /// Creates an offer for the customer p_Kunid (see Create). The invoice carrier defaults to
    /// the customer's (else the customer itself), the shipping address to the customer's;
    /// currency, price key, payment type, VAT code, agent, delivery condition, shipment method and
    /// medium come from the customer. Refuses (p_Errorstring) an unknown customer.
    /// </summary>
    public static string? Createangebotmitrechntraeger(ServerConnection session, string? p_Firmaid, string? p_Angregid, string? p_Angkjahr,
        DateTime? p_Datum, string? p_Angbetreff, ref string? p_Kunid, ref string? p_Kzusadrid, ref string? p_Kunrechntraegerid,
        ref string? p_Errorstring, ref string? p_Warningstring)
    {
        string K(string property) => Schema.Column("KUNDEN", property);
        p_Errorstring = null;
        p_Warningstring = null;

        var customer = session.Query($"""
            SELECT "{K("KunRechnTraegerID")}", "{K("KzusAdrID")}", "{K("WaehrID")}", "{K("PreisSchlID")}", "{K("ZartID")}", "{K("MwStID")}",
                "{K("VertrID")}", "{K("LiefBedID")}", "{K("VersartID")}", "{K("VersmittelID")}"
            FROM KUNDEN WHERE "{K("ID")}" = $1 AND "{K("FirmaID")}" = $2
            """, p_Kunid, p_Firmaid).FirstOrDefault();
        if (customer == null)
        {
            p_Errorstring = "Customer not found";
            return null;
        }
        p_Kunrechntraegerid = Value(p_Kunrechntraegerid) ?? customer[0] as string ?? p_Kunid;
        p_Kzusadrid = Value(p_Kzusadrid) ?? customer[1] as string;

        return Create(session, p_Firmaid, p_Angregid, p_Angkjahr, p_Datum, p_Angbetreff, new()
        {
            ["KunID"] = p_Kunid,
            ["KunRechnTraegerID"] = p_Kunrechntraegerid,
            ["KzusAdrID"] = p_Kzusadrid,
            ["WaehrID"] = customer[2],
            ["PreisSchlID"] = customer[3],
            ["ZArtID"] = customer[4],
            ["MwStID"] = customer[5],
            ["VertrID"] = customer[6],
            ["LiefBedID"] = customer[7],
            ["VersArtID"] = customer[8],
            ["VersMittelID"] = customer[9],
        }, ref p_Errorstring);
    }

    /// <summary>
    /// Creates an offer for the correspondence address p_Korradrid (see Create); currency, price
    /// key, payment type, VAT code, agent and delivery condition come from it. Refuses
    /// (p_Errorstring) an unknown correspondence address.
    /// </summary>
    public static string? Createangebot(ServerConnection session, string? p_Firmaid, string? p_Angregid, string? p_Angkjahr, DateTime? p_Datum,
        string? p_Korradrid, ref string? p_Errorstring)
    {
        string A(string property) => Schema.Column("KORRESPONDENZADRESSEN", property);
        p_Errorstring = null;

        var address = session.Query($"""
            SELECT "{A("WaehrID")}", "{A("PreisSchlID")}", "{A("ZartID")}", "{A("MwStID")}", "{A("VertrID")}", "{A("LiefBedID")}"
            FROM KORRESPONDENZADRESSEN WHERE "{A("ID")}" = $1 AND "{A("FirmaID")}" = $2
            """, p_Korradrid, p_Firmaid).FirstOrDefault();
        if (address == null)
        {
            p_Errorstring = "Correspondence address not found";
            return null;
        }

        return Create(session, p_Firmaid, p_Angregid, p_Angkjahr, p_Datum, null, new()
        {
            ["KorrAdrID"] = p_Korradrid,
            ["WaehrID"] = address[0],
            ["PreisSchlID"] = address[1],
            ["ZArtID"] = address[2],
            ["MwStID"] = address[3],
            ["VertrID"] = address[4],
            ["LiefBedID"] = address[5],
        }, ref p_Errorstring);
    }

    /// <summary>
    /// Adds a line to the offer p_Angid at the next position: the article with its unit, VAT code
    /// (else the document's), price unit, text (ARTIKELTEXTE, first text in the document's
    /// language, else the first one) and its valid sales price for the document's currency, price
    /// key and date (PackPreise), entered with or without VAT as the document says; depot and
    /// state come from the document. With p_Stuecklisteexplosion = 1 the article's main part list
    /// becomes the line's part lines (Createangstu), its quantities times the line's. Gives the
    /// new line's id; refuses (p_Errorstring) an unknown offer or article. A line without an
    /// article is a text line.
    /// </summary>
    public static string? Addangbewegung(ServerConnection session, string? p_Firmaid, string? p_Angid, string? p_Artid, string? p_Artmatrixid,
        decimal? p_Menge, ref string? p_Errorstring, ref string? p_Warningstring, decimal? p_Komplettlieferung, decimal? p_Stuecklisteexplosion)
    {
        string H(string property) => Schema.Column("ANGEBOTE", property);
        string D(string property) => Schema.Column("DOKUMENTE", property);
        string B(string property) => Schema.Column("ANGEBOTEBEWEGUNGEN", property);
        p_Errorstring = null;
        p_Warningstring = null;

        var offer = session.Query($"""
            SELECT d."{D("DepotID")}", d."{D("DokZustandID")}", d."{D("PreisEingabeInkl")}", d."{D("WaehrID")}", d."{D("PreisSchlID")}",
                d."{D("Datum")}", d."{D("KorrSprID")}", d."{D("MwStID")}"
            FROM ANGEBOTE a LEFT JOIN DOKUMENTE d ON d."{D("ID")}" = a."{H("DokID")}"
            WHERE a."{H("ID")}" = $1 AND a."{H("FirmaID")}" = $2
            """, p_Angid, p_Firmaid).FirstOrDefault();
        if (offer == null)
        {
            p_Errorstring = "Offer not found";
            return null;
        }

        var artId = Value(p_Artid);
        var article = Article(session, artId);
        if (artId != null && article == null)
        {
            p_Errorstring = "Article not found";
            return null;
        }

        var menge = p_Menge ?? 0;
        var date = offer[5] is string text ? DateTime.Parse(text, CultureInfo.InvariantCulture) : DateTime.Today;
        var price = artId == null ? 0 : Price(session, p_Firmaid, artId, offer[3], offer[4], date, menge);
        var inclusive = Number(offer[2]) != 0;
        var position = Convert.ToInt32(session.Query($"""
            SELECT COALESCE(MAX("{B("Position")}"), 0) + 1 FROM ANGEBOTEBEWEGUNGEN WHERE "{B("AngID")}" = $1
            """, p_Angid)[0][0], CultureInfo.InvariantCulture);
        var lineText = artId == null ? null : ArticleText(session, artId, offer[6] as string);

        var bewId = NewId(session, p_Firmaid, "ANGEBOTEBEWEGUNGEN");
        Insert(session, "ANGEBOTEBEWEGUNGEN", new()
        {
            ["ID"] = bewId,
            ["FirmaID"] = p_Firmaid,
            ["AngID"] = p_Angid,
            ["Position"] = position,
            ["ArtID"] = artId,
            ["ArtMatrixID"] = Value(p_Artmatrixid),
            ["MassID"] = article?[0],
            ["MassIDVPK1"] = article?[0],
            ["MengeVPK1"] = (double)menge,
            ["UmrechnungVPK1"] = 1,
            ["Menge"] = (double)menge,
            ["PreisEinheit"] = article == null || Number(article[2]) <= 0 ? 1 : Number(article[2]),
            [inclusive ? "PreisInklOW" : "PreisOW"] = price,
            ["PreisEingabeInkl"] = inclusive,
            ["MwStID"] = article?[1] ?? offer[7],
            ["ZeilenText"] = lineText,
            ["ZeilenTextNoHTML"] = NoHtml(lineText),
            ["DepotID"] = offer[0],
            ["DokZustandID"] = offer[1],
            ["SortierDatum"] = Date(date),
            ["LieferungKomplett"] = p_Komplettlieferung ?? 0,
            ["CreateUser"] = session.ClientInfo,
        });

        if (p_Stuecklisteexplosion == 1 && artId != null)
        {
            string S(string property) => Schema.Column("STUECKLISTEN", property);
            string T(string property) => Schema.Column("STUECKLISTENDETAIL", property);
            var stuId = session.Query($"""
                SELECT "{S("ID")}" FROM STUECKLISTEN WHERE "{S("ArtID")}" = $1 ORDER BY "{S("HauptVariante")}" DESC, "{S("Variante")}" LIMIT 1
                """, artId).FirstOrDefault()?[0];
            if (stuId != null)
            {
                session.Run($"""UPDATE ANGEBOTEBEWEGUNGEN SET "{B("StuID")}" = $1 WHERE "{B("ID")}" = $2""", stuId, bewId);
                var parts = session.Query($"""
                    SELECT "{T("ArtID")}", "{T("MassID")}", "{T("Menge")}", "{T("MengeArt")}" FROM STUECKLISTENDETAIL
                    WHERE "{T("StuID")}" = $1 ORDER BY "{T("Position")}"
                    """, stuId);
                foreach (var part in parts)
                {
                    var partMenge = Number(part[2]) * menge;
                    var partPrice = Price(session, p_Firmaid, part[0] as string, offer[3], offer[4], date, partMenge);
                    Createangstu(session, p_Firmaid, bewId, part[0] as string, part[1] as string, partMenge, Number(part[3]), partPrice,
                        0, 0, 0, 0, 0, session.ClientInfo, ref p_Errorstring, ref p_Warningstring);
                    if (p_Errorstring != null)
                    {
                        return null;
                    }
                }
            }
        }
        return bewId;
    }

    /// <summary>
    /// Adds a part line to the offer line p_Angbewid at the next position: the article in the unit
    /// p_Massid (else the article's), quantity, quantity kind, price and line discounts as given,
    /// its total (price x quantity / price unit, less the discounts one after another), the
    /// line's depot. Gives the new part line's id; refuses (p_Errorstring) an unknown offer line
    /// or article.
    /// </summary>
    public static string? Createangstu(ServerConnection session, string? p_Firmaid, string? p_Angbewid, string? p_Artid, string? p_Massid,
        decimal? p_Menge, decimal? p_Mengeart, decimal? p_Preis, decimal? p_Zeilenrabatt1, decimal? p_Zeilenrabatt2, decimal? p_Zeilenrabatt3,
        decimal? p_Zeilenrabatt4, decimal? p_Zeilenrabatt5, string? p_Benid, ref string? p_Errorstring, ref string? p_Warningstring)
    {
        string B(string property) => Schema.Column("ANGEBOTEBEWEGUNGEN", property);
        string S(string property) => Schema.Column("ANGEBOTESTUECKLISTEN", property);
        p_Errorstring = null;

        var line = session.Query($"""
            SELECT "{B("DepotID")}" FROM ANGEBOTEBEWEGUNGEN WHERE "{B("ID")}" = $1 AND "{B("FirmaID")}" = $2
            """, p_Angbewid, p_Firmaid).FirstOrDefault();
        if (line == null)
        {
            p_Errorstring = "Offer movement not found";
            return null;
        }
        var artId = Value(p_Artid);
        var article = Article(session, artId);
        if (article == null)
        {
            p_Errorstring = "Article not found";
            return null;
        }

        var menge = p_Menge ?? 0;
        var preis = p_Preis ?? 0;
        var unit = Number(article[2]) <= 0 ? 1 : Number(article[2]);
        decimal[] discounts = [p_Zeilenrabatt1 ?? 0, p_Zeilenrabatt2 ?? 0, p_Zeilenrabatt3 ?? 0, p_Zeilenrabatt4 ?? 0, p_Zeilenrabatt5 ?? 0];
        var total = discounts.Aggregate(preis * menge / unit, (amount, discount) => amount * (100 - discount) / 100);
        var position = Convert.ToInt32(session.Query($"""
            SELECT COALESCE(MAX("{S("Position")}"), 0) + 1 FROM ANGEBOTESTUECKLISTEN WHERE "{S("AngBewID")}" = $1
            """, p_Angbewid)[0][0], CultureInfo.InvariantCulture);
        var massId = Value(p_Massid) ?? article[0];

        var stuId = NewId(session, p_Firmaid, "ANGEBOTESTUECKLISTEN");
        Insert(session, "ANGEBOTESTUECKLISTEN", new()
        {
            ["ID"] = stuId,
            ["FirmaID"] = p_Firmaid,
            ["AngBewID"] = p_Angbewid,
            ["Position"] = position,
            ["ArtID"] = artId,
            ["MassID"] = massId,
            ["MassIDVPK1"] = massId,
            ["MengeVPK1"] = (double)menge,
            ["UmrechnungVPK1"] = 1,
            ["Menge"] = (double)menge,
            ["MengeArt"] = (int)(p_Mengeart ?? 0),
            ["MengeFaktor"] = 1,
            ["PreisEinheit"] = unit,
            ["PreisOW"] = preis,
            ["GesamtPreisOW"] = Math.Round(total, 2, MidpointRounding.AwayFromZero),
            ["ZeilenRabatt1"] = (double)discounts[0],
            ["ZeilenRabatt2"] = (double)discounts[1],
            ["ZeilenRabatt3"] = (double)discounts[2],
            ["ZeilenRabatt4"] = (double)discounts[3],
            ["ZeilenRabatt5"] = (double)discounts[4],
            ["DepotID"] = line[0],
            ["CreateUser"] = p_Benid,
        });
        return stuId;
    }

    /// <summary>
    /// The offer's document (DOKUMENTE, flagged as an offer, with the given values) and header
    /// (ANGEBOTE) with the next number of the register in the fiscal year p_Angkjahr; depot,
    /// document state and group, price entry with VAT, language and transport reason come from
    /// the register. Refuses (errorString) an unknown offer register.
    /// </summary>
    private static string? Create(ServerConnection session, string? firmaId, string? regId, string? kjahr, DateTime? datum, string? betreff,
        Dictionary<string, object?> document, ref string? errorString)
    {
        string R(string property) => Schema.Column("REGISTER", property);
        string A(string property) => Schema.Column("ANGEBOTE", property);

        var register = session.Query($"""
            SELECT "{R("DepotID1")}", "{R("DokZustandID")}", "{R("DokGruppeID")}", "{R("PreisEingabeInkl")}", "{R("KorrSprID")}", "{R("VKTransportID")}"
            FROM REGISTER WHERE "{R("ID")}" = $1 AND "{R("FirmaID")}" = $2 AND "{R("Art")}" = $3
            """, regId, firmaId, RegisterArtAngebot).FirstOrDefault();
        if (register == null)
        {
            errorString = "Register not found";
            return null;
        }

        var date = Date(datum ?? DateTime.Today);
        var number = Convert.ToInt64(session.Query($"""
            SELECT COALESCE(MAX("{A("Nummer")}"), 0) + 1 FROM ANGEBOTE
            WHERE "{A("FirmaID")}" = $1 AND "{A("AngRegID")}" = $2 AND TRIM("{A("KJahr")}") = TRIM($3)
            """, firmaId, regId, kjahr)[0][0], CultureInfo.InvariantCulture);

        var dokId = NewId(session, firmaId, "DOKUMENTE");
        document["ID"] = dokId;
        document["FirmaID"] = firmaId;
        document["Datum"] = date;
        document["Kjahr"] = kjahr;
        document["DokEKVKRegID"] = regId;
        document["EKVKNummer"] = number;
        document["Angebot"] = true;
        document["DepotID"] = register[0];
        document["DokZustandID"] = register[1];
        document["DokGruppeID"] = register[2];
        document["PreisEingabeInkl"] = Number(register[3]) != 0;
        document["KorrSprID"] = register[4];
        document["VKTransportID"] = register[5];
        document["KursDivi"] = 1;
        document["KursMulti"] = 1;
        document["CreateUser"] = session.ClientInfo;
        Insert(session, "DOKUMENTE", document);

        var angId = NewId(session, firmaId, "ANGEBOTE");
        Insert(session, "ANGEBOTE", new()
        {
            ["ID"] = angId,
            ["FirmaID"] = firmaId,
            ["AngRegID"] = regId,
            ["KJahr"] = kjahr,
            ["Nummer"] = number,
            ["DokID"] = dokId,
            ["Betreff"] = Value(betreff),
            ["SortierDatum"] = date,
            ["CreateUser"] = session.ClientInfo,
        });
        return angId;
    }

    /// <summary>
    /// The article's valid sales price for currency, price key, date and quantity (PackPreise);
    /// 0 when there is none.
    /// </summary>
    private static decimal Price(ServerConnection session, string? firmaId, string? artId, object? waehrId, object? preisSchlId, DateTime date, decimal menge) =>
        PackPreise.Getdefaultvkpreis(session, firmaId, artId, waehrId as string, preisSchlId as string,
            date.ToString("yyyyMMdd", CultureInfo.InvariantCulture), menge) ?? 0;
}
