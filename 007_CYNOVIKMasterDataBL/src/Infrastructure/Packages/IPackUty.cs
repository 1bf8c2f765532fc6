/*
 * Declares an asynchronous contract for a broad set of helper operations, in which every member
 * takes an Entity Framework Core DbContext as its first argument, so the caller supplies the
 * context on each call instead of the interface holding one. Results come back as nullable value
 * types, strings, named tuples when one call yields several values, or a bare Task when nothing is
 * returned. One group shares a decimal Job parameter: SubmitAsync is the only one of them with no
 * Job input and returns a decimal?, while the others take a Job to act on.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

/// <summary>
/// Implementations are used through this interface, so adding a member here requires every
/// implementing class to supply it.
/// </summary>
public interface IPackUty
{
    /// <summary>
    /// p_Commit is the only nullable parameter here, so null is a valid argument for it; the call
    /// yields no value, only completion.
    /// </summary>
    Task AdddokprotokollAsync(DbContext context, string p_Firmaid, string p_Benid, string p_Dokprotcomputername, string p_Dokprotbefehl, string p_Dokprotziel, string p_Dokprottext, int? p_Commit);
    Task AddmessageAsync(DbContext context, string p_Text, string p_Benids, string p_Faelligkeit);
    Task AddmessageangebotAsync(DbContext context, string p_Angid);
    /// <summary>
    /// Unlike AddmessageangebotAsync just above, this variant returns a decimal? and takes
    /// p_Firmaid, p_Bengrpid and p_Fakschabid besides its id.
    /// </summary>
    Task<decimal?> AddmessageauftragAsync(DbContext context, string p_Firmaid, string p_Aufid, string p_Bengrpid, string p_Fakschabid);
    Task<decimal?> ArtresnichtdurchfuehrenAsync(DbContext context, string p_Firmaid);
    Task<bool?> Background_ProcessAsync(DbContext context);
    /// <summary>
    /// BrokenAsync and the members below it that take a decimal Job form one set; Next_Date is
    /// nullable here but required in ChangeAsync, IsubmitAsync and Next_DateAsync.
    /// </summary>
    Task BrokenAsync(DbContext context, decimal Job, bool Broken, DateTime? Next_Date);
    Task ChangeAsync(DbContext context, decimal Job, string What, DateTime Next_Date, string p_Interval, decimal? Instance, bool? Force);
    Task<decimal?> CheckdokumentdatumAsync(DbContext context, DateTime p_Dokdatum, DateTime p_Datefromaj, DateTime p_Datetoaj, DateTime p_Datefromvj, DateTime p_Datetovj, DateTime p_Datefromvvj, DateTime p_Datetovvj);
    /// <summary>
    /// Returns two values as a named tuple; p_Rundungsart goes in as int? but comes back as
    /// decimal? P_Rundungsart, so callers have to convert between the two types.
    /// </summary>
    Task<(decimal? P_Mengergebnis, decimal? P_Rundungsart)> ConvertmengeAsync(DbContext context, decimal p_Menge, string p_Massidvpk1, decimal p_Mengevpk1, decimal p_Umrechnungvpk1, string p_Massidvpk2, decimal p_Mengevpk2, decimal p_Umrechnungvpk2, int? p_Rundungsart);
    Task<decimal?> ExistoracleobjectAsync(DbContext context, string p_Name, string p_Type);
    Task<string> GetaktuseridAsync(DbContext context);
    /// <summary>
    /// Getbenpropwhere1Async differs from Getbenpropwhere2Async only by the extra p_Idfield
    /// argument.
    /// </summary>
    Task<string> Getbenpropwhere1Async(DbContext context, string p_Firmaid, string p_Benid, string p_Bendefkode, string p_Idfield);
    Task<string> Getbenpropwhere2Async(DbContext context, string p_Firmaid, string p_Benid, string p_Bendefkode);
    Task<decimal?> GetcalenderweekAsync(DbContext context, string p_Firmaid, DateTime p_Lagerdatum);
    Task<decimal?> GetcalenderyearAsync(DbContext context, string p_Firmaid, DateTime p_Lagerdatum);
    Task<string> GetcodicedestinatariofeAsync(DbContext context, string p_Firmaid, string p_Id, decimal p_Searchtyp);
    Task<DateTime?> GetdatumjahrAsync(DbContext context, string p_Firmaid, string p_Jahr, decimal p_Monat, decimal p_Tag, int p_Jahrtyp);
    Task<string> GetdaytypAsync(DbContext context, string p_Firmaid, DateTime p_Datum);
    Task<string> GetdaytypfirmenkalenderAsync(DbContext context, string p_Firmaid, DateTime p_Datum);
    Task<string> GetdocumentkeyAsync(DbContext context, string p_Dokid, bool p_Vklieferschein, bool p_Vkrechnung, bool p_Vkkassenbeleg);
    Task<string> GetdokzusatzfeldAsync(DbContext context, string Cfirmaid, string Czusdefid, string Cdokid);
    Task<decimal?> GetdokzustandstatusAsync(DbContext context, string p_Dokzustandid);
    Task<string> Getfakschabid43gAsync(DbContext context, string p_Aufid, string p_Fakschabid);
    /// <summary>
    /// Returns the pair (P_Where, P_Status), whereas Getfilterwhere2Async takes an extra p_Idfield
    /// and returns only a string, with no status.
    /// </summary>
    Task<(string P_Where, decimal? P_Status)> GetfilterwhereAsync(DbContext context, string p_Filterstring);
    Task<string> Getfilterwhere2Async(DbContext context, string p_Filterstring, string p_Idfield);
    Task<(string P_Hook, string P_Cred, string P_Debi, string P_Uste, string P_Hookbez)> GetgegenkontenAsync(DbContext context, string Cfirmaid, string Cartid, decimal Nmodus);
    Task<string> GetioskundenkodeAsync(DbContext context);
    Task<string> GetjahrAsync(DbContext context, string p_Firmaid, DateTime p_Datum, int p_Jahrtyp);
    Task<string> Getkunid4preissucheAsync(DbContext context, decimal p_Preisvorschlag, decimal p_Preisabhaengigkeit, string p_Kunid, string p_Kunrechntraegerid);
    /// <summary>
    /// The two variants differ only in their last argument, a bool? p_Firstworkday here and a
    /// decimal? p_Modedayofweek in GetkwjahrdatumexAsync; both return DateTime?, so a null result
    /// is possible.
    /// </summary>
    Task<DateTime?> GetkwjahrdatumAsync(DbContext context, string p_Firmaid, decimal p_Kw, decimal p_Kwjahr, bool? p_Firstworkday);
    Task<DateTime?> GetkwjahrdatumexAsync(DbContext context, string p_Firmaid, decimal p_Kw, decimal p_Kwjahr, decimal? p_Modedayofweek);
    Task<string> GetnextjahrAsync(DbContext context, string p_Firmaid, string p_Jahr, decimal p_Count, int p_Jahrtyp);
    Task<string> GetreporttexteAsync(DbContext context, decimal p_Nummer, string p_Sprid);
    Task<string> Getreporttexte_Monat1Async(DbContext context, DateTime p_Date, string p_Sprid);
    Task<string> Getreporttexte_Monat2Async(DbContext context, decimal p_Monat, string p_Sprid);
    Task<string> Getreporttexte_TagAsync(DbContext context, DateTime p_Date, string p_Sprid);
    /// <summary>
    /// All five inputs are non-nullable, and the three outputs come back as nullable decimals in a
    /// named tuple.
    /// </summary>
    Task<(decimal? Nmenge, decimal? Nmengegeliefert, decimal? Nmengeerledigt)> Getsummen4headerAsync(DbContext context, decimal p_Menge, decimal p_Mengegeliefert, decimal p_Mengeerledigt, decimal p_Erledigt, DateTime p_Updatedate);
    Task<string> GettelefontokenAsync(DbContext context, string p_Adrtelefon, int p_Token, int? p_Mitkommentar);
    /// <summary>
    /// The four Gettext_ members each take a single Ctextparam string; only Gettext_NortfAsync adds
    /// a decimal? Nzeilenumbruch.
    /// </summary>
    Task<string> Gettext_NohtmlAsync(DbContext context, string Ctextparam);
    Task<string> Gettext_Nohtml_Zu1Async(DbContext context, string Ctextparam);
    Task<string> Gettext_Nohtml_Zu2Async(DbContext context, string Ctextparam);
    Task<string> Gettext_NortfAsync(DbContext context, string Ctextparam, decimal? Nzeilenumbruch);
    Task<string> GetvaluezusatzfelderAsync(DbContext context, string p_Zusfelddefid, string p_Dokid);
    Task<decimal?> Get_TrimesterAsync(DbContext context, decimal p_Monat);
    Task<int?> InsertpreisekeimAsync(DbContext context, string p_Firmaid, string p_Waehrkode, string p_Preisschlkode, string p_Preisgruppekode, decimal p_Preisbetrag);
    Task InstanceAsync(DbContext context, decimal Job, decimal Instance, bool? Force);
    Task IntervalAsync(DbContext context, decimal Job, string p_Interval);
    Task<int?> IsalphaAsync(DbContext context, string Cstring);
    Task<bool?> IsmodulaktivAsync(DbContext context, string p_Prgmodkode);
    Task IsubmitAsync(DbContext context, decimal Job, string What, DateTime Next_Date, string p_Interval, bool? No_Parse);
    Task<decimal?> Is_NumericAsync(DbContext context, string p_String);
    Task<string> Min2hourminAsync(DbContext context, decimal p_Minuten);
    Task Next_DateAsync(DbContext context, decimal Job, DateTime Next_Date);
    Task RemoveAsync(DbContext context, decimal Job);
    Task RunAsync(DbContext context, decimal Job, bool? Force);
    Task<decimal?> SearchclobAsync(DbContext context, string p_Clob, string p_Searchtext);
    Task<decimal?> Searchtelefon_KundeAsync(DbContext context, string p_Adrtelefon, string p_Telefon);
    /// <summary>
    /// Next_Date, No_Parse, Instance and Force are all nullable here, unlike in ChangeAsync and
    /// IsubmitAsync; the decimal? result has the same numeric type the other Job members take as
    /// input.
    /// </summary>
    Task<decimal?> SubmitAsync(DbContext context, string What, DateTime? Next_Date, string p_Interval, bool? No_Parse, decimal? Instance, bool? Force);
    /// <summary>
    /// IPackVerkauf declares a TestencodingAsync with the same signature, so one class implementing
    /// both interfaces can satisfy both with a single public method.
    /// </summary>
    Task<string> TestencodingAsync(DbContext context, string C);
    Task<string> TransformjahrAsync(DbContext context, string p_Bjahr, string p_Separator);
    /// <summary>
    /// UpdatebewprovisionslisteAsync, UpdatedocfieldsAsync and UpdatesnbewdatumAsync take nothing
    /// but the context and return no value.
    /// </summary>
    Task UpdatebewprovisionslisteAsync(DbContext context);
    Task UpdatedocfieldsAsync(DbContext context);
    Task<string> UpdatedokkorrspridAsync(DbContext context, string p_Firmaid, string p_Dokid, string p_Kunid, string p_Liefid, string p_Korradrid, string p_Korrsprid);
    Task UpdategegenkontenAsync(DbContext context, string Cfirmaid);
    Task UpdatenohtmltexteAsync(DbContext context, string p_Firmaid);
    Task UpdatesnbewdatumAsync(DbContext context);
    Task<string> User_Export1Async(DbContext context, decimal Job, string Mycall);
    /// <summary>
    /// Compared with User_Export1Async this adds Myinst and returns Err beside the result in a
    /// named tuple.
    /// </summary>
    Task<(string User_Export, string Err)> User_Export2Async(DbContext context, decimal Job, string Mycall, string Myinst);
    Task WhatAsync(DbContext context, decimal Job, string What);
}
