/*
 * Declares the async customer and address contract. Every member takes the caller's DbContext, and
 * most are keyed by p_Firmaid together with an id or number. Create members mostly return a (Name,
 * Result) tuple or a single string. The Getvalue* members share the pattern p_Feld, decimal
 * p_Modus and string p_Default. The three Lieferfortschrittzahlen members are keyed by p_Firmaid
 * alone.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public interface IPackKunde
    {
        /// <summary>
        /// The four create members here return (Name, Result) and take p_Errorstring as input;
        /// callers read both values from the tuple.
        /// </summary>
        Task<(string Name, string Result)> CreatekorradrAsync(DbContext context, string p_Firmaid, string p_Adrsuchtext, string p_Adrbezeichnung, string p_Sprid, string p_Landid, string p_Benid, string p_Errorstring);

        Task<(string Name, string Result)> Copykorradr2kundeAsync(DbContext context, string p_Firmaid, string p_Korradrid, string p_Kunid, string p_Kontoid, string p_Benid, string p_Errorstring);

        Task<(string Name, string Result)> CreatekontaktAsync(DbContext context, string p_Firmaid, string p_Adrid, string p_Bezeichnung, string p_Benid, string p_Errorstring);

        /// <summary>
        /// Unlike the other create members, this one takes p_Commit as bool, and takes p_Gebdatum
        /// as a string rather than a DateTime.
        /// </summary>
        Task<(string Name, string Result)> Createkontakt2Async(DbContext context, string p_Firmaid, string p_Adrid, string p_Bezeichnung, string p_Benid, string p_Errorstring, string p_Titel, string p_Vorname, string p_Nachname, string p_Position, string p_Abteilung, string p_Telgesch, string p_Telmobil, string p_Telprivat, string p_Telgesch2, string p_Fax, string p_Email, string p_Anredeadr, string p_Anredebrief, string p_Korrsprid, string p_Gebdatum, string p_Geschlecht, string p_Kundennummer, string p_Liefadrsuchtxt, bool p_Commit);

        /// <summary>
        /// Differs from GetkzusadrzoneAsync in keying on p_Kunid and adding p_Firmaid, where that
        /// member takes p_Kladefid.
        /// </summary>
        Task<string> GetkundenzusadrzoneAsync(DbContext context, string p_Kunid, string p_Kzusadrid, decimal p_Ebene, decimal p_Modus, string p_Default, string p_Sprid, string p_Firmaid);

        Task<string> GetkzusadrzoneAsync(DbContext context, string p_Kladefid, string p_Kzusadrid, decimal p_Ebene, decimal p_Modus, string p_Default, string p_Sprid);

        /// <summary>
        /// p_Liefadrorprojekt is the only decimal among these string parameters, and it comes last,
        /// so positional callers must keep it there.
        /// </summary>
        Task<(string Name, string Result)> CreatekunzusliefadrAsync(DbContext context, string p_Firmaid, string p_Kunnummer, string p_Adranrede, string p_Adrbezeichnung, string p_Adrzusatz, string p_Adrstrasse, string p_Adrhausnummer, string p_Adrort, string p_Adrplz, string p_Landid, string p_Sprache, string p_Tel1, string p_Tel2, string p_Tel3, string p_Adrfax, string p_Adremail, string p_Anredebrief, string p_Liefadrid, string p_Adradresse, string p_Errorstring, string p_Userid, string p_Verkaufchance, string p_Kostenstelle, decimal p_Liefadrorprojekt);

        Task<string> GetvaluefirmengruppenAsync(DbContext context, string p_Firmengrpid, string p_Firmaid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid);

        Task<string> GetvaluevertreterAsync(DbContext context, string p_Vertrid, string p_Feld, decimal p_Modus, string p_Default);

        /// <summary>
        /// The language parameter is named Csprid here, without the p_ prefix used everywhere else,
        /// which matters to callers that use named arguments.
        /// </summary>
        Task<string> GetvaluekundenzusatzadressenAsync(DbContext context, string p_Kzusadrid, string p_Feld, decimal p_Modus, string p_Default, string p_Kunid, string Csprid);

        Task<string> GetkunidfromadrsuchbegriffAsync(DbContext context, string p_Firmaid, string p_Adrsuchbegriff);
        /// <summary>
        /// Takes p_Firmaid third, after p_Kunid and p_Kladefkode, not first as in most members.
        /// </summary>
        Task<string> CreatekundenklassifizierungAsync(DbContext context, string p_Kunid, string p_Kladefkode, string p_Firmaid, string p_Klakode1);

        /// <summary>
        /// Both this member and GetkunidfromnumberAsync take p_Kunnummer before p_Firmaid, the
        /// reverse of GetkunidfromadrsuchbegriffAsync.
        /// </summary>
        Task<string> GetadridfromkunnummerAsync(DbContext context, string p_Kunnummer, string p_Firmaid);

        Task<string> GetkostenbeneidfromkodeAsync(DbContext context, string p_Kode, string p_Firmaid);

        /// <summary>
        /// All of these parameters are positional and none has a default, so adding, removing or
        /// reordering one breaks every implementation and every caller. p_Kungesperrt and
        /// p_Kundeseit are non-nullable DateTime, so a value must always be passed; p_Preisinklmwst
        /// is the only nullable parameter, and p_Commit is the only one before p_Firmaid.
        /// </summary>
        Task<string> CreateupdatekundeAsync(DbContext context, bool p_Commit, string p_Firmaid, string p_Kunid, string p_Adrkorrsprid, string p_Adrbezeichnung, string p_Adrzusatz, string p_Adrstrasse, string p_Landid, string p_Adrplz, string p_Adrort, string p_Adrprovinz, string p_Adrisonr, string p_Adrmwstnr, string p_Adrsteuernr, string p_Adrtelefon, string p_Adrtelefax, string p_Adremail, string p_Adrurl, string p_Waehrid, decimal p_Preisrabatt1, string p_Mwstid, string p_Zartid, string p_Bankid, string p_Kontoid, string p_Erloeskontoid, int p_Kunrechtsform, int p_Kunherkunft, int p_Kunmwstberechnung, string p_Kunkontonummer, string p_Kunkontonummercin, string p_Kuniban, int p_Kunsammelrechn, int p_Kunevrechnung, string p_Kunevrechnungemail, int p_Kunevmahnung, string p_Kunevmahnungemail, int p_Kunevzahlungsdok, string p_Kunevzahlungsdokemail, int p_Kunevstatus, string p_Kunbemerkung, DateTime p_Kungesperrt, int p_Kuninaktiv, string p_Vertr, string p_Anrede, string p_Anredebr, string p_Hausnummer, string p_Preisschluessel, decimal p_Kreditlimit, string p_Versandartkode, string p_Verpackungsart, string p_Versandmittelkode, int p_Spesenberechnen, string p_Vorname, string p_Nachname, string p_Verwadranrede, string p_Verwadrbezeichnung, string p_Verwadrzusatz, string p_Verwadrstrasse, string p_Verwadrhausnummer, string p_Verwadrort, string p_Verwadrplz, string p_Verwadrlandid, string p_Verwadrsprache, string p_Verwadrtel, string p_Verwadrfax, string p_Verwadrmail, string p_Verwadranredebr, string p_Geburtsdatum, int p_Kundemahnen, string p_Mahngruppenkode, DateTime p_Kundeseit, string p_Kundennummer, string p_Rkkrz, string p_Rmatch, string p_Mitarbeitervkinn, string p_Mitarbeitervkaus, string p_Kurznum, decimal p_Bestlimit, decimal p_Bruch, string p_Marhy, string p_Matol, string p_Matex, string p_Matolbetr, string p_Preislistekunde, string p_Mandant, string p_Kundentyp, string p_Kkrs, string p_Ksta, string p_Ktyp, string p_Filnr, string p_Kost, int p_Sonex, string p_Kunadradresse, string p_Verwadradresse, decimal p_Kunrechnungskopien, string p_Ftyp, string p_Verwprovinz, int? p_Preisinklmwst, string p_Liefbedid, string p_Adrzusatz2, string p_Verwadrzusatz2, string p_Filiale_Primaer, string p_Stgrpid);

        Task<string> CreatekundenzusatzfeldstrAsync(DbContext context, string p_Kunid, string p_Zusfelddefid, string p_Wert, int p_Zusfelddeftyp, int p_Zusfelddeffeldtyp);

        /// <summary>
        /// p_Format and p_Datum are nullable but still required arguments; unlike the other
        /// Getvalue* members, this one has no p_Firmaid.
        /// </summary>
        Task<string> GetvaluekundenAsync(DbContext context, string p_Kunid, string p_Feld, decimal p_Modus, string p_Default, decimal? p_Format, string p_Sprid, DateTime? p_Datum);

        Task<string> GetvaluekundenadressenAsync(DbContext context, string p_Adrid, string p_Feld);

        Task ExeclieferfortschrittzahlenAsync(DbContext context, string p_Firmaid);

        /// <summary>
        /// Only the Upd variant takes a commit flag; ExeclieferfortschrittzahlenAsync and
        /// JoblieferfortschrittzahlenAsync take just p_Firmaid.
        /// </summary>
        Task UpdlieferfortschrittzahlenAsync(DbContext context, string p_Firmaid, bool p_Commit);

        Task JoblieferfortschrittzahlenAsync(DbContext context, string p_Firmaid);

        /// <summary>
        /// p_Benids is a single string, even though its name is plural.
        /// </summary>
        Task AddmessageAsync(DbContext context, string p_Text, string p_Benids, string p_Kunid, string p_Dta, string p_Benidsender);

        /// <summary>
        /// p_Format is required, while p_Zeilenumbruch is nullable.
        /// </summary>
        Task<string> GetadresseAsync(DbContext context, string p_Adrid, decimal p_Format, string p_Sprid, decimal? p_Zeilenumbruch);

        Task<string> GetkunidfromnumberAsync(DbContext context, string p_Kunnummer, string p_Firmaid);
    }
}
