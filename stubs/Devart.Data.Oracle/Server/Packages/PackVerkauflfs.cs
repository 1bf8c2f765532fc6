// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackVerkauflfs.
using System.Globalization;
using static Devart.Data.Oracle.Server.Rows;

namespace Devart.Data.Oracle.Server.Packages;

internal static class PackVerkauflfs
{
    /// <summary>
    /// Creates a sales delivery note with the invoice template p_Fakschabid in the fiscal year
    /// p_Vklfskjahr: its document (DOKUMENTE, flagged as a delivery note) and header
    /// (VKLIEFERSCHEINE) with the number p_Vklfsnummer, else the next number of the template's
    /// register (else of the template) in the year; gives the new id. Document kind, registers,
    /// price entry with VAT, language and document state come from the template; depot, counter
    /// depot and transport reason from the template when not given; the stock template from the
    /// template's register. With a customer p_Kunid: the invoice carrier defaults to the
    /// customer's (else the customer itself), the shipping address to the customer's (unless
    /// p_Defaultkzusadrempty), and currency, price key, payment type, VAT code, agent, delivery
    /// condition, shipment method and medium come from the customer. Refuses (p_Errorstring) an
    /// unknown template or customer.
    /// </summary>
    public static string? Createvklfs(ServerConnection session, string? p_Firmaid, string? p_Fakschabid, string? p_Vklfskjahr,
        ref string? p_Kunid, ref string? p_Kunrechntraegerid, ref string? p_Kzusadrid, ref string? p_Liefid, string? p_Vktransportid,
        string? p_Doknummer, DateTime? p_Datum, ref string? p_Depotid, ref string? p_Gegendepotid, ref string? p_Errorstring,
        ref string? p_Warningstring, decimal? p_Commit, decimal? p_Vklfsnummer, decimal? p_Defaultkzusadrempty)
    {
        string F(string property) => Schema.Column("FAKTURIERSCHABLONEN", property);
        string R(string property) => Schema.Column("REGISTER", property);
        string K(string property) => Schema.Column("KUNDEN", property);
        string V(string property) => Schema.Column("VKLIEFERSCHEINE", property);
        p_Errorstring = null;
        p_Warningstring = null;

        var template = session.Query($"""
            SELECT f."{F("DokumentArt")}", f."{F("VKLfsRegID")}", f."{F("MwStRegID")}", f."{F("DepotID")}", f."{F("GegenDepotID")}",
                f."{F("VKTransportID")}", f."{F("PreisEingabeInkl")}", f."{F("KorrSprID")}", f."{F("DokZustandID")}", r."{R("LagerSchabID1")}"
            FROM FAKTURIERSCHABLONEN f LEFT JOIN REGISTER r ON r."{R("ID")}" = f."{F("VKLfsRegID")}"
            WHERE f."{F("ID")}" = $1 AND f."{F("FirmaID")}" = $2
            """, p_Fakschabid, p_Firmaid).FirstOrDefault();
        if (template == null)
        {
            p_Errorstring = "Invoice template not found";
            return null;
        }

        var document = new Dictionary<string, object?>();
        p_Kunid = Value(p_Kunid);
        if (p_Kunid != null)
        {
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
            p_Kzusadrid = Value(p_Kzusadrid) ?? ((p_Defaultkzusadrempty ?? 0) != 0 ? null : customer[1] as string);
            document["WaehrID"] = customer[2];
            document["PreisSchlID"] = customer[3];
            document["ZArtID"] = customer[4];
            document["MwStID"] = customer[5];
            document["VertrID"] = customer[6];
            document["LiefBedID"] = customer[7];
            document["VersArtID"] = customer[8];
            document["VersMittelID"] = customer[9];
        }
        else
        {
            p_Kunrechntraegerid = Value(p_Kunrechntraegerid);
            p_Kzusadrid = Value(p_Kzusadrid);
        }
        p_Liefid = Value(p_Liefid);
        p_Depotid = Value(p_Depotid) ?? template[3] as string;
        p_Gegendepotid = Value(p_Gegendepotid) ?? template[4] as string;

        var number = (long)(p_Vklfsnummer ?? 0);
        if (number <= 0)
        {
            number = Convert.ToInt64(session.Query($"""
                SELECT COALESCE(MAX("{V("Nummer")}"), 0) + 1 FROM VKLIEFERSCHEINE
                WHERE "{V("FirmaID")}" = $1 AND TRIM("{V("KJahr")}") = TRIM($2)
                  AND CASE WHEN $3 IS NULL THEN "{V("FakSchabID")}" = $4 ELSE "{V("VKLfsRegID")}" = $3 END
                """, p_Firmaid, p_Vklfskjahr, template[1], p_Fakschabid)[0][0], CultureInfo.InvariantCulture);
        }

        var dokId = NewId(session, p_Firmaid, "DOKUMENTE");
        document["ID"] = dokId;
        document["FirmaID"] = p_Firmaid;
        document["Datum"] = Date(p_Datum ?? DateTime.Today);
        document["Nummer"] = Value(p_Doknummer);
        document["Kjahr"] = p_Vklfskjahr;
        document["DokEKVKRegID"] = template[1];
        document["EKVKSchabID"] = p_Fakschabid;
        document["EKVKNummer"] = number;
        document["EKVKDokumentArt"] = template[0];
        document["VKLieferschein"] = true;
        document["KunID"] = p_Kunid;
        document["KunRechnTraegerID"] = p_Kunrechntraegerid;
        document["KzusAdrID"] = p_Kzusadrid;
        document["LiefID"] = p_Liefid;
        document["DepotID"] = p_Depotid;
        document["GegenDepotID"] = p_Gegendepotid;
        document["VKTransportID"] = Value(p_Vktransportid) ?? template[5];
        document["PreisEingabeInkl"] = Number(template[6]) != 0;
        document["KorrSprID"] = template[7];
        document["DokZustandID"] = template[8];
        document["LagerSchabID"] = template[9];
        document["KursDivi"] = 1;
        document["KursMulti"] = 1;
        document["CreateUser"] = session.ClientInfo;
        Insert(session, "DOKUMENTE", document);

        var vklfsId = NewId(session, p_Firmaid, "VKLIEFERSCHEINE");
        Insert(session, "VKLIEFERSCHEINE", new()
        {
            ["ID"] = vklfsId,
            ["FirmaID"] = p_Firmaid,
            ["VKLfsRegID"] = template[1],
            ["DokID"] = dokId,
            ["KJahr"] = p_Vklfskjahr,
            ["Nummer"] = number,
            ["FakSchabID"] = p_Fakschabid,
            ["DokumentArt"] = template[0],
            ["MwStRegID"] = template[2],
            ["CreateUser"] = session.ClientInfo,
        });
        return vklfsId;
    }

    /// <summary>
    /// Adds a line to the delivery note p_Vklfsid at the next position and gives its id: the
    /// article's unit and VAT code (else the document's), the quantity, the text p_Text (else the
    /// article's text in the document's language), the price p_Preis (else the article's valid
    /// sales price, PackPreise) entered with VAT when p_Inklmwst (else as the document says), and
    /// the document's depots. Gives NULL (no line) for a delivery note or article that does not
    /// exist.
    /// </summary>
    public static string? Addvklfsbewegung(ServerConnection session, string? p_Firmaid, string? p_Vklfsid, string? p_Artid, string? p_Artmatrixid,
        decimal? p_Menge, decimal? p_Commit, string? p_Text, decimal? p_Preis, decimal? p_Inklmwst)
    {
        string V(string property) => Schema.Column("VKLIEFERSCHEINE", property);
        string D(string property) => Schema.Column("DOKUMENTE", property);
        string B(string property) => Schema.Column("VKLIEFERSCHEINEBEWEGUNGEN", property);

        var note = session.Query($"""
            SELECT d."{D("DepotID")}", d."{D("GegenDepotID")}", d."{D("PreisEingabeInkl")}", d."{D("WaehrID")}", d."{D("PreisSchlID")}",
                d."{D("Datum")}", d."{D("KorrSprID")}", d."{D("MwStID")}"
            FROM VKLIEFERSCHEINE v LEFT JOIN DOKUMENTE d ON d."{D("ID")}" = v."{V("DokID")}"
            WHERE v."{V("ID")}" = $1 AND v."{V("FirmaID")}" = $2
            """, p_Vklfsid, p_Firmaid).FirstOrDefault();
        var artId = Value(p_Artid);
        var article = Article(session, artId);
        if (note == null || (artId != null && article == null))
        {
            return null;
        }

        var menge = p_Menge ?? 0;
        var date = note[5] is string text ? DateTime.Parse(text, CultureInfo.InvariantCulture) : DateTime.Today;
        var price = p_Preis ?? (artId == null ? 0 : PackPreise.Getdefaultvkpreis(session, p_Firmaid, artId, note[3] as string, note[4] as string,
            date.ToString("yyyyMMdd", CultureInfo.InvariantCulture), menge) ?? 0);
        var inclusive = p_Inklmwst == null ? Number(note[2]) != 0 : p_Inklmwst != 0;
        var lineText = Value(p_Text) ?? (artId == null ? null : ArticleText(session, artId, note[6] as string));
        var position = Convert.ToInt32(session.Query($"""
            SELECT COALESCE(MAX("{B("Position")}"), 0) + 1 FROM VKLIEFERSCHEINEBEWEGUNGEN WHERE "{B("VKLfsID")}" = $1
            """, p_Vklfsid)[0][0], CultureInfo.InvariantCulture);

        var bewId = NewId(session, p_Firmaid, "VKLIEFERSCHEINEBEWEGUNGEN");
        Insert(session, "VKLIEFERSCHEINEBEWEGUNGEN", new()
        {
            ["ID"] = bewId,
            ["FirmaID"] = p_Firmaid,
            ["VKLfsID"] = p_Vklfsid,
            ["Position"] = position,
            ["ArtID"] = artId,
            ["ArtMatrixID"] = Value(p_Artmatrixid),
            ["MassID"] = article?[0],
            ["MassIDVPK1"] = article?[0],
            ["MengeVPK1"] = (double)menge,
            ["UmrechnungVPK1"] = 1,
            ["Menge"] = (double)menge,
            ["LagerMenge"] = (double)menge,
            ["PreisEinheit"] = article == null || Number(article[2]) <= 0 ? 1 : Number(article[2]),
            [inclusive ? "PreisInklOW" : "PreisOW"] = price,
            ["PreisEingabeInkl"] = inclusive,
            ["MwStID"] = article?[1] ?? note[7],
            ["ZeilenText"] = lineText,
            ["ZeilenTextNoHTML"] = NoHtml(lineText),
            ["DepotID"] = note[0],
            ["GegenDepotID"] = note[1],
            ["CreateUser"] = session.ClientInfo,
        });
        return bewId;
    }
}
