using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

/// <summary>
/// Interface representing the package: Package "IM_OBJEKT_PREISE"
/// </summary>
public interface IPackPreise
{
    /// <summary>
    ///  Rabattierung des Betrags auf max. 5 Rabattsätze von Voba
    /// </summary>
    Task<decimal?> AbzugrabatteAsync(DbContext context, decimal p_Betrag, decimal p_Rabatt1, decimal p_Rabatt2, decimal p_Rabatt3, decimal p_Rabatt4, decimal p_Rabatt5);

    /// <summary>
    ///  Abhaengigkeiten zw. Preisen berechnen
    /// </summary>
    Task BerechneabhaengigkeitenAsync(DbContext context, string? Cpreisid, decimal? Nrekursiv, decimal? p_Recalcabhpreise);

    /// <summary>
    ///  Abfrage auf Rekursion
    /// </summary>
    Task<decimal?> CheckrekursionAsync(DbContext context, string? Cfirmaid, string? Cartid, string? Cpreisschlid, string? Cwaehrid, int Npreisebene, string? Cpreisvonpreisschlid, string? Cpreisvonwaehrid, int Npreisvonpreisebene, string? Cpreisdatumvon, string? Cpreisdatumbis);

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
    /// Runs against the supplied DbContext and completes without a result, so any outcome is
    /// visible only through that context. The five discount rates arrive as double while the amount
    /// is decimal, so a caller holding decimal rates must convert them and accept binary rounding
    /// of values such as 0.1. Unlike BerechneabhaengigkeitenAsync, Nrekursiv and p_Recalcabhpreise
    /// are not nullable here, so the caller must supply a value for each. Cnewdatefrom and
    /// Cnewdateto are passed as strings rather than DateTime, so the caller decides their text
    /// form, and the signature allows either to be null.
    /// </summary>
    Task GeneratetempartikelpreiseAsync(DbContext context, string? Cpreisid, string? Crepkode, decimal Npreisbetrag, double Nrabatt1, double Nrabatt2, double Nrabatt3, double Nrabatt4, double Nrabatt5, decimal Nrekursiv, decimal p_Recalcabhpreise, decimal p_Aufruf, string? Cnewdatefrom, string? Cnewdateto);

    /// <summary>
    ///  Abhaengigkeiten
    /// </summary>
    Task<string?> GetabhaengigkeitAsync(DbContext context, string? Cfirmaid, string? Cartid, string? Cpreisvonpreisschlid, string? Cpreisvonliefid, string? Cpreisvonwaehrid, int Npreisvonpreisebene, double Npreisvonabmenge, string? Cpreisdatumvon, string? Cpreisdatumbis);

    /// <summary>
    ///  Preis aus Artikelpreis-
    ///  schluesselabhaengigkeit suchen
    /// </summary>
    Task<decimal?> GetabhartikelpreisAsync(DbContext context, string? Cartid, string? Cabhpreisschlid, int? Nabhpreisebene, string? Cabhwaehrid, string? Cfirmaid, DateTime Dpreisdatum, double? Nabmenge);

    /// <summary>
    ///  Preis aus Artikelpreis- schluesselabhaengigkeit suchen
    /// </summary>
    Task<decimal?> Getabhartikelpreis_2Async(DbContext context, string? Cartid, string? Cabhpreisschlid, int? Nabhpreisebene, string? Cabhwaehrid, string? Cfirmaid, DateTime Dpreisdatum, double? Nabmenge, bool? Ninkmwst);

    /// <summary>
    ///  Preis aus Artikelpreis- schluesselabhaengigkeit suchen - 11.11.04 Preiswaehrungumrechnung eingefuegt
    /// </summary>
    Task<(decimal? Value, string Cabhpreisid, int? Nabhpreisschlid, int? Nabhpreisebene, bool? Ninkmwst)> Getabhpreis1Async(DbContext context, string? Cartid, string? Cabhpreisschlid, int? Nebene, string? Cabhwaehrid, string? Cfirmaid, DateTime Dpreisdatum, double? Nabmenge);

    /// <summary>
    ///  Preis aus Artikelpreis- schluesselabhaengigkeit suchen
    /// </summary>
    Task<(decimal? Value, string Cabhpreisid, int? Nabhpreisschlid, int? Nabhpreisebene, bool? Ninkmwst, bool? Nrangist)> Getabhpreis2Async(DbContext context, string? Cartid, string? Cabhpreisschlid, int? Nebene, string? Cabhwaehrid, string? Cfirmaid, DateTime Dpreisdatum, double? Nabmenge);

    /// <summary>
    ///  Preis aus Artikelpreis- schluesselabhaengigkeit suchen
    /// </summary>
    Task<(decimal? Value, string Cabhpreisid, int? Nabhpreisschlid, int? Nabhpreisebene, bool? Ninkmwst, bool? Nrangist, string? Cabhpreisidkram)> Getabhpreis3Async(DbContext context, string? Cartid, string? Cabhpreisschlid, int? Nebene, string? Cabhwaehrid, string? Cfirmaid, DateTime Dpreisdatum, double? Nabmenge);

    /// <summary>
    ///  Bestimmt die max. Abzweigung auf den Preis
    /// </summary>
    Task<(decimal? Value, decimal? Left)> GetabhpreiseAsync(DbContext context, string Cpreisid, decimal Npreisorg, decimal? Naufruf, string Cpreisschlid1, string Cpreisschlid2, decimal Npreisabh1, decimal Npreisabh2);

    /// <summary>
    ///  Ermittelt die ID des letzten aktuellen Preises
    /// </summary>
    Task<string?> GetaktpreismitstaffelAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, int? p_Preisebene, string? p_Preisdatum);

    /// <summary>
    ///  Ermittelt den Aufschlag auf den Preis (Advantage-Funktion)
    /// </summary>
    Task<decimal?> GetaufschlagAsync(DbContext context, string? Cpreisid);

    /// <summary>
    /// Default-EK-Preis ermitteln
    /// </summary>
    Task<decimal?> GetdefaultekpreisAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, int p_Preisebene);

    /// <summary>
    /// Default-EK-Preis ermitteln
    /// </summary>
    Task<decimal?> GetdefaultekpreisebeneAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene);

    /// <summary>
    /// Default-EK-Preis ermitteln
    /// </summary>
    Task<decimal?> GetdefaultekpreismengeAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, string? p_Massid);

    /// <summary>
    ///  Default-Preis ermitteln
    /// </summary>
    Task<decimal?> Getdefaultpreis1Async(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool p_Mwstinkl, int p_Ebene, int p_Preisherkunfttyp, int p_Preiseinheit, string? p_Massid, decimal p_Rundung);

    /// <summary>
    ///  Default-Preis ermitteln
    /// </summary>
    Task<decimal?> Getdefaultpreis2Async(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool p_Mwstinkl, int p_Preisherkunfttyp, int p_Preiseinheit);

    /// <summary>
    ///  Default-Preis ermitteln
    /// </summary>
    Task<decimal?> Getdefaultpreis3Async(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool p_Mwstinkl);

    /// <summary>
    ///  Default-Preis ermitteln
    /// </summary>
    Task<decimal?> Getdefaultpreis4Async(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene, int? p_Preiseinheit);

    /// <summary>
    ///  Default-Preis ermitteln
    /// </summary>
    Task<decimal?> Getdefaultpreis5Async(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, string? p_Massid, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene, int? p_Preiseinheit);

    /// <summary>
    ///  Default-Preis ermitteln
    /// </summary>
    Task<decimal?> Getdefaultpreis6Async(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool p_Mwstinkl, int p_Ebene, int p_Preisherkunfttyp, int p_Preiseinheit);

    /// <summary>
    /// Default-Preis ermitteln
    /// </summary>
    Task<string?> GetdefaultpreisidAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene);

    /// <summary>
    ///  Default-Preis ermitteln
    /// </summary>
    Task<decimal?> GetdefaultpreisnettoAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene, int? p_Preiseinheit);

    /// <summary>
    /// Default-VK-Preis ermitteln
    /// </summary>
    Task<decimal?> GetdefaultvkpreisAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge);

    /// <summary>
    ///  Default-VK-Preis ermitteln
    /// </summary>
    Task<decimal?> GetdefaultvkpreisebeneAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene);

    /// <summary>
    /// Default-VK-Preis ermitteln
    /// </summary>
    Task<decimal?> GetdefaultvkpreismengeAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, string? p_Massid);

    /// <summary>
    /// Default-VK-Preis ermitteln
    /// </summary>
    Task<decimal?> GetdefaultvkpreismwstAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, bool p_Mwstinkl, double? p_Preisabmenge, int p_Preisherkunfttyp);

    /// <summary>
    ///  Picking-Ebene ermitteln
    /// </summary>
    Task<decimal?> GeteffektivwertAsync(DbContext context, string? Cpreisid);

    /// <summary>
    ///  Ermittelt die Handelsspanne eines VK-Preises
    /// </summary>
    Task<decimal?> GethandelsspanneAsync(DbContext context, string? Cpreisid);

    /// <summary>
    /// Gibt einen entsprechenden Rabatt bei kunden-Preis-Abhaengigkeit wieder
    /// </summary>
    Task<decimal?> GetkunpreisabhaengigkeitAsync(DbContext context,  string p_Firmaid, string p_Kunid);


    /// <summary>
    ///  Kunden-Zusatz-Zeilenrabatte ermitteln
    /// </summary>
    Task<decimal?> Getkunzusatzzeilenrabatt1Async(DbContext context,  string p_Firmaid, string p_Kunid);
    /// <summary>
    ///  Ermittelt den Rabatt für einen Kunden oder Lief.-Preis
    /// </summary>
    Task<(decimal? RabattResult, double? Rabatt1, double? Rabatt2, double? Rabatt3, double? Rabatt4, double? Rabatt5)> Getkunzusatzzeilenrabatt2Async(DbContext context,  string p_Firmaid, string p_Kunid, double Npreisrabatt1, double Npreisrabatt2, double Npreisrabatt3, double Npreisrabatt4, double Npreisrabatt5);


    /// <summary>
    ///  Preisberechnung auf Mengenpreisabhaengigkeiten
    /// </summary>
    Task<(decimal? RabattResult, int? NoDepLong, double? Rabatt1, double? Rabatt2, double? Rabatt3, double? Rabatt4, double? Rabatt5, string Cpreispreisid, string Cpreisaktionid, string Cpreisgeotypid, string Cpreisklaid, string Cpreislisteklaid, int? Npreisgueltigkeittyp, int? Npreisherkunfttyp, double? Nzabmenge, string Cpreisid, string Cmengrabprecart)> Getmatrixpreis1Async(DbContext context,  string? Cfirmaid, string? Cartid, string? Ckunid, string? Ckzusadrid, string? Cliefid, string? Clzusadrid, string? Cwaehrid, string? Cpreislisteklaid, int Npreisebene, string? Cpreisschlid, string? Dpreisdatum, decimal? Nmenge, string? Cmassid, bool Ninklmwst, string? Cmwstid, double Nrundfakt, decimal? Npreisaktionausschluss);

    /// <summary>
    ///  Preise aus Matrix-Preisabhaengigkeiten suchen - Version ohne 'No-Dependency' Results
    /// </summary>
    Task<decimal?> Getmatrixpreis2Async(DbContext context,  string? Cfirmaid, string? Cartid, string? Ckunid, string? Ckzusadrid, string? Cliefid, string? Clzusadrid, string? Cwaehrid, string? Cpreislisteklaid, int Npreisebene, string? Cpreisschlid, string? Dpreisdatum, decimal? Nmenge, string? Cmassid, bool Ninklmwst, string? Cmwstid, double Nrundfakt, decimal? Npreisaktionausschluss);
    /// <summary>
    /// Gibt die MwStId bei Artikel wieder
    /// </summary>
    Task<string> GetmwstartikelAsync(DbContext context, string p_Artid);

    /// <summary>
    /// Gibt den Nettopreis von VK wieder
    /// </summary>
    Task<decimal?> GetnettopreisvkAsync(DbContext context,  string p_Firmaid, string p_Artid, string? p_Kunid, string p_Preisdatum, decimal? p_Preisabmenge, decimal? p_Rechnungsrabatt);
    /// <summary>
    ///  Preisberechnung auf Mengenpreisabhaengigkeiten
    /// </summary>
    Task<(decimal? RabattResult, int? NoDepLong, double? Rabatt1, double? Rabatt2, double? Rabatt3, double? Rabatt4, double? Rabatt5, string Cpreispreisid, string Cpreisaktionid, string Cpreisgeotypid, string Cpreisklaid, string Cpreislisteklaid, int? Npreisgueltigkeittyp, int? Npreisherkunfttyp, double? Nzabmenge, string Cpreisid, string Cmengrabprecart)> Getpreis1Async(DbContext context,  string Cfirmaid, string Cartid, string Ckunid, string Ckzusadrid, string Cliefid, string Clzusadrid, string Cwaehrid, string Cpreislisteklaid, int Npreisebene, string Cpreisschlid, string Dpreisdatum, decimal? Nmenge, string Cmassid, bool Ninklmwst, string Cmwstid, double Nrundfakt);

    /// <summary>
    ///  Preisberechnung auf Mengenpreisabhaengigkeiten
    ///  20.01.03 Waehrungsrechnung eingebaut
    /// </summary>
    Task<(decimal? RabattResult, int? NoDepLong, double? Rabatt1, double? Rabatt2, double? Rabatt3, double? Rabatt4, double? Rabatt5, string Cpreispreisid, string Cpreisaktionid, string Cpreisgeotypid, string Cpreisklaid, string Cpreislisteklaid, int? Npreisgueltigkeittyp, int? Npreisherkunfttyp, double? Nzabmenge, string Cpreisid, string Cmengrabprecart)> Getpreis2Async(DbContext context,  string Cfirmaid, string Cartid, string Ckunid, string Ckzusadrid, string Cliefid, string Clzusadrid, string Cwaehrid, string Cpreislisteklaid, int Npreisebene, string Cpreisschlid, string Dpreisdatum, decimal? Nmenge, string Cmassid, bool Ninklmwst, string Cmwstid, double Nrundfakt, decimal? Npreisaktionausschluss);

    /// <summary>
    ///  Preisberechnung auf Mengenpreisabhaengigkeiten
    /// </summary>
    Task<decimal?> Getpreis3Async( DbContext context,  string Cfirmaid, string Cartid, string Ckunid, string Ckzusadrid, string Cliefid, string Clzusadrid, string Cwaehrid, string Cpreislisteklaid, int Npreisebene, string Cpreisschlid, string Dpreisdatum, decimal? Nmenge, string Cmassid, bool Ninklmwst, string Cmwstid, double Nrundfakt);

    /// <summary>
    ///  Zaehlt Datum-von fuer Rahmenvertrag hoch
    /// </summary>
    Task<DateTime?> GetpreisdatumbisunlimitedAsync(DbContext context, string? Cfirmaid);

    /// <summary>
    ///  Zaehlt Datum-von fuer Rahmenvertrag hoch
    /// </summary>
    Task<DateTime?> GetpreisdatumvonunlimitedAsync(DbContext context, string? Cfirmaid);

    /// <summary>
    /// Bestimmt die Menge, die beim Preis als Einheit angegeben ist (1er-Preis)
    /// </summary>
    Task<decimal?> GetpreiseinheitAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid, string? p_Preisschlid, DateTime p_Preisdatum, decimal? p_Preisvorschlag);

    /// <summary>
    ///  Ermittelung eines Preises einer Stuecklistenposten
    /// </summary>
    Task<decimal?> GetpreisforrecordAsync(DbContext context, string? p_Firmaid, string? p_Preisid, string? p_Kunid, string? p_Liefid, string? p_Artid, string? p_Preisschlid, string? p_Waehrid);

    /// <summary>
    ///  Preis mit MwSt berechnen/umrechnen
    /// </summary>
    Task<decimal?> GetpreismitmwstumrechnungAsync(DbContext context, string p_Preisid, bool p_Mwstinkl);

    /// <summary>
    ///  Preis als String zurueckgeben
    /// </summary>
    Task<string> Getpreis_StringAsync(DbContext context, string p_Val);

    /// <summary>
    ///  Liefert den Rabatt für die Rabattgrundlage
    /// </summary>
    Task<decimal?> GetrabattgrundlageAsync(DbContext context,  string? p_Firmaid, string p_Kunid);

    /// <summary>
    ///  Ermittelung welche Preisart einzutragen ist
    /// </summary>
    Task<(decimal? Left, string Cpreisklaid, string Cpreisgeotypid, string Cpreisgruppeklaid, string Cpreisaktionid, string Cpreislisteklaid, string Cpreisgueltigkeittyp, string Clieflistart, string Cvarkzlokprogsteuer)> PreistypAsync(DbContext context, string? Ckunid, string? Ckzusadrid, string Cliefid, string? Clzusadrid, string? Cartid, string Cpreislisteklaid, string? Cpreisgruppeklaid, string Cpreisaktion);

    /// <summary>
    /// Findet den entsprechende Preisschluessel bei unterschiedlichem Aufruf
    /// COZ 341
    /// </summary>
    Task<string> SetpreisschluesselAsync(DbContext context, string Cfirmaid, string? Cpreisschlid, decimal? Ntyp);

    /// <summary>
    /// Bestimmt die Abhaengigkeit eines Preises
    /// </summary>
    Task<decimal?> SindabhaengigkeitenAsync(DbContext context, string Cfirmaid, string Cartid, string Cpreisschlid, string? Cwaehrid, int Npreisebene, double Npreisabmenge, string Cpreisdatumvon, string Cpreisdatumbis);

    /// <summary>
    ///  Berechnung des Einkaufsschluesselpreises
    /// </summary>
    Task UpdateartikelpreiseAsync(DbContext context, string? Cpreisid, string? Cekschabid, string Cdatum, decimal Nekpreis, decimal Nvkpreis1, double Naufschlag1, decimal Nvkpreis2, double Naufschlag2);
}
