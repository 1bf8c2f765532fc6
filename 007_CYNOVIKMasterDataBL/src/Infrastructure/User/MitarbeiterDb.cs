/*
 * Maps table T00000021 for Entity Framework Core as a wide row of strings, nullable dates, int
 * codes, decimals and flags, plus a Benutzer navigation. Besides the audit, FirmaID and ID
 * interfaces, it declares IEntityWithRadixInaktivGesperrt and carries both an Inaktiv bool and a
 * nullable Gesperrt date.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.User;

[Table("T00000021")]
public class MitarbeiterDb :
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt,
    IEntityWithRadixInaktivGesperrt
{
    /// <summary>
    /// ID and Kode read columns IDMitarbeiterKZ and MitArbKode, so raw SQL must use those column
    /// names while LINQ uses these property names.
    /// </summary>
    [Column("IDMitarbeiterKZ")] public string ID { get; set; }
    [Column("FirmaIDKZ")] public string FirmaID { get; set; }
    [Column("MitArbKode")] public string Kode { get; set; }
    [Column("Nachname")] public string Nachname { get; set; }
    [Column("Vorname")] public string Vorname { get; set; }
    [Column("AdrIDKZ")] public string AdrID { get; set; }
    /// <summary>
    /// EinstellDatum and AustrittDatum are independently nullable, and nothing in this class checks
    /// their order.
    /// </summary>
    [Column("EinstellDatum")] public DateTime? EinstellDatum { get; set; }
    [Column("AustrittDatum")] public DateTime? AustrittDatum { get; set; }
    [Column("Ebene")] public int Ebene { get; set; }
    [Column("Qualifikation")] public int Qualifikation { get; set; }
    [Column("Geburtsdatum")] public DateTime? Geburtsdatum { get; set; }
    [Column("BnkGrpIDKZ")] public string BnkGrpID { get; set; }
    [Column("BankIDKZ")] public string BankID { get; set; }
    [Column("Kontonummer")] public string Kontonummer { get; set; }
    [Column("KontonummerCIN")] public string KontonummerCIN { get; set; }
    [Column("Geschlecht")] public int Geschlecht { get; set; }
    [Column("Zivilstand")] public int Zivilstand { get; set; }
    [Column("Fahrer")] public bool Fahrer { get; set; }
    [Column("Bemerkung")] public string Bemerkung { get; set; }
    /// <summary>
    /// Gesperrt is a nullable date rather than a flag, so NULL and a set date are its two states.
    /// Inaktiv beside it is a non-nullable bool.
    /// </summary>
    [Column("Gesperrt")] public DateTime? Gesperrt { get; set; }
    [Column("Inaktiv")] public bool Inaktiv { get; set; }
    [Column("UpdateUser")] public string UpdateUser { get; set; }
    [Column("CreateUser")] public string CreateUser { get; set; }
    [Column("UpdateCnt")] public long? UpdateCnt { get; set; }
    [Column("ModifyDate")] public DateTime? ModifyDate { get; set; }
    [Column("UpdateDate")] public DateTime? UpdateDate { get; set; }
    [Column("CreateDate")] public DateTime? CreateDate { get; set; }
    [Column("VertridKZ")] public string Vertrid { get; set; }
    [Column("BenIDKZ")] public string BenID { get; set; }
    [Column("Geburtsort")] public string Geburtsort { get; set; }
    [Column("SmZeEIDKZ")] public string SmZeEID { get; set; }
    [Column("DepotIDKZ")] public string DepotID { get; set; }
    /// <summary>
    /// ArbeitszeitGruen and ArbeitszeitGelb are non-nullable ints, so a NULL column fails
    /// materialization and a new entity starts at 0.
    /// </summary>
    [Column("ArbeitszeitGruen")] public int ArbeitszeitGruen { get; set; }
    [Column("ArbeitszeitGelb")] public int ArbeitszeitGelb { get; set; }
    /// <summary>
    /// StundenLohnHW and the other HW properties use decimal, which keeps exact base-10 digits,
    /// unlike the double in FirmenDb.FirmaIDGesellschaftskapital.
    /// </summary>
    [Column("StundenLohnHW")] public decimal StundenLohnHW { get; set; }
    [Column("KoeIDKZ")] public string KoeID { get; set; }
    [Column("Barcode")] public string Barcode { get; set; }
    [Column("PKWTyp")] public string PKWTyp { get; set; }
    [Column("PKWKennzeichen")] public string PKWKennzeichen { get; set; }
    [Column("PKWSteuerPS")] public string PKWSteuerPS { get; set; }
    [Column("PKWKMSatzHW")] public decimal PKWKMSatzHW { get; set; }
    [Column("Matrikelnummer")] public string Matrikelnummer { get; set; }
    [Column("FuehrerschFaellig")] public DateTime? FuehrerschFaellig { get; set; }
    [Column("OutlookName")] public string OutlookName { get; set; }
    [Column("KontoIDKZ")] public string KontoID { get; set; }
    [Column("Farbe")] public int Farbe { get; set; }
    [Column("Funktion")] public string Funktion { get; set; }
    /// <summary>
    /// Each weekday has a pair of ints, a plain Zeit value and a GL one, making fourteen columns in
    /// all. None of them is nullable, and all start at 0 on a new entity.
    /// </summary>
    [Column("ZeitMontag")] public int ZeitMontag { get; set; }
    [Column("ZeitMontagGL")] public int ZeitMontagGL { get; set; }
    [Column("ZeitDienstag")] public int ZeitDienstag { get; set; }
    [Column("ZeitDienstagGL")] public int ZeitDienstagGL { get; set; }
    [Column("ZeitMittwoch")] public int ZeitMittwoch { get; set; }
    [Column("ZeitMittwochGL")] public int ZeitMittwochGL { get; set; }
    [Column("ZeitDonnerstag")] public int ZeitDonnerstag { get; set; }
    [Column("ZeitDonnerstagGL")] public int ZeitDonnerstagGL { get; set; }
    [Column("ZeitFreitag")] public int ZeitFreitag { get; set; }
    [Column("ZeitFreitagGL")] public int ZeitFreitagGL { get; set; }
    [Column("ZeitSamstag")] public int ZeitSamstag { get; set; }
    [Column("ZeitSamstagGL")] public int ZeitSamstagGL { get; set; }
    [Column("ZeitSonntag")] public int ZeitSonntag { get; set; }
    [Column("ZeitSonntagGL")] public int ZeitSonntagGL { get; set; }
    [Column("WerkIDKZ")] public string WerkID { get; set; }
    [Column("EndeBefArebitsverDatum")] public DateTime? EndeBefArebitsverDatum { get; set; }
    [Column("EndeProbezeitDatum")] public DateTime? EndeProbezeitDatum { get; set; }
    /// <summary>
    /// MailboxSyncState and AufgabenSyncState are opaque strings to this class, stored and returned
    /// unchanged.
    /// </summary>
    [Column("MailboxSyncState")] public string MailboxSyncState { get; set; }
    [Column("AufgabenSyncState")] public string AufgabenSyncState { get; set; }
    [Column("IndvAufgabenOrdner")] public string IndvAufgabenOrdner { get; set; }
    [Column("AufgabenOrdnerTyp")] public int AufgabenOrdnerTyp { get; set; }
    [Column("IBAN")] public string IBAN { get; set; }
    [Column("PlanungUeber")] public int PlanungUeber { get; set; }
    [Column("PZKontrolle")] public bool PzKontrolle { get; set; }
    [Column("WrkFlowAutomFreigabe")] public bool WrkFlowAutomFreigabe { get; set; }
    [Column("WrkFlowMitteilungsTyp")] public int WrkFlowMitteilungsTyp { get; set; }
    /// <summary>
    /// MitArbIDWrkFlowAbwesVertretung is a string key with no navigation, so EF neither enforces
    /// nor loads what it refers to. WrkFlowAbwesendBis beside it is nullable.
    /// </summary>
    [Column("MitArbIDWrkFlowAbwesVertretungKZ")] public string MitArbIDWrkFlowAbwesVertretung { get; set; }
    [Column("WrkFlowAbwesendBis")] public DateTime? WrkFlowAbwesendBis { get; set; }
    /// <summary>
    /// The property names PkwkWhSatzHW and PkwkWhPauschalHW differ in case from their columns; the
    /// attributes bridge the difference.
    /// </summary>
    [Column("PKWKWhSatzHW")] public decimal PkwkWhSatzHW { get; set; }
    [Column("PKWKWhPauschalHW")] public decimal PkwkWhPauschalHW { get; set; }
    [Column("SyncCategories")] public bool SyncCategories { get; set; }
    /// <summary>
    /// UserContext removes foreign-key discovery by name, so this is linked through BenID only if
    /// the configuration applied there says so. Being virtual, it can be filled by a lazy-loading
    /// proxy when one is enabled.
    /// </summary>
    public virtual BenutzerDb Benutzer { get; set; }
}
