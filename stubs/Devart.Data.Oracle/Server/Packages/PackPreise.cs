// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackPreise.
using System.Globalization;
using static Devart.Data.Oracle.Server.Rows;

namespace Devart.Data.Oracle.Server.Packages;

internal static class PackPreise
{
    private static string C(string property) => Schema.Column("PREISE", property);

    /// <summary>
    /// The general price (no customer, supplier or promotion) of level 1 of an article for a
    /// currency and price key that is valid on the date: of the largest quantity break up to the
    /// quantity (without a quantity, of the smallest break), the latest beginning first. Gives the
    /// columns asked for, or null when there is none.
    /// </summary>
    internal static object?[]? ValidPrice(ServerConnection session, string columns, string? firmaId, string? artId, string? waehrId, string? preisSchlId, DateTime date, decimal? menge) =>
        session.Query($"""
            SELECT {columns} FROM PREISE
            WHERE "{C("FirmaID")}" = $1 AND "{C("ArtID")}" = $2 AND "{C("WaehrID")}" = $3 AND "{C("PreisSchlID")}" = $4
              AND "{C("DatumVon")}" <= $5 AND "{C("DatumBis")}" >= $5 AND "{C("Ebene")}" = 1
              AND IFNULL(TRIM("{C("KunID")}"), '') = '' AND IFNULL(TRIM("{C("LiefID")}"), '') = '' AND IFNULL(TRIM("{C("AktID")}"), '') = ''
              AND ($6 IS NULL OR "{C("AbMenge")}" <= $6)
            ORDER BY CASE WHEN $6 IS NULL THEN "{C("AbMenge")}" ELSE -"{C("AbMenge")}" END, "{C("DatumVon")}" DESC
            LIMIT 1
            """, firmaId, artId, waehrId, preisSchlId, Date(date.Date), menge).FirstOrDefault();

    /// <summary>
    /// The price unit of the article's valid price (see ValidPrice) for currency, price key and
    /// date; p_Preisvorschlag when there is no such price.
    /// </summary>
    public static decimal? Getpreiseinheit(ServerConnection session, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, DateTime? p_Preisdatum, decimal? p_Preisvorschlag)
    {
        var price = ValidPrice(session, $"\"{C("PreisEinheit")}\"", p_Firmaid, p_Artid, p_Waehrid, p_Preisschlid, p_Preisdatum ?? DateTime.Today, null);
        return price?[0] == null ? p_Preisvorschlag : Number(price[0]);
    }

    /// <summary>
    /// The amount of the article's valid sales price (see ValidPrice) for currency, price key, date
    /// ("yyyyMMdd", as the callers pass it) and quantity; NULL when there is none.
    /// </summary>
    public static decimal? Getdefaultvkpreis(ServerConnection session, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, decimal? p_Preisabmenge)
    {
        var date = DateTime.TryParseExact(p_Preisdatum, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed) ? parsed : DateTime.Today;
        var price = ValidPrice(session, $"\"{C("Betrag")}\"", p_Firmaid, p_Artid, p_Waehrid, p_Preisschlid, date, p_Preisabmenge);
        return price == null ? null : Number(price[0]);
    }

    /// <summary>
    /// Recalculates the price Cpreisid when it depends on another price (VonArt not 0), then, with
    /// p_Recalcabhpreise = 1, the prices that depend on it (and with Nrekursiv = 1 the prices that
    /// depend on those, and so on). A dependent price takes its amount from the price of the same
    /// article whose price key is its PreisVonPreisSchlID, of its PreisVonWaehrID (else its own
    /// currency) and of level VonPreisEbene, for the same or no customer and supplier, valid when
    /// it begins and of the largest quantity break up to its own: that amount plus Prozent1 percent
    /// plus Differenz, times KursMulti / KursDivi when the currencies differ, rounded to a multiple
    /// of Rundung when one is set.
    /// </summary>
    public static void Berechneabhaengigkeiten(ServerConnection session, string? Cpreisid, decimal? Nrekursiv, decimal? p_Recalcabhpreise)
    {
        var done = new HashSet<string>();
        Recalculate(session, Cpreisid, done);
        if (p_Recalcabhpreise == 1)
        {
            RecalculateDependents(session, Cpreisid, Nrekursiv == 1, done);
        }
    }

    private static void RecalculateDependents(ServerConnection session, string? preisId, bool recursive, HashSet<string> done)
    {
        var dependents = session.Query($"""
            SELECT d."{C("ID")}" FROM PREISE p
            JOIN PREISE d ON d."{C("FirmaID")}" = p."{C("FirmaID")}" AND d."{C("ArtID")}" = p."{C("ArtID")}"
              AND d."{C("PreisVonPreisSchlID")}" = p."{C("PreisSchlID")}" AND d."{C("VonPreisEbene")}" = p."{C("Ebene")}"
              AND COALESCE(NULLIF(TRIM(d."{C("PreisVonWaehrID")}"), ''), d."{C("WaehrID")}") = p."{C("WaehrID")}"
              AND d."{C("DatumVon")}" BETWEEN p."{C("DatumVon")}" AND p."{C("DatumBis")}"
            WHERE p."{C("ID")}" = $1 AND d."{C("VonArt")}" <> 0 AND d."{C("ID")}" <> p."{C("ID")}"
            """, preisId).Select(q => (string)q[0]!).ToList();
        foreach (var dependent in dependents.Where(q => !done.Contains(q)))
        {
            Recalculate(session, dependent, done);
            if (recursive)
            {
                RecalculateDependents(session, dependent, true, done);
            }
        }
    }

    private static void Recalculate(ServerConnection session, string? preisId, HashSet<string> done)
    {
        done.Add(preisId ?? "");
        var source = session.Query($"""
            SELECT s."{C("Betrag")}", s."{C("WaehrID")}" <> d."{C("WaehrID")}", d."{C("Prozent1")}", d."{C("Differenz")}",
                   d."{C("KursMulti")}", d."{C("KursDivi")}", d."{C("Rundung")}"
            FROM PREISE d
            JOIN PREISE s ON s."{C("FirmaID")}" = d."{C("FirmaID")}" AND s."{C("ArtID")}" = d."{C("ArtID")}"
              AND s."{C("PreisSchlID")}" = d."{C("PreisVonPreisSchlID")}" AND s."{C("Ebene")}" = d."{C("VonPreisEbene")}"
              AND s."{C("WaehrID")}" = COALESCE(NULLIF(TRIM(d."{C("PreisVonWaehrID")}"), ''), d."{C("WaehrID")}")
              AND IFNULL(TRIM(s."{C("KunID")}"), '') IN ('', IFNULL(TRIM(d."{C("KunID")}"), ''))
              AND IFNULL(TRIM(s."{C("LiefID")}"), '') IN ('', IFNULL(TRIM(d."{C("LiefID")}"), ''))
              AND s."{C("DatumVon")}" <= d."{C("DatumVon")}" AND s."{C("DatumBis")}" >= d."{C("DatumVon")}"
              AND s."{C("AbMenge")}" <= d."{C("AbMenge")}" AND s."{C("ID")}" <> d."{C("ID")}"
            WHERE d."{C("ID")}" = $1 AND d."{C("VonArt")}" <> 0
            ORDER BY s."{C("AbMenge")}" DESC, s."{C("DatumVon")}" DESC
            LIMIT 1
            """, preisId).FirstOrDefault();
        if (source == null)
        {
            return;
        }

        var amount = Number(source[0]) * (1 + Number(source[2]) / 100) + Number(source[3]);
        if (Number(source[1]) != 0)
        {
            var multi = Number(source[4]);
            var divi = Number(source[5]);
            amount = amount * (multi == 0 ? 1 : multi) / (divi == 0 ? 1 : divi);
        }
        var rounding = Number(source[6]);
        if (rounding > 0)
        {
            amount = Math.Round(amount / rounding, MidpointRounding.AwayFromZero) * rounding;
        }

        session.Run($"""
            UPDATE PREISE SET "{C("Betrag")}" = $2, "{C("UpdateDate")}" = datetime('now','localtime'), "{C("UpdateUser")}" = $3
            WHERE "{C("ID")}" = $1
            """, preisId, amount, session.ClientInfo);
    }
}
