// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackService_Insert.
using System.Globalization;

namespace Devart.Data.Oracle.Server.Packages;

internal static class PackService_Insert
{
    /// <summary>
    /// Adds the article (with its serial number) to the ticket's articles (TICKETSARTIKEL) as the
    /// next position. The new id; NULL for an unknown ticket.
    /// </summary>
    public static string? Createticketartikel(ServerConnection session, string? p_Tckid, string? p_Artid, string? p_Snid, decimal? p_Upddateticket, decimal? p_Commit)
    {
        var ticket = session.Query("SELECT FirmaID FROM TICKETS WHERE TckID = $1", p_Tckid);
        if (ticket.Count == 0)
        {
            return null;
        }
        return PackService1.Insert(session, "TICKETSARTIKEL", "TckArtID", ticket[0][0] as string, new()
        {
            ["TckID"] = p_Tckid,
            ["ArtID"] = Rows.Value(p_Artid),
            ["Snid"] = Rows.Value(p_Snid),
            ["TckArtPosition"] = session.Query("SELECT COALESCE(MAX(TckArtPosition), 0) + 1 FROM TICKETSARTIKEL WHERE TckID = $1", p_Tckid)[0][0],
        });
    }

    /// <summary>
    /// Adds a spare part to the activity (AKTERSATZTEILE) as the next position: article with its
    /// measurement unit, serial number, text, quantity, depot, invoice type (else the activity's),
    /// contract, price key, direction (p_Ausbau) and booking date (p_Datum, yyyyMMdd); it is
    /// invoiced as the invoice type says for parts, a part going out (direction 1) not. The new
    /// id; NULL for an unknown activity.
    /// </summary>
    public static string? Createaktersatzteinausdatum(ServerConnection session, string? p_Firmaid, string? p_Aktid, string? p_Artid, string? p_Snid, string? p_Text,
        decimal? p_Menge, string? p_Depotid, string? p_Smfakartid, string? p_Smvertrid, string? p_Preisschlid, decimal? p_Ausbau, string? p_Datum, decimal? p_Commit)
    {
        var activity = session.Query("SELECT SMFakArtID FROM AKTIVITAETEN WHERE AktID = $1", p_Aktid);
        if (activity.Count == 0)
        {
            return null;
        }
        var invoiceTypeId = Rows.Value(p_Smfakartid) ?? activity[0][0] as string;
        var invoice = session.Query("SELECT SMFakArtFakturierenTeile FROM SMFAKTURIERARTEN WHERE SMFakArtID = $1", invoiceTypeId).FirstOrDefault()?[0];
        var massId = session.Query($"SELECT \"{Schema.Column("ARTIKEL", "MassID")}\" FROM ARTIKEL WHERE \"{Schema.Column("ARTIKEL", "ID")}\" = $1", p_Artid).FirstOrDefault()?[0];
        return PackService1.Insert(session, "AKTERSATZTEILE", "AktErsatzID", p_Firmaid, new()
        {
            ["AktID"] = p_Aktid,
            ["ArtID"] = Rows.Value(p_Artid),
            ["MassID"] = massId,
            ["Snid"] = Rows.Value(p_Snid),
            ["AktErsatzText"] = Rows.Value(p_Text),
            ["AktErsatzTextNoHTML"] = Rows.NoHtml(p_Text),
            ["AktErsatzMenge"] = p_Menge ?? 0,
            ["DepotID"] = Rows.Value(p_Depotid),
            ["SMFakArtID"] = invoiceTypeId,
            ["SMVertrID"] = Rows.Value(p_Smvertrid),
            ["PreisSchlID"] = Rows.Value(p_Preisschlid),
            ["AktErsatzRichtung"] = p_Ausbau ?? 0,
            ["AktErsatzBuchungsDatum"] = string.IsNullOrEmpty(p_Datum) ? DateTime.Today : DateTime.ParseExact(p_Datum, "yyyyMMdd", CultureInfo.InvariantCulture),
            ["AktErsatzPosition"] = session.Query("SELECT COALESCE(MAX(AktErsatzPosition), 0) + 1 FROM AKTERSATZTEILE WHERE AktID = $1", p_Aktid)[0][0],
            ["AktErsatzPreisEinheit"] = 1,
            ["AktErsatzFakturieren"] = p_Ausbau != 1 && Convert.ToInt64(invoice ?? 0L) != 0 ? 1 : 0,
        });
    }
}
