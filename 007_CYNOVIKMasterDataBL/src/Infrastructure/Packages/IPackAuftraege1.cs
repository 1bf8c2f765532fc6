/*
 * Declares the IPackAuftraege1 order operations, each taking the caller's DbContext and returning
 * a Task. Several creation methods take p_Errorstring and p_Warningstring as ordinary string
 * arguments and return them again inside a tuple. Because strings are passed by value here, the
 * updated messages reach the caller only through the returned tuple. The numbered Add and Create
 * variants form a ladder in which each adds parameters to the previous one. Commit control is
 * passed per call, with its type varying between members.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// Defines only signatures; any state the methods share lives in the database reached through
    /// the supplied context.
    /// </summary>
    public interface IPackAuftraege1
    {
        /// <summary>
        /// p_Commit is a nullable bool here, but a nullable decimal in the numbered price variants
        /// that follow. Callers switching between them must convert the flag.
        /// </summary>
        Task<(string aufbewid, string errorstring, string warningstring)> AddaufbewegungAsync(DbContext context, string p_Firmaid, string p_Aufid, string p_Artid, string p_Artmatrixid, decimal p_Menge, string p_Text, string p_Errorstring, string p_Warningstring, bool? p_Commit);
        /// <summary>
        /// Adds p_Preis and p_Preiseinheit. Variant 2 then adds p_Preismass, and variant 3 adds
        /// p_Inklmwst, each keeping the earlier parameters in the same order.
        /// </summary>
        Task<(string aufbewid, string errorstring, string warningstring)> Addaufbewegungpreis1Async(DbContext context, string p_Firmaid, string p_Aufid, string p_Artid, string p_Artmatrixid, decimal p_Menge, string p_Text, string p_Errorstring, string p_Warningstring, decimal? p_Commit, decimal? p_Preis, decimal? p_Preiseinheit);
        Task<(string aufbewid, string errorstring, string warningstring)> Addaufbewegungpreis2Async(DbContext context, string p_Firmaid, string p_Aufid, string p_Artid, string p_Artmatrixid, decimal p_Menge, string p_Text, string p_Errorstring, string p_Warningstring, decimal? p_Commit, decimal? p_Preis, decimal? p_Preiseinheit, decimal p_Preismass);
        Task<(string aufbewid, string errorstring, string warningstring)> Addaufbewegungpreis3Async(DbContext context, string p_Firmaid, string p_Aufid, string p_Artid, string p_Artmatrixid, decimal p_Menge, string p_Text, string p_Errorstring, string p_Warningstring, decimal? p_Commit, decimal? p_Preis, decimal? p_Preiseinheit, decimal p_Preismass, decimal p_Inklmwst);
        /// <summary>
        /// Returns the same three strings as its siblings, but under the element names movementId,
        /// text and text2. Tuple element names do not change the tuple type, yet callers reading by
        /// name must use these. It is the only variant taking p_Komplettlieferung.
        /// </summary>
        Task<(string movementId, string text, string text2)> Addaufbewegungpreismitrabatte1Async(DbContext context, string p_Firmaid, string p_Aufid, string p_Artid, string p_Artmatrixid, decimal p_Menge, string p_Text, string p_Errorstring, string p_Warningstring, decimal? p_Commit, decimal? p_Preis, decimal? p_Preiseinheit, decimal p_Preismass, decimal p_Inklmwst, decimal p_Warenrabatt, decimal p_Rabatt1, decimal p_Rabatt2, decimal p_Rabatt3, decimal p_Rabatt4, decimal p_Rabatt5, decimal p_Absrabatt, string p_Sprid, decimal p_Komplettlieferung);
        /// <summary>
        /// Matches variant 1 without the trailing p_Komplettlieferung argument, and its tuple uses
        /// the aufbewid, errorstring and warningstring names.
        /// </summary>
        Task<(string aufbewid, string errorstring, string warningstring)> Addaufbewegungpreismitrabatte2Async(DbContext context, string p_Firmaid, string p_Aufid, string p_Artid, string p_Artmatrixid, decimal p_Menge, string p_Text, string p_Errorstring, string p_Warningstring, decimal? p_Commit, decimal? p_Preis, decimal? p_Preiseinheit, decimal p_Preismass, decimal p_Inklmwst, decimal p_Warenrabatt, decimal p_Rabatt1, decimal p_Rabatt2, decimal p_Rabatt3, decimal p_Rabatt4, decimal p_Rabatt5, decimal p_Absrabatt, string p_Sprid);
        Task<string> AddaufbewegunguebernahmetextAsync(DbContext context, string p_Aufid, string p_Angid);
        Task AddmessageAsync(DbContext context, string p_Text, string p_Benids, string p_Raufid, string p_Raufkjahr);
        Task<decimal?> AuftragsmengekomplettAsync(DbContext context, string p_Aufid);
        /// <summary>
        /// Parameters use a V_ prefix instead of p_. The two input quantities V_Mengevpk1 and
        /// V_Mengevpk2 come back as nullable results in the returned tuple.
        /// </summary>
        Task<(decimal? v_mengevpk1, decimal? v_mengevpk2)> ConvertmengenAsync(DbContext context, decimal V_Menge, string V_Massidvpk1, decimal V_Numrechnung1, decimal V_Mengevpk1, string V_Massidvpk2, decimal V_Numrechnung2, decimal V_Mengevpk2);
        /// <summary>
        /// Takes p_Angbewid and returns the new id with the message strings, following the same
        /// error and warning round-trip as the Add methods.
        /// </summary>
        Task<(string aufbewid, string errorstring, string warningstring)> CreateaufbewfromangbewAsync(DbContext context, string p_Firmaid, string p_Aufid, string p_Angbewid, decimal p_Menge, decimal p_Mengevpk1, string p_Angbewdokzustandid, string p_Errorstring, string p_Warningstring, decimal? p_Commit);
        Task<string> CreateaufstufromangstuAsync(DbContext context, string p_Angbewid, string p_Aufid, string p_Aufbewid, decimal p_Newbewmenge);
        /// <summary>
        /// Returns the kunid and kzusadrid ids alongside the new aufid, echoing caller-supplied ids
        /// back in the result tuple.
        /// </summary>
        Task<(string aufid, string kunid, string kzusadrid, string errorstring, string warningstring)> Createauftrag1Async(DbContext context, string p_Firmaid, string p_Aufregid, string p_Aufkjahr, DateTime p_Datum, string p_Kunid, string p_Kzusadrid, string p_Vktransportid, string p_Errorstring, string p_Warningstring, decimal? p_Commit);
        /// <summary>
        /// Adds p_Kunrechntraegerid and returns it as well. Variant 3 then adds a decimal
        /// p_Aufnummer.
        /// </summary>
        Task<(string aufid, string kunid, string kunrechntraegerid, string kzusadrid, string errorstring, string warningstring)> Createauftrag2Async(DbContext context, string p_Firmaid, string p_Aufregid, string p_Aufkjahr, DateTime p_Datum, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Vktransportid, string p_Errorstring, string p_Warningstring, decimal? p_Commit);
        Task<(string aufid, string kunid, string kunrechntraegerid, string kzusadrid, string errorstring, string warningstring)> Createauftrag3Async(DbContext context, string p_Firmaid, string p_Aufregid, string p_Aufkjahr, decimal p_Aufnummer, DateTime p_Datum, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Vktransportid, string p_Errorstring, string p_Warningstring, decimal? p_Commit);
        /// <summary>
        /// Shares the name Createauftrag2Async with the member above, and the two are told apart by
        /// parameter count. This overload also takes p_Aufnummer and p_Waehrid and names its first
        /// and last elements auftragsId, text and text2.
        /// </summary>
        Task<(string auftragsId, string kunid, string kunrechntraegerid, string kzusadrid, string text, string text2)> Createauftrag2Async(DbContext context, string p_Firmaid, string p_Aufregid, string p_Aufkjahr, decimal p_Aufnummer, DateTime p_Datum, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Vktransportid, string p_Waehrid, string p_Errorstring, string p_Warningstring, decimal? p_Commit);
        Task<decimal?> ExistmengereserviertAsync(DbContext context, string p_Aufid);
        Task<decimal?> ExistpackstueckmengeAsync(DbContext context, string p_Aufid, string p_Depotid, string p_Stplid);
        /// <summary>
        /// Each p_V_ input has a matching nullable v_ output in the returned tuple, together with
        /// the error string. A caller passes current values in and reads revised values out. The
        /// leading bool? carries the call's own result.
        /// </summary>
        Task<(bool? returnValue, decimal? v_Warenrabatt, decimal? v_Preisrabatt1, decimal? v_Preisrabatt2, decimal? v_Preisrabatt3, decimal? v_Preisrabatt4, decimal? v_Preisrabatt5, decimal? v_Herkunftrabatttyp, decimal? v_Herkunftpreistyp, decimal? v_Kunzuschlag1, decimal? v_Kunzuschlag2, decimal? v_Aufbewzeilenrabattabsow, decimal? v_Aufbewzeilenrabattabshw, string? p_Errorstring)> GetaddaufbewegungpreisrabatteAsync(DbContext context, decimal p_Preis, decimal p_Warenrabatt, decimal p_Rabatt1, decimal p_Rabatt2, decimal p_Rabatt3, decimal p_Rabatt4, decimal p_Rabatt5, decimal p_Absrabatt, string p_Sprid, decimal p_V_Warenrabatt, decimal p_V_Preisrabatt1, decimal p_V_Preisrabatt2, decimal p_V_Preisrabatt3, decimal p_V_Preisrabatt4, decimal p_V_Preisrabatt5, decimal p_V_Herkunftrabatttyp, decimal p_V_Herkunftpreistyp, decimal p_V_Kunzuschlag1, decimal p_V_Kunzuschlag2, decimal p_V_Aufbewzeilenrabattabsow, decimal p_V_Aufbewzeilenrabattabshw, string p_Errorstring);
        Task<string> GetanzahllieferungenAsync(DbContext context, string p_Aufid);
        /// <summary>
        /// p_Dokument is a decimal and p_Id a string, so which id p_Id refers to depends on
        /// p_Dokument.
        /// </summary>
        Task<string> GetaufbewkwterminAsync(DbContext context, string p_Firmaid, decimal p_Dokument, string p_Id);
        Task<decimal?> GetaufbewmengereserviertAsync(DbContext context, string p_Aufbewid);
        Task<decimal?> GetaufbewmengeverfuegbarAsync(DbContext context, string p_Aufbewid);
        /// <summary>
        /// The reserved and available status methods come in pairs at movement, order and stu
        /// level. The movement and order forms take an optional p_Filtermodus, while the stu forms
        /// take p_Mengeoffen instead.
        /// </summary>
        Task<decimal?> GetaufbewstatusreserviertAsync(DbContext context, string p_Aufbewid, decimal? p_Filtermodus);
        Task<decimal?> GetaufbewstatusverfuegbarAsync(DbContext context, string p_Aufbewid, decimal? p_Filtermodus);
        Task<decimal?> GetaufstatusreserviertAsync(DbContext context, string p_Aufid, decimal? p_Filtermodus);
        Task<decimal?> GetaufstatusverfuegbarAsync(DbContext context, string p_Aufid, decimal? p_Filtermodus);
        Task<decimal?> GetaufstustatusreserviertAsync(DbContext context, string p_Aufstuid, string p_Aufbewid, decimal p_Mengeoffen);
        Task<decimal?> GetaufstustatusverfuegbarAsync(DbContext context, string p_Aufstuid, string p_Aufbewid, decimal p_Mengeoffen);
        Task<string> GetlieferadressenAsync(DbContext context, string p_Aufid);
        Task<string> GetlieferungAsync(DbContext context, string p_Aufid, decimal p_Pos, decimal p_Field);
        Task<string> Getmassid4berechnungAsync(DbContext context, string p_Massid, string p_Massidvpk1, string p_Massidvpk2, decimal p_Preismass);
        /// <summary>
        /// The same name with a different signature appears in IPackBerechnungen as numbered
        /// variants taking int flags. This one takes decimal p_Preismass and p_Preisistgesamtpreis.
        /// </summary>
        Task<decimal?> Getmenge4berechnungAsync(DbContext context, decimal p_Menge, decimal p_Mengevpk1, decimal p_Mengevpk2, string p_Massidvpk1, string p_Massidvpk2, decimal p_Preismass, decimal p_Preisistgesamtpreis);
        Task<decimal?> GetmengereserviertAsync(DbContext context, string p_Aufbewid, decimal p_Resdetmodus);
        Task<decimal?> GetoffenerwarenwertAsync(DbContext context, string p_Aufid, int? p_Hauptwaehrung);
        Task<string> GettermineAsync(DbContext context, string p_Aufid);
        Task<string> GettourenAsync(DbContext context, string p_Aufid, string p_Firmaid, decimal? p_Tourrestmengegenerieren);
        /// <summary>
        /// The three Replace methods take a text and return a string. Two accept an optional bool?
        /// p_Kombi, while the kunliefadr form takes both p_Kunid and p_Kzusadrid and has no
        /// p_Kombi.
        /// </summary>
        Task<string> ReplacekundendatenAsync(DbContext context, string p_Kunid, string p_Txttext, bool? p_Kombi);
        Task<string> ReplacekunliefadrdatenAsync(DbContext context, string p_Kunid, string p_Kzusadrid, string p_Txttext);
        Task<string> ReplacekunliefdatenAsync(DbContext context, string p_Kzusadrid, string p_Txttext, bool? p_Kombi);
        /// <summary>
        /// Returns a nullable int built from the register id, year and int number arguments.
        /// </summary>
        Task<int?> Resizerx566auftraegeAsync(DbContext context, string p_Aufregid, string p_Aufkjahr, int p_Aufnummer);
        /// <summary>
        /// p_Commit is a non-nullable decimal here and nothing is returned, so failures can surface
        /// only through the Task.
        /// </summary>
        Task SetvertreterAsync(DbContext context, string p_Aufid, string p_Vertrid, decimal p_Provisionsliste, decimal p_Commit);
    }
}
