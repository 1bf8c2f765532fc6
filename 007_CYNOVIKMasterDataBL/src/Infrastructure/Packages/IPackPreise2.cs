using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

/// <summary>
/// Interface representing the package: Package "IM_OBJEKTE_PREISE_2"
/// </summary>
public interface IPackPreise2
{
    /// <summary>
    ///  Berechnung Preiseinheit fuer JO_ERP_NET
    /// </summary>
    Task<decimal?> BerechnepreiseinheitAsync(DbContext context, decimal Nval, int Npre1, int Npre2);

    /// <summary>
    ///  Kopiert einen Preiszeitraum auf den gewuenschten Zeitraum - INFORMATIV beachten!
    /// </summary>
    Task CopypreiszeitraumAsync(DbContext context, string? p_Artid, DateTime p_Orgdatumvon, DateTime p_Orgdatumbis, DateTime p_Preisdatumvon, DateTime p_Preisdatumbis, int p_Vorhpreueberschr);

    /// <summary>
    ///  Beachtung eines einzelnen Zeitraumes - der Zeitraum ist vorher auf kons. Preise zu untersuchen
    /// </summary>
    Task DuplizierenabhaengigkeitenAsync(DbContext context, string? p_Artid, string p_Preisschlid, string p_Waehrid, int p_Preisebene, string p_Bezugsdatum, string p_Preisdatumvon, string p_Preisdatumbis, decimal Nrekursiv);

    /// <summary>
    ///  Beachtung eines einzelnen Zeitraumes - der Zeitraum ist vorher auf kons. Preise zu untersuchen
    /// </summary>
    Task DuplizierenliefabhpreiseAsync(DbContext context, string? p_Artid, string p_Liefid, string p_Waehrid, int p_Preisebene, string p_Bezugsdatum, string p_Preisdatumvon, string p_Preisdatumbis, decimal Nrekursiv);

    /// <summary>
    ///  Anlegen der Preise fuer einen neuen Zeitraum
    /// </summary>
    Task DuplizierenpreiseAsync(DbContext context, string? p_Artid, string p_Bezugsdatum, string p_Preisdatumvon, string p_Preisdatumbis, int p_Vorhpreueberschr);

    /// <summary>
    ///  Anlegen der Preise und Abhaengigkeiten fuer einen neuen Zeitraum
    /// </summary>
    Task DuplizierenpreiseliefAsync(DbContext context, string? p_Artid, string p_Bezugsdatum, string p_Preisdatumvon, string p_Preisdatumbis, int p_Vorhpreueberschr);

    /// <summary>
    /// Gibt den EK-Preis wieder
    /// </summary>
    Task<decimal?> GetekpreisAsync(DbContext context, string? p_Dokid, string? p_Artid, string? p_Massid, string? p_Mwstid, decimal p_Ekpreissuche, string? p_Regekpreisschlid, decimal p_Preiseingabeinkl, decimal p_Menge, decimal p_Preiseinheit);

    /// <summary>
    /// Gibt den EK-Preis wieder
    /// </summary>
    Task<decimal?> GetliefprovisionAsync(DbContext context, string? p_Firmaid, string? p_Waehrid, string? p_Herkunftpreisid, string? p_Herkunftrabattid, decimal p_Preispreiseinheit);

    /// <summary>
    /// Gibt die Prozente für Provision wieder
    /// </summary>
    Task<decimal?> GetliefprovisionprozAsync(DbContext context, string? p_Firmaid, string? p_Herkunftpreisid, string? p_Herkunftrabattid);

    /// <summary>
    ///  Matrixpreisberechnung
    /// </summary>
    Task<decimal?> GetmatrixpreisAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Datum, long p_Laenge, long p_Breite, decimal? p_Preistyp);

    /// <summary>
    ///  Preis mit Preisabhaengigkeiten ueberpruefen
    /// </summary>
    Task<string?> GetpreispreisidAsync(DbContext context, string? Cfirmaid, string? Cartid, string? Ckunid, string? Ckzusadrid, string? Cliefid, string? Clzusadrid, string? Cwaehrid, string? Cpreislisteklaid, int Npreisebene, string? Cpreisschlid, string? Dpreisdatum, decimal Nmenge, string? Cmassid, bool Ninklmwst, string? Cmwstid, double Nrundfakt, decimal? Nmodus);

    /// <summary>
    ///  Runden auf die Nachkommastellen, die in WAEHR definiert sind
    /// </summary>
    Task<(decimal? NrundEk, decimal? NrundVk, decimal? NrundLief)> GetrundungenAsync(DbContext context, string? p_Waehrid);

    /// <summary>
    ///  Preis mit Preisabhaengigkeiten ueberpruefen
    ///  und mit Gesamtpreisen zurueckliefern
    /// </summary>
    Task<(decimal? RabattResult, int? NoDepLong, double? Rabatt1, double? Rabatt2, double? Rabatt3, double? Rabatt4, double? Rabatt5, string Cpreispreisid, string Cpreisaktionid, string Cpreisgeotypid, string Cpreisklaid, string Cpreislisteklaid, int? Npreisgueltigkeittyp, int? Npreisherkunfttyp, double? Nzabmenge, string Cpreisid, string Cmengrabprecart, decimal? Nbruttoboniwert, decimal? Nbruttogesamt, decimal? Nnettogesamt, decimal? Nnettonettogesamt, decimal? Nboniwert, decimal? Nanteil, decimal? Nbrutto, decimal? Nnettogesamtnettoanteil)> Getvkpreisandtotals1Async(DbContext context, string Cfirmaid, string Cartid, string Ckunid, string Ckzusadrid, string Cliefid, string Clzusadrid, string Cwaehrid, string Cpreislisteklaid,int Npreisebene, string? Cpreisschlid, string Dpreisdatum, decimal? Nmenge, string Cmassid, bool Ninklmwst, string Cmwstid, double Nrundfakt, decimal? Npreisaktionausschluss);

    /// <summary>
    /// Preis mit Preisabhaengigkeiten ueberpruefen
    /// und mit Gesamtpreisen zurueckliefern
    /// Mit Vergleichsmenge
    /// </summary>
    Task<(decimal? RabattResult, int? NoDepLong, double? Rabatt1, double? Rabatt2, double? Rabatt3, double? Rabatt4, double? Rabatt5, string Cpreispreisid, string Cpreisaktionid, string Cpreisgeotypid, string Cpreisklaid, string Cpreislisteklaid, int? Npreisgueltigkeittyp, int? Npreisherkunfttyp, double? Nzabmenge, string Cpreisid, string Cmengrabprecart, decimal? Nbruttoboniwert, decimal? Nbruttogesamt, decimal? Nnettogesamt, decimal? Nnettonettogesamt, decimal? Nboniwert, decimal? Nanteil, decimal? Nbrutto, decimal? Nnettogesamtnettoanteil)> Getvkpreisandtotals2Async(DbContext context, string Cfirmaid, string Cartid, string Ckunid, string Ckzusadrid, string Cliefid, string Clzusadrid, string Cwaehrid, string Cpreislisteklaid, int Npreisebene, string? Cpreisschlid, string Dpreisdatum, decimal? Nmenge, string Cmassid, bool Ninklmwst, string Cmwstid, double Nrundfakt, decimal? Npreisaktionausschluss, bool p_Rekursiv);

    /// <summary>
    /// Gibt an ob ein Preis nettonetto ist.
    /// </summary>
    Task<decimal?> IsnettopreisAsync(DbContext context, string? p_Herkunftpreisid);

    /// <summary>
    ///  Ermittelung welche Preisart einzutragen ist - Parameter im SELECT
    /// </summary>
    Task<(decimal? Left, string Cpreisklaid, string Cpreisgeotypid, string Cpreisgruppeklaid, string Cpreisaktionid, string Cpreislisteklaid, string Cpreisgueltigkeittyp, string Clieflistart, string Cvarkzlokprogsteuer)> PreistypAsync(DbContext context, string? Ckunid, string? Ckzusadrid, string Cliefid, string? Clzusadrid, string? Cartid, string Cpreislisteklaid, string? Cpreisgruppeklaid, string Cpreisaktion);
}
