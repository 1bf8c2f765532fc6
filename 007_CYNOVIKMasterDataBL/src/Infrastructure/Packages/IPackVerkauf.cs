/*
 * Declares two asynchronous contracts, each member taking an Entity Framework Core DbContext first
 * so the caller supplies the context per call. IPackVerkauflfs gathers members several of which
 * take a p_Vklfsid, many offered as numbered variants that add parameters step by step;
 * IPackVerkauf gathers checks, lookups and paired get/set members. Several signatures pass a value
 * in and read a value of the same name back from a tuple, and Lock_LagersatzAsync returns exactly
 * the four identifiers that Unlock_LagersatzAsync takes after Cdokid.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

using Microsoft.EntityFrameworkCore;

/// <summary>
/// Every member returns a Task; where a value comes back it is a string, a decimal? or a named
/// tuple.
/// </summary>
public interface IPackVerkauflfs
{
    /// <summary>
    /// p_Nurlagergefuehrteartikel and p_Kontrolleverfuegbarkeit are typed decimal rather than bool,
    /// so the signature accepts any numeric value for them.
    /// </summary>
    Task<string> AbschlussladelisteAsync(DbContext context, string p_Dokid, string p_Dokzustandid, decimal p_Nurlagergefuehrteartikel, decimal p_Kontrolleverfuegbarkeit);
    /// <summary>
    /// Variant 2 below has the base parameters, variant 1 adds a decimal p_Commit, and variant 3
    /// adds p_Commit plus p_Text and the nullable p_Preis and p_Inklmwst; all three return a
    /// string.
    /// </summary>
    Task<string> Addvklfsbewegung1Async(DbContext context, string p_Firmaid, string p_Vklfsid, string p_Artid, string p_Artmatrixid, decimal p_Menge, decimal p_Commit);
    Task<string> Addvklfsbewegung2Async(DbContext context, string p_Firmaid, string p_Vklfsid, string p_Artid, string p_Artmatrixid, decimal p_Menge);
    Task<string> Addvklfsbewegung3Async(DbContext context, string p_Firmaid, string p_Vklfsid, string p_Artid, string p_Artmatrixid, decimal p_Menge, decimal p_Commit, string p_Text, decimal? p_Preis, decimal? p_Inklmwst);
    /// <summary>
    /// Createlager4ll1Async adds p_Checkverfuegbarkeit to the pair taken by Createlager4ll2Async;
    /// Createlager4llintAsync takes the same pair but with p_Usekollonummern as decimal?, so it
    /// alone accepts null there.
    /// </summary>
    Task<string> Createlager4ll1Async(DbContext context, string p_Vklfsid, decimal p_Usekollonummern, decimal p_Checkverfuegbarkeit);
    Task<string> Createlager4ll2Async(DbContext context, string p_Vklfsid, decimal p_Usekollonummern);
    Task<string> Createlager4llintAsync(DbContext context, string p_Vklfsid, decimal? p_Usekollonummern);
    /// <summary>
    /// p_Errorstring and p_Warningstring go in as arguments and come back as P_Errorstring and
    /// P_Warningstring in the tuple; an async method cannot take ref parameters, so the caller
    /// reads the returned pair rather than its own variables.
    /// </summary>
    Task<(string P_Errorstring, string P_Createlager, string P_Updatekollonummern, string P_Schabid, string P_Schablleingabe, string P_Sernrneu, string P_Warningstring, string P_Vklfsid)> Createvklfs1Async(DbContext context, string p_Firmaid, string p_Fakschabid, string p_Vklfskjahr, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Vktransportid, DateTime p_Datum, string p_Depotid, string p_Gegendepotid, string p_Errorstring, string p_Warningstring, decimal p_Commit, decimal p_Vklfsnummer);
    /// <summary>
    /// The shortest of the five variants, with neither p_Commit nor p_Vklfsnummer; variant 3 adds
    /// p_Commit and variant 1 adds both.
    /// </summary>
    Task<(string P_Errorstring, string P_Createlager, string P_Updatekollonummern, string P_Schabid, string P_Schablleingabe, string P_Sernrneu, string P_Warningstring, string P_Vklfsid)> Createvklfs2Async(DbContext context, string p_Firmaid, string p_Fakschabid, string p_Vklfskjahr, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Vktransportid, DateTime p_Datum, string p_Depotid, string p_Gegendepotid, string p_Errorstring, string p_Warningstring);
    Task<(string P_Errorstring, string P_Createlager, string P_Updatekollonummern, string P_Schabid, string P_Schablleingabe, string P_Sernrneu, string P_Warningstring, string P_Vklfsid)> Createvklfs3Async(DbContext context, string p_Firmaid, string p_Fakschabid, string p_Vklfskjahr, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Vktransportid, DateTime p_Datum, string p_Depotid, string p_Gegendepotid, string p_Errorstring, string p_Warningstring, decimal p_Commit);
    /// <summary>
    /// Variants 4 and 5 add p_Liefid and p_Doknummer and return nine values, replacing P_Vklfsid
    /// with P_Przschltauschdepotid and P_Przschltauschartid; variant 5 also takes
    /// p_Defaultkzusadrempty.
    /// </summary>
    Task<(string P_Errorstring, string P_Createlager, string P_Updatekollonummern, string P_Schabid, string P_Schablleingabe, string P_Sernrneu, string P_Warningstring, string P_Przschltauschdepotid, string P_Przschltauschartid)> Createvklfs4Async(DbContext context, string p_Firmaid, string p_Fakschabid, string p_Vklfskjahr, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Liefid, string p_Vktransportid, string p_Doknummer, DateTime p_Datum, string p_Depotid, string p_Gegendepotid, string p_Errorstring, string p_Warningstring, decimal p_Commit, decimal p_Vklfsnummer);
    Task<(string P_Errorstring, string P_Createlager, string P_Updatekollonummern, string P_Schabid, string P_Schablleingabe, string P_Sernrneu, string P_Warningstring, string P_Przschltauschdepotid, string P_Przschltauschartid)> Createvklfs5Async(DbContext context, string p_Firmaid, string p_Fakschabid, string p_Vklfskjahr, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Liefid, string p_Vktransportid, string p_Doknummer, DateTime p_Datum, string p_Depotid, string p_Gegendepotid, string p_Errorstring, string p_Warningstring, decimal p_Commit, decimal p_Vklfsnummer, decimal p_Defaultkzusadrempty);
    /// <summary>
    /// Create_LagersatzAsync and Update_LagerAsync take only a Cregnumnummer, the same value
    /// Lock_LagersatzAsync returns last in its tuple.
    /// </summary>
    Task<string> Create_LagersatzAsync(DbContext context, string Cregnumnummer);
    Task<decimal?> Getaufstatus4ladelistenAsync(DbContext context, string p_Vklfsid);
    /// <summary>
    /// GetmaxkollonrAsync returns a decimal? while GetnewkollonrAsync returns a string for the same
    /// p_Firmaid input, so their results need conversion before they can be compared.
    /// </summary>
    Task<decimal?> GetmaxkollonrAsync(DbContext context, string p_Firmaid);
    Task<string> GetnewkollonrAsync(DbContext context, string p_Firmaid);
    Task<decimal?> MergebewegungenAsync(DbContext context, string p_Vklfsid, bool? p_Commit);
    /// <summary>
    /// Old and new quantities are double here, unlike the decimal quantities of the
    /// Addvklfsbewegung variants; each old/new id pair comes with a matching quantity and a bool
    /// flag.
    /// </summary>
    Task UpdateaufbewAsync(DbContext context, string Caufbewidalt, double Nvklfsbewmengealt, string Caufbewidneu, double Nvklfsbewmengeneu, bool Noldllohnelager, bool Nnewllohnelager);
    /// <summary>
    /// Same shape as UpdateaufbewAsync plus an old and a new Ctransferdepotid.
    /// </summary>
    Task UpdatebestbewAsync(DbContext context, string Cbestbewidalt, double Nvklfsbewmengealt, string Cbestbewidneu, double Nvklfsbewmengeneu, bool Noldllohnelager, bool Nnewllohnelager, string Ctransferdepotidalt, string Ctransferdepotidneu);
    Task<decimal?> UpdatesnauftraegeAsync(DbContext context, string p_Dokid);
    Task Update_LagerAsync(DbContext context, string Cregnumnummer);
    
}

/// <summary>
/// Members mix nullable value results (decimal?, bool?, DateTime?) with strings, so callers have to
/// allow for null on the value-typed ones.
/// </summary>
public interface IPackVerkauf
{
    /// <summary>
    /// Both report members take p_Temprepkode with the document and firm ids and return no value;
    /// Addrestposten2reportAsync adds two nullable decimals.
    /// </summary>
    Task Addgiftklassen2reportAsync(DbContext context, string p_Temprepkode, string p_Dokid, string p_Firmaid);
    Task Addrestposten2reportAsync(DbContext context, string p_Temprepkode, string p_Dokid, string p_Firmaid, decimal? p_Restposten, decimal? p_Nichtlieferbar);
    /// <summary>
    /// Variant 2 adds p_Whereversandart and p_Whereversandmittel to the p_Whereauswahl and p_Kunid
    /// of variant 1.
    /// </summary>
    Task<decimal?> Checkalternatefakschabkunde1Async(DbContext context, string p_Whereauswahl, string p_Kunid);
    Task<decimal?> Checkalternatefakschabkunde2Async(DbContext context, string p_Whereauswahl, string p_Kunid, string p_Whereversandart, string p_Whereversandmittel);
    /// <summary>
    /// CheckartikelvksperreAsync and CheckartikelvksperrekundeAsync return decimal?, while the
    /// 4artikel and 4kunde forms return string and add p_Kzusadrid; p_Datum is nullable in all
    /// four.
    /// </summary>
    Task<decimal?> CheckartikelvksperreAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Kunid, DateTime? p_Datum);
    Task<string> Checkartikelvksperre4artikelAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Kunid, string p_Kzusadrid, DateTime? p_Datum);
    Task<string> Checkartikelvksperre4kundeAsync(DbContext context, string p_Firmaid, string p_Kunid, string p_Kzusadrid, DateTime? p_Datum);
    Task<decimal?> CheckartikelvksperrekundeAsync(DbContext context, string p_Firmaid, string p_Kunid, DateTime? p_Datum);
    Task<decimal?> CheckbewgruppierungAsync(DbContext context, int p_Tabelle, string p_Gruppierungsid);
    Task<decimal?> CheckverarbwhereauswahlAsync(DbContext context, string p_Whereauswahl, string p_Artid);
    Task<string> CreatelagerautoAsync(DbContext context, string p_Dokid);
    Task<decimal?> CreatelagerbuchungAsync(DbContext context, string p_Dokid);
    /// <summary>
    /// Unlike the checks above, this member takes non-nullable start and end dates.
    /// </summary>
    Task<string> CreateorupdateartikelsperrenAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Kunid, DateTime p_Startdate, DateTime p_Enddate);
    Task Delete_DokumentabhaengigkeitenAsync(DbContext context, string Cfirmaid, string Cdokid);
    Task Delete_LagerbewegungAsync(DbContext context, string Cfirmaid, string Clagerbewid);
    Task Delete_LagerwhenemptyAsync(DbContext context, string Cfirmaid, string Cdokid);
    Task Delete_TempvkrechnungenAsync(DbContext context, DateTime p_Datum);
    Task<decimal?> GetartsperresuchemodusAsync(DbContext context, string p_Firmaid);
    /// <summary>
    /// Quantities and weight are double while p_Preis and p_Dokumentart are decimal;
    /// p_Berechnettogewueberhauptme is the only nullable argument.
    /// </summary>
    Task<decimal?> GetbewgesamtgewichtAsync(DbContext context, string p_Massid, double p_Menge, string p_Massidvpk1, double p_Mengevpk1, double p_Gewicht, decimal p_Preis, decimal p_Dokumentart, int? p_Berechnettogewueberhauptme);
    /// <summary>
    /// The date comes before Cfirmaid here, the reverse of most members that take both.
    /// </summary>
    Task<string> GetbuchungsjahrAsync(DbContext context, DateTime Datum, string Cfirmaid);
    Task<DateTime?> GetminaufsortdatumAsync(DbContext context, string p_Dokid);
    /// <summary>
    /// GetnotupdatekolliAsync, GettransferladelisteAsync and GetvkrecdeleteAsync take only the
    /// context, and each pairs with a setter below (SetnotupdatekolliAsync,
    /// SettransferladelisteAsync, SetvkrecdeleteAsync) that takes a single decimal.
    /// </summary>
    Task<decimal?> GetnotupdatekolliAsync(DbContext context);
    Task<string> GetpackstuecknummernAsync(DbContext context, string p_Vklfsbewid, string p_Vkrecbewid, string p_Kassbewid, decimal p_Typ);
    Task<string> GetsercivegradinfoAsync(DbContext context, string p_Aufbewid, DateTime p_Datumvon, DateTime p_Datumbis, decimal p_Faktlfs);
    Task<decimal?> GettransferladelisteAsync(DbContext context);
    /// <summary>
    /// The three Getvalue members share one shape: an id, then p_Feld, p_Modus, p_Default and
    /// p_Sprid in the same order.
    /// </summary>
    Task<string> GetvaluefakturierschablonenAsync(DbContext context, string p_Fakschabid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid);
    Task<string> GetvaluevkrechnungsgruppenAsync(DbContext context, string p_Vkrecgruppeid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid);
    Task<string> GetvaluevktransportgruendeAsync(DbContext context, string p_Vktransportid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid);
    /// <summary>
    /// Takes the same three bool flags, in the same order, as IPackUty.GetdocumentkeyAsync, plus a
    /// decimal? p_Temp.
    /// </summary>
    Task<string> GetverkaufdatastringAsync(DbContext context, string p_Dokid, bool p_Vklieferschein, bool p_Vkrechnung, bool p_Vkkassenbeleg, decimal? p_Temp);
    Task<decimal?> GetvkbewmengegewichtAsync(DbContext context, string p_Massid, string p_Massidvpk1, decimal p_Bewumrechvpk1, double p_Menge, double p_Gewicht, decimal p_Preis, decimal p_Dokumentart);
    Task<string> GetvkdokidsauftrageAsync(DbContext context, string p_Aufid);
    Task<decimal?> GetvkrecbewmengeAsync(DbContext context, double p_Menge, decimal p_Preis, decimal? p_Dokumentart);
    Task<decimal?> GetvkrecdeleteAsync(DbContext context);
    /// <summary>
    /// The four Is members here return bool? and take only p_Firmaid besides the context.
    /// </summary>
    Task<bool?> IskladefidclusterAsync(DbContext context, string p_Firmaid);
    Task<bool?> Istodo129095Async(DbContext context, string p_Firmaid);
    Task<bool?> IsvkartsperrelfilterAsync(DbContext context, string p_Firmaid);
    Task<bool?> IsvkartsperrelueberhierachieAsync(DbContext context, string p_Firmaid);
    /// <summary>
    /// Cdokdatum is passed as a string, not a DateTime. The returned Clockhandle, Clagerregid,
    /// Cregnumid and Cregnumnummer are the four arguments Unlock_LagersatzAsync takes after Cdokid,
    /// so a caller keeps this tuple until it unlocks.
    /// </summary>
    Task<(string Clockhandle, string Clagerregid, string Cregnumid, string Cregnumnummer)> Lock_LagersatzAsync(DbContext context, string Cdokid, string Cfirmaid, string Clagerschabid, string Cdokdatum);
    Task<decimal?> RechnungauslieferscheinAsync(DbContext context, string p_Dokid);
    Task Setlagerschab4buchungAsync(DbContext context);
    Task SetnotupdatekolliAsync(DbContext context, decimal Nvalue);
    Task SettransferladelisteAsync(DbContext context, decimal Ntransfer);
    Task SetvkrecdeleteAsync(DbContext context, decimal Ldelete);
    /// <summary>
    /// Same signature as IPackUty.TestencodingAsync.
    /// </summary>
    Task<string> TestencodingAsync(DbContext context, string C);
    Task Unlock_LagersatzAsync(DbContext context, string Cdokid, string Clockhandle, string Clagerregid, string Cregnumid, string Cregnumnummer);
    /// <summary>
    /// Also takes a Cregnumnummer, the value Lock_LagersatzAsync hands back, and returns a
    /// decimal?.
    /// </summary>
    Task<decimal?> Verkauf_Update_LagerAsync(DbContext context, decimal Ndokumentart, string Cdokid, string Cfirmaid, string Cregnumnummer);
    Task<decimal?> VklfszufakturierenAsync(DbContext context, string p_Dokid, decimal p_Modus);
}
