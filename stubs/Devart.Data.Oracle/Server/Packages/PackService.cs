// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackService.
using static Devart.Data.Oracle.Server.Rows;

namespace Devart.Data.Oracle.Server.Packages;

internal static class PackService
{
    /// <summary>
    /// Books the activity's spare parts in stock: each part with a depot gets one stock movement
    /// (LAGERBEWEGUNGEN) out of its depot (direction 1, outgoing: sign -1) or into it (sign 1), of
    /// its article, unit, quantity and booking date, linked by AktErsatzLagerBewID; a part booked
    /// before has its movement booked anew, so changed quantities count once. The number of parts
    /// booked.
    /// </summary>
    public static decimal? Updatelager(ServerConnection session, string? p_Firmaid, string? p_Aktid, decimal? p_Commit)
    {
        var parts = session.Query("""
            SELECT AktErsatzID, ArtID, DepotID, MassID, AktErsatzMenge, AktErsatzRichtung, AktErsatzBuchungsDatum, LagerBewID
            FROM AKTERSATZTEILE WHERE AktID = $1 AND DepotID IS NOT NULL
            """, p_Aktid);
        foreach (var part in parts)
        {
            if (part[7] != null)
            {
                session.Run("DELETE FROM LAGERBEWEGUNGEN WHERE LagerBewID = $1", part[7]);
            }
            var movementId = PackService1.Insert(session, "LAGERBEWEGUNGEN", "LagerBewID", p_Firmaid, new()
            {
                ["ArtID"] = part[1],
                ["DepotID"] = part[2],
                ["MassID"] = part[3],
                ["LagerBewMenge"] = part[4],
                ["LagerBewRichtung"] = part[5],
                ["LagerBewVorzeichen"] = Convert.ToInt64(part[5]) == 1 ? -1 : 1,
                ["LagerBewDatum"] = part[6],
            });
            session.Run("UPDATE AKTERSATZTEILE SET LagerBewID = $1 WHERE AktErsatzID = $2", movementId, part[0]);
        }
        return parts.Count;
    }

    /// <summary>
    /// The price of an article on a ticket's activity: the valid price (PackPreise.ValidPrice) of
    /// the article for the currency and price key of the ticket's document, else of its customer
    /// (the price key p_Preisschlid when one is given), on the document's date: its amount, first
    /// two discounts and price unit; NULL when there is none.
    /// </summary>
    public static void Getpreis(ServerConnection session, string? p_Tckid, string? p_Aktid, string? p_Artid, decimal? p_Npreisart, string? p_Massid, string? p_Mwstid,
        out decimal? p_Preis, out decimal? p_Rabatt1, out decimal? p_Rabatt2, out decimal? p_Preispreiseinheit, string? p_Preisschlid)
    {
        string T(string property) => Schema.Column("TICKETS", property);
        string D(string property) => Schema.Column("DOKUMENTE", property);
        string K(string property) => Schema.Column("KUNDEN", property);
        string C(string property) => Schema.Column("PREISE", property);
        p_Preis = p_Rabatt1 = p_Rabatt2 = p_Preispreiseinheit = null;

        var ticket = session.Query($"""
            SELECT t."{T("FirmaID")}", COALESCE(d."{D("WaehrID")}", k."{K("WaehrID")}"), COALESCE(d."{D("PreisSchlID")}", k."{K("PreisSchlID")}"), d."{D("Datum")}"
            FROM TICKETS t LEFT JOIN DOKUMENTE d ON d."{D("ID")}" = t."{T("DokID")}" LEFT JOIN KUNDEN k ON k."{K("ID")}" = d."{D("KunID")}"
            WHERE t."{T("ID")}" = $1
            """, p_Tckid).FirstOrDefault();
        if (ticket == null)
        {
            return;
        }
        var date = ticket[3] is string text ? DateTime.Parse(text, System.Globalization.CultureInfo.InvariantCulture) : DateTime.Today;
        var price = PackPreise.ValidPrice(session, $"\"{C("Betrag")}\", \"{C("Rabatt1")}\", \"{C("Rabatt2")}\", \"{C("PreisEinheit")}\"",
            ticket[0] as string, p_Artid, ticket[1] as string, Value(p_Preisschlid) ?? ticket[2] as string, date, null);
        if (price != null)
        {
            (p_Preis, p_Rabatt1, p_Rabatt2, p_Preispreiseinheit) = (Number(price[0]), Number(price[1]), Number(price[2]), Number(price[3]));
        }
    }
}
