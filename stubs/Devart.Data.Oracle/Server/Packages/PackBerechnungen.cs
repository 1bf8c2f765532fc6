// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackBerechnungen.
using System.Globalization;
using static Devart.Data.Oracle.Server.Rows;

namespace Devart.Data.Oracle.Server.Packages;

internal static class PackBerechnungen
{
    /// <summary>
    /// The documents' tables: the header table (whose DokID is the DOKUMENTE row), the movement
    /// table and the movement's property holding the header's id.
    /// </summary>
    private static readonly (string Header, string Movements, string HeaderId)[] Documents =
    [
        ("ANGEBOTE", "ANGEBOTEBEWEGUNGEN", "AngID"),
        ("AUFTRAEGE", "AUFTRAEGEBEWEGUNGEN", "AufID"),
        ("VKLIEFERSCHEINE", "VKLIEFERSCHEINEBEWEGUNGEN", "VKLfsID"),
        ("VKRECHNUNGEN", "VKRECHNUNGENBEWEGUNGEN", "VKRecID"),
        ("BESTELLUNGEN", "BESTELLUNGENBEWEGUNGEN", "BestID"),
        ("EKLIEFERSCHEINE", "EKLIEFERSCHEINEBEWEGUNGEN", "EKLfsID"),
        ("EKRECHNUNGEN", "EKRECHNUNGENBEWEGUNGEN", "EKRecID"),
    ];

    /// <summary>
    /// Calculates a document again from its movements. Each movement: price x quantity / price
    /// unit (the price itself when it is the total price), less the line discounts in percent one
    /// after another and the absolute line discount, gives the total of the price entered (with
    /// or without VAT, PreisEingabeInkl); the VAT percent of the movement's VAT code gives the
    /// other price and total; GesamtNettoOW is the total's share after the invoice discounts. The
    /// document: the invoice discounts in percent one after another and the absolute one on the
    /// sum of the totals (RechnRabattBetragOW), the VAT base (sum of the shares) and the VAT
    /// (per VAT code on its base). Amounts round to the decimals of the document's currency
    /// (2 without one). Each amount also goes into its home-currency (HW) column, times KursMulti /
    /// KursDivi of the document (1 without a rate). A document that does not exist is left alone.
    /// </summary>
    public static void Berechnungwithoutcommit(ServerConnection session, string? p_Firmaid, string? p_Dokid)
    {
        string D(string property) => Schema.Column("DOKUMENTE", property);
        string W(string property) => Schema.Column("WAEHRUNGEN", property);
        string M(string property) => Schema.Column("MWSTKODES", property);

        var document = session.Query($"""
            SELECT d."{D("RechnungsRabatt1")}", d."{D("RechnungsRabatt2")}", d."{D("RechnungsRabatt3")}",
                   d."{D("RechnungsRabatt4")}", d."{D("RechnungsRabatt5")}", d."{D("RechnungsRabattAbsOW")}", w."{W("Dezimalstellen")}",
                   d."{D("KursMulti")}", d."{D("KursDivi")}"
            FROM DOKUMENTE d LEFT JOIN WAEHRUNGEN w ON w."{W("ID")}" = d."{D("WaehrID")}"
            WHERE d."{D("ID")}" = $1
            """, p_Dokid);
        if (document.Count == 0)
        {
            return;
        }
        var decimals = document[0][6] == null ? 2 : (int)Number(document[0][6]);
        decimal Round(decimal value) => Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        var rate = Number(document[0][8]) == 0 ? 1 : Number(document[0][7]) / Number(document[0][8]);

        var lines = new List<(string Table, string Id, string? MwStId, decimal Percent, decimal Total)>();
        foreach (var (header, movements, headerId) in Documents)
        {
            string H(string property) => Schema.Column(header, property);
            string B(string property) => Schema.Column(movements, property);
            var rows = session.Query($"""
                SELECT b."{B("ID")}", b."{B("Menge")}", b."{B("PreisEinheit")}", b."{B("PreisOW")}", b."{B("PreisInklOW")}",
                       b."{B("PreisEingabeInkl")}", b."{B("PreisIstGesamtpreis")}", b."{B("ZeilenRabatt1")}", b."{B("ZeilenRabatt2")}",
                       b."{B("ZeilenRabatt3")}", b."{B("ZeilenRabatt4")}", b."{B("ZeilenRabatt5")}", b."{B("ZeilenRabattAbsOW")}",
                       b."{B("MwStID")}", m."{M("Prozent")}"
                FROM {movements} b
                JOIN {header} h ON h."{H("ID")}" = b."{B(headerId)}"
                LEFT JOIN MWSTKODES m ON m."{M("ID")}" = b."{B("MwStID")}"
                WHERE h."{H("DokID")}" = $1
                """, p_Dokid);
            foreach (var row in rows)
            {
                var inclusive = Number(row[5]) != 0;
                var percent = Number(row[14]);
                var price = Number(inclusive ? row[4] : row[3]);
                var unit = Number(row[2]) == 0 ? 1 : Number(row[2]);
                var amount = Number(row[6]) != 0 ? price : price * Number(row[1]) / unit;
                for (var i = 7; i <= 11; i++)
                {
                    amount *= (100 - Number(row[i])) / 100;
                }
                var total = Round(amount - Number(row[12]));
                var other = inclusive ? Round(total / (1 + percent / 100)) : Round(total * (1 + percent / 100));
                var otherPrice = inclusive ? price / (1 + percent / 100) : price * (1 + percent / 100);
                session.Run($"""
                    UPDATE {movements} SET "{B("GesamtPreisOW")}" = $1, "{B("GesamtPreisInklOW")}" = $2, "{B(inclusive ? "PreisOW" : "PreisInklOW")}" = $3,
                        "{B("GesamtPreisHW")}" = $5, "{B("GesamtPreisInklHW")}" = $6, "{B("PreisHW")}" = $7, "{B("PreisInklHW")}" = $8
                    WHERE "{B("ID")}" = $4
                    """, inclusive ? other : total, inclusive ? total : other, otherPrice, row[0], Round((inclusive ? other : total) * rate),
                    Round((inclusive ? total : other) * rate), (inclusive ? otherPrice : price) * rate, (inclusive ? price : otherPrice) * rate);
                lines.Add((movements, (string)row[0]!, row[13] as string, percent, inclusive ? other : total));
            }
        }

        var goods = lines.Sum(q => q.Total);
        var afterDiscounts = goods;
        for (var i = 0; i <= 4; i++)
        {
            afterDiscounts *= (100 - Number(document[0][i])) / 100;
        }
        afterDiscounts -= Number(document[0][5]);
        var share = goods == 0 ? 1 : afterDiscounts / goods;
        var nets = lines.Select(q => (q.MwStId, q.Percent, Net: Round(q.Total * share))).ToList();
        for (var i = 0; i < lines.Count; i++)
        {
            string B(string property) => Schema.Column(lines[i].Table, property);
            session.Run($"""UPDATE {lines[i].Table} SET "{B("GesamtNettoOW")}" = $1, "{B("GesamtNettoHW")}" = $3 WHERE "{B("ID")}" = $2""",
                nets[i].Net, lines[i].Id, Round(nets[i].Net * rate));
        }
        var basis = nets.Sum(q => q.Net);
        var vat = nets.GroupBy(q => q.MwStId).Sum(q => Round(q.Sum(s => s.Net) * q.First().Percent / 100));

        session.Run($"""
            UPDATE DOKUMENTE SET "{D("MwStGrundlageOW")}" = $1, "{D("MwStBetragOW")}" = $2, "{D("RechnRabattBetragOW")}" = $3,
                "{D("MwStGrundlageHW")}" = $5, "{D("MwStBetragHW")}" = $6, "{D("RechnRabattBetragHW")}" = $7
            WHERE "{D("ID")}" = $4
            """, basis, vat, goods - basis, p_Dokid, Round(basis * rate), Round(vat * rate), Round((goods - basis) * rate));
    }
}
