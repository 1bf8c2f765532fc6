/*
 * Declares eighteen async wrappers, one for each function of a database package. Each takes the
 * DbContext first and p_Firmaid second. Every member returns a single string and has no output
 * parameters. Members come in families that share parameter lists. The four contact calls differ
 * only in the owner id that follows p_Firmaid: p_Fraid, p_Adrid, p_Kunid or p_Liefid.
 * CreateupdatekunrechntraegerAsync repeats the CreateupdatekundeAsync list with one extra id,
 * p_Kunrechntraegerid.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;


/// <summary>
/// Createvklieferschein1Async equals Createvklieferschein2Async plus two trailing decimals,
/// p_Commit and p_Vklfsnummer, and is the only member here that takes p_Commit.
/// UpdatevklieferscheinAsync takes the same header fields but names the record by p_Vklfsid instead
/// of p_Fakschabid and p_Vklfskjahr. UpdatevklfsbewAsync matches CreatevklfsbewAsync, with
/// p_Vklfsbewid in place of p_Vklfsid. Long runs of parameters share the type string, so arguments
/// passed positionally in the wrong order still compile, and named arguments keep each value tied
/// to its parameter.
/// </summary>
public interface IPack704
{
    /// <summary>
    /// Overload 0 : Function "CREATEUPDATEFRAECHTER" of package "PACK_$704". (Object ID 231303)
    /// </summary>
    Task<string> CreateupdatefraechterAsync(
       DbContext context,
       string p_Firmaid,
       string p_Fraid,
       string p_Frakode,
       string p_Adrkorrsprid,
       string p_Adrbezeichnung,
       string p_Adrzusatz,
       string p_Adrstrasse,
       string p_Landid,
       string p_Adrplz,
       string p_Adrort,
       string p_Adrprovinz,
       string p_Adrisonr,
       string p_Adrmwstnr,
       string p_Adrsteuernr,
       string p_Adrtelefon,
       string p_Adrtelefax,
       string p_Adremail,
       string p_Adrurl,
       string p_Frabemerkung,
       DateTime p_Fragesperrt,
       int p_Frainaktiv
    );

    /// <summary>
    /// Overload 1 : Function "CREATEUPDATEFRAKONTAKT" of package "PACK_$704". (Object ID 231305)
    /// </summary>
    Task<string> CreateupdatefrakontaktAsync(
        DbContext context,
        string p_Firmaid,
        string p_Fraid,
        string p_Kontaktid,
        string p_Kontaktkorrsprid,
        string p_Kontakttitel,
        string p_Kontaktvorname,
        string p_Kontaktnachname,
        string p_Kontaktbezeichnung,
        string p_Kontaktposition,
        string p_Kontakttelefon,
        string p_Kontakttelefax,
        string p_Kontaktemail,
        string p_Kontakturl,
        string p_Kontaktanredeadresse,
        string p_Kontaktanredebrief,
        DateTime p_Kontaktgeburtsdatum,
        int p_Kontaktgeschlecht,
        string p_Kontaktbemerkung,
        int p_Kontaktinaktiv
    );

    /// <summary>
    /// Overload 2 : Function "CREATEUPDATEKONTAKT" of package "PACK_$704". (Object ID 231300)
    /// </summary>
    Task<string> CreateupdatekontaktAsync(
        DbContext context,
        string p_Firmaid,
        string p_Adrid,
        string p_Kontaktid,
        string p_Kontaktkorrsprid,
        string p_Kontakttitel,
        string p_Kontaktvorname,
        string p_Kontaktnachname,
        string p_Kontaktbezeichnung,
        string p_Kontaktposition,
        string p_Kontakttelefon,
        string p_Kontakttelefax,
        string p_Kontaktemail,
        string p_Kontakturl,
        string p_Kontaktanredeadresse,
        string p_Kontaktanredebrief,
        DateTime p_Kontaktgeburtsdatum,
        int p_Kontaktgeschlecht,
        string p_Kontaktbemerkung,
        int p_Kontaktinaktiv
    );

    /// <summary>
    /// Overload 3 : Function "CREATEUPDATEKUNDE" of package "PACK_$704". (Object ID 231302)
    /// </summary>
    Task<string> CreateupdatekundeAsync(
        DbContext context,
        string p_Firmaid,
        string p_Kunid,
        string p_Adrkorrsprid,
        string p_Adrbezeichnung,
        string p_Adrzusatz,
        string p_Adrstrasse,
        string p_Landid,
        string p_Adrplz,
        string p_Adrort,
        string p_Adrprovinz,
        string p_Adrisonr,
        string p_Adrmwstnr,
        string p_Adrsteuernr,
        string p_Adrtelefon,
        string p_Adrtelefax,
        string p_Adremail,
        string p_Adrurl,
        string p_Waehrid,
        decimal p_Preisrabatt1,
        string p_Mwstid,
        string p_Zartid,
        string p_Bankid,
        string p_Kontoid,
        string p_Erloeskontoid,
        int p_Kunrechtsform,
        int p_Kunherkunft,
        int p_Kunmwstberechnung,
        string p_Kunkontonummer,
        string p_Kunkontonummercin,
        string p_Kuniban,
        int p_Kunsammelrechn,
        int p_Kunevrechnung,
        string p_Kunevrechnungemail,
        int p_Kunevmahnung,
        string p_Kunevmahnungemail,
        int p_Kunevzahlungsdok,
        string p_Kunevzahlungsdokemail,
        int p_Kunevstatus,
        string p_Kunbemerkung,
        DateTime p_Kungesperrt,
        int p_Kuninaktiv
    );

    /// <summary>
    /// Overload 4 : Function "CREATEUPDATEKUNKONTAKT" of package "PACK_$704". (Object ID 231306)
    /// </summary>
    Task<string> CreateupdatekunkontaktAsync(
        DbContext context,
        string p_Firmaid,
        string p_Kunid,
        string p_Kontaktid,
        string p_Kontaktkorrsprid,
        string p_Kontakttitel,
        string p_Kontaktvorname,
        string p_Kontaktnachname,
        string p_Kontaktbezeichnung,
        string p_Kontaktposition,
        string p_Kontakttelefon,
        string p_Kontakttelefax,
        string p_Kontaktemail,
        string p_Kontakturl,
        string p_Kontaktanredeadresse,
        string p_Kontaktanredebrief,
        DateTime p_Kontaktgeburtsdatum,
        int p_Kontaktgeschlecht,
        string p_Kontaktbemerkung,
        int p_Kontaktinaktiv
    );

    /// <summary>
    /// Overload 5 : Function "CREATEUPDATEKUNRECHNTRAEGER" of package "PACK_$704". (Object ID 231313)
    /// </summary>
    Task<string> CreateupdatekunrechntraegerAsync(
        DbContext context,
        string p_Firmaid,
        string p_Kunid,
        string p_Kunrechntraegerid,
        string p_Adrkorrsprid,
        string p_Adrbezeichnung,
        string p_Adrzusatz,
        string p_Adrstrasse,
        string p_Landid,
        string p_Adrplz,
        string p_Adrort,
        string p_Adrprovinz,
        string p_Adrisonr,
        string p_Adrmwstnr,
        string p_Adrsteuernr,
        string p_Adrtelefon,
        string p_Adrtelefax,
        string p_Adremail,
        string p_Adrurl,
        string p_Waehrid,
        decimal p_Preisrabatt1,
        string p_Mwstid,
        string p_Zartid,
        string p_Bankid,
        string p_Kontoid,
        string p_Erloeskontoid,
        int p_Kunrechtsform,
        int p_Kunherkunft,
        int p_Kunmwstberechnung,
        string p_Kunkontonummer,
        string p_Kunkontonummercin,
        string p_Kuniban,
        int p_Kunsammelrechn,
        int p_Kunevrechnung,
        string p_Kunevrechnungemail,
        int p_Kunevmahnung,
        string p_Kunevmahnungemail,
        int p_Kunevzahlungsdok,
        string p_Kunevzahlungsdokemail,
        int p_Kunevstatus,
        string p_Kunbemerkung,
        DateTime p_Kungesperrt,
        int p_Kuninaktiv
    );

    /// <summary>
    /// Overload 6 : Function "CREATEUPDATEKUNZUSADRESSE" of package "PACK_$704". (Object ID 231312)
    /// </summary>
    Task<string> CreateupdatekunzusadresseAsync(
        DbContext context,
        string p_Firmaid,
        string p_Kunid,
        string p_Kzusadrid,
        string p_Kzusadrsuchbegriff,
        string p_Adrkorrsprid,
        string p_Adrbezeichnung,
        string p_Adrzusatz,
        string p_Adrstrasse,
        string p_Landid,
        string p_Adrplz,
        string p_Adrort,
        string p_Adrprovinz,
        string p_Adrisonr,
        string p_Adrmwstnr,
        string p_Adrsteuernr,
        string p_Adrtelefon,
        string p_Adrtelefax,
        string p_Adremail,
        string p_Adrurl,
        string p_Waehrid,
        string p_Zartid,
        string p_Bankid,
        int p_Kzusmwstberechnung,
        string p_Kzusadrkontonummer,
        string p_Kzusadrkontonummercin,
        string p_Kzusadriban,
        int p_Kzusadrsammelrechn,
        int p_Kzusadrevrechnung,
        string p_Kzusadrevrechnungemail,
        int p_Kzusadrevmahnung,
        string p_Kzusadrevmahnungemail,
        int p_Kzusadrevan,
        string p_Kzusadrbemerkung,
        DateTime p_Kzusadrgesperrt,
        int p_Kzusadrinaktiv
    );

    /// <summary>
    /// Overload 7 : Function "CREATEUPDATELIEFERANT" of package "PACK_$704". (Object ID 231282)
    /// </summary>
    Task<string> CreateupdatelieferantAsync(
        DbContext context,
        string p_Firmaid,
        string p_Liefid,
        string p_Adrkorrsprid,
        string p_Adrbezeichnung,
        string p_Adrzusatz,
        string p_Adrstrasse,
        string p_Landid,
        string p_Adrplz,
        string p_Adrort,
        string p_Adrprovinz,
        string p_Adrisonr,
        string p_Adrmwstnr,
        string p_Adrsteuernr,
        string p_Adrtelefon,
        string p_Adrtelefax,
        string p_Adremail,
        string p_Adrurl,
        string p_Waehrid,
        string p_Mwstid,
        string p_Zartid,
        string p_Bankid,
        string p_Kontoid,
        string p_Aufwandskontoid,
        int p_Liefrechtsform,
        int p_Liefherkunft,
        int p_Liefmwstberechnung,
        string p_Liefkontonummer,
        string p_Liefkontonummercin,
        string p_Liefiban,
        string p_Liefbemerkung,
        DateTime p_Liefgesperrt,
        int p_Liefinaktiv
    );

    /// <summary>
    /// Overload 8 : Function "CREATEUPDATELIEFKONTAKT" of package "PACK_$704". (Object ID 231310)
    /// </summary>
    Task<string> CreateupdateliefkontaktAsync(
        DbContext context,
        string p_Firmaid,
        string p_Liefid,
        string p_Kontaktid,
        string p_Kontaktkorrsprid,
        string p_Kontakttitel,
        string p_Kontaktvorname,
        string p_Kontaktnachname,
        string p_Kontaktbezeichnung,
        string p_Kontaktposition,
        string p_Kontakttelefon,
        string p_Kontakttelefax,
        string p_Kontaktemail,
        string p_Kontakturl,
        string p_Kontaktanredeadresse,
        string p_Kontaktanredebrief,
        DateTime p_Kontaktgeburtsdatum,
        int p_Kontaktgeschlecht,
        string p_Kontaktbemerkung,
        int p_Kontaktinaktiv
    );

    /// <summary>
    /// Overload 9 : Function "CREATEUPDATEVERVALTUNGADRKUNDE" of package "PACK_$704". (Object ID 231308)
    /// </summary>
    Task<string> CreateupdatevervaltungadrkundeAsync(
        DbContext context,
        string p_Firmaid,
        string p_Kunid,
        string p_Verwaltungadrid,
        string p_Adrkorrsprid,
        string p_Adrbezeichnung,
        string p_Adrzusatz,
        string p_Adrstrasse,
        string p_Landid,
        string p_Adrplz,
        string p_Adrort,
        string p_Adrprovinz,
        string p_Adrisonr,
        string p_Adrmwstnr,
        string p_Adrsteuernr,
        string p_Adrtelefon,
        string p_Adrtelefax,
        string p_Adremail,
        string p_Adrurl
    );

    /// <summary>
    /// Overload 10 : Function "CREATEVKLFSBEW" of package "PACK_$704". (Object ID 231145)
    /// </summary>
    Task<string> CreatevklfsbewAsync(
        DbContext context,
        string p_Firmaid,
        string p_Vklfsid,
        int p_Vklfsbewposition,
        string p_Vklfsbewzeilentext,
        string p_Massid,
        decimal p_Vklfsbewmenge,
        decimal p_Vklfsbewpreisow,
        decimal p_Vklfsbewzeilenrabatt1,
        string p_Mwstid
    );

    /// <summary>
    /// Overload 11 : Function "CREATEVKLIEFERSCHEIN1" of package "PACK_$704". (Object ID 231144)
    /// </summary>
    Task<string> Createvklieferschein1Async(
        DbContext context,
        string p_Firmaid,
        string p_Fakschabid,
        string p_Vklfskjahr,
        string p_Kunid,
        string p_Kunrechntraegerid,
        string p_Kzusadrid,
        string p_Vkrecgruppeid,
        DateTime p_Dokdatum,
        DateTime p_Vklfslieferdatum,
        string p_Vktransportid,
        string p_Versmittelid,
        string p_Zartid,
        string p_Fraid1,
        string p_Dokverpackart,
        int p_Dokanzahlkolli,
        decimal p_Dokgewicht,
        string p_Liefbedid,
        decimal p_Dokliefbedwertow,
        decimal p_Commit,
        decimal p_Vklfsnummer
    );

    /// <summary>
    /// Overload 12 : Function "CREATEVKLIEFERSCHEIN2" of package "PACK_$704". (Object ID 231262)
    /// </summary>
    Task<string> Createvklieferschein2Async(
        DbContext context,
        string p_Firmaid,
        string p_Fakschabid,
        string p_Vklfskjahr,
        string p_Kunid,
        string p_Kunrechntraegerid,
        string p_Kzusadrid,
        string p_Vkrecgruppeid,
        DateTime p_Dokdatum,
        DateTime p_Vklfslieferdatum,
        string p_Vktransportid,
        string p_Versmittelid,
        string p_Zartid,
        string p_Fraid1,
        string p_Dokverpackart,
        int p_Dokanzahlkolli,
        decimal p_Dokgewicht,
        string p_Liefbedid,
        decimal p_Dokliefbedwertow
    );

    /// <summary>
    /// Overload 13 : Function "DELETEALLVKLFSBEW" of package "PACK_$704". (Object ID 231148)
    /// </summary>
    Task<string> DeleteallvklfsbewAsync(
        DbContext context,
        string p_Firmaid,
        string p_Vklfsid
    );

    /// <summary>
    /// Overload 14 : Function "DELETEVKLFSBEW" of package "PACK_$704". (Object ID 231147)
    /// </summary>
    Task<string> DeletevklfsbewAsync(
        DbContext context,
        string p_Firmaid,
        string p_Vklfsbewid
    );

    /// <summary>
    /// Overload 15 : Function "UPDATEVKLFSBEW" of package "PACK_$704". (Object ID 231160)
    /// </summary>
    Task<string> UpdatevklfsbewAsync(
        DbContext context,
        string p_Firmaid,
        string p_Vklfsbewid,
        int p_Vklfsbewposition,
        string p_Vklfsbewzeilentext,
        string p_Massid,
        decimal p_Vklfsbewmenge,
        decimal p_Vklfsbewpreisow,
        decimal p_Vklfsbewzeilenrabatt1,
        string p_Mwstid
    );

    /// <summary>
    /// Overload 16 : Function "UPDATEVKLFSBEWPREIS" of package "PACK_$704". (Object ID 231149)
    /// </summary>
    Task<string> UpdatevklfsbewpreisAsync(
        DbContext context,
        string p_Firmaid,
        string p_Vklfsbewid,
        decimal p_Vklfsbewpreisow
    );

    /// <summary>
    /// Overload 17 : Function "UPDATEVKLIEFERSCHEIN" of package "PACK_$704". (Object ID 231469)
    /// </summary>
    Task<string> UpdatevklieferscheinAsync(
        DbContext context,
        string p_Firmaid,
        string p_Vklfsid,
        string p_Kunid,
        string p_Kunrechntraegerid,
        string p_Kzusadrid,
        string p_Vkrecgruppeid,
        DateTime p_Dokdatum,
        DateTime p_Vklfslieferdatum,
        string p_Vktransportid,
        string p_Versmittelid,
        string p_Zartid,
        string p_Fraid1,
        string p_Dokverpackart,
        int p_Dokanzahlkolli,
        decimal p_Dokgewicht,
        string p_Liefbedid,
        decimal p_Dokliefbedwertow
    );
}
