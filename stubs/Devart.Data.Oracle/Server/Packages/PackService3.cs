// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackService3.
using System.Globalization;

namespace Devart.Data.Oracle.Server.Packages;

internal static class PackService3
{
    /// <summary>
    /// Records a reading of the serial number's counter (SERIENNUMMERNZAEHLERBEW): date
    /// (yyyyMMdd), type, value, invalid and faulty flags, note, ticket and activity. The new id;
    /// NULL for an unknown counter.
    /// </summary>
    public static string? Create_Zaehlerstaende(ServerConnection session, string? p_Firmaid, string? p_Snzaehlid, string? p_Datum, decimal? p_Typ, decimal? p_Zaehlerstand,
        decimal? p_Ungueltig, decimal? p_Fehlerhaft, string? p_Bemerkung, string? p_Tckid, string? p_Aktid, decimal? p_Commit)
    {
        if (session.Query("SELECT 1 FROM SERIENNUMMERNZAEHLER WHERE SNZaehlID = $1", p_Snzaehlid).Count == 0)
        {
            return null;
        }
        return PackService1.Insert(session, "SERIENNUMMERNZAEHLERBEW", "SNZaehlBewID", p_Firmaid, new()
        {
            ["SNZaehlID"] = p_Snzaehlid,
            ["SNZaehlBewDatum"] = string.IsNullOrEmpty(p_Datum) ? DateTime.Today : DateTime.ParseExact(p_Datum, "yyyyMMdd", CultureInfo.InvariantCulture),
            ["SNZaehlBewTyp"] = p_Typ ?? 0,
            ["SNZaehlBewZaehlerStand"] = p_Zaehlerstand ?? 0,
            ["SNZaehlBewUnGueltig"] = p_Ungueltig ?? 0,
            ["SnZaehlBewFehlerhaft"] = p_Fehlerhaft ?? 0,
            ["SNZaehlBewBemerkung"] = Rows.Value(p_Bemerkung),
            ["TckID"] = Rows.Value(p_Tckid),
            ["AktID"] = Rows.Value(p_Aktid),
        });
    }
}
