/*
 * Holds one Mitarbeiter row as auto-properties with no logic: names, dates, bank details, vehicle
 * data, per-day time values, sync-state strings and workflow settings, plus four virtual
 * navigations. The audit and lock fields are declared in a different order from the other
 * entities; declaration order has no effect on how C# reads or writes properties.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    public partial class MitarbeiterDb : IEntityWithCreateUpdateModify,
                                         IEntityWithFirmaID,
                                         IEntityWithID,
                                         IEntityWithUpdateCnt,
                                         IEntityWithRadixInaktivGesperrt
    {
        public string ID {get; set;}
        public string FirmaID {get; set;}
        public string Kode {get; set;}
        public string Nachname {get; set;}
        public string Vorname {get; set;}
        public string AdrID {get; set;}
        /// <summary>
        /// EinstellDatum, AustrittDatum and the other dates are nullable, so an unset date stays
        /// null, and nothing here keeps AustrittDatum later than EinstellDatum.
        /// </summary>
        public DateTime? EinstellDatum {get; set;}
        public DateTime? AustrittDatum {get; set;}
        public int Ebene {get; set;}
        public int Qualifikation {get; set;}
        public DateTime? Geburtsdatum {get; set;}
        public string BnkGrpID {get; set;}
        public string BankID {get; set;}
        public string Kontonummer {get; set;}
        public string KontonummerCIN {get; set;}
        public int Geschlecht {get; set;}
        public int Zivilstand {get; set;}
        public bool Fahrer {get; set;}
        public string Bemerkung {get; set;}
        public DateTime? Gesperrt {get; set;}
        public bool Inaktiv {get; set;}
        public string UpdateUser {get; set;}
        public string CreateUser {get; set;}
        public long? UpdateCnt {get; set;}
        public DateTime? ModifyDate {get; set;}
        public DateTime? UpdateDate {get; set;}
        public DateTime? CreateDate {get; set;}
        /// <summary>
        /// Vertrid ends in a lowercase d, unlike VertrID in the other entities, and its navigation
        /// is Vertreter_Vertrid; C# names are case-sensitive, so code naming it must match this
        /// casing exactly.
        /// </summary>
        public string Vertrid {get; set;}
        public string BenID {get; set;}
        public string Geburtsort {get; set;}
        public string SmZeEID { get; set; }
        public string DepotID { get; set; }
        public int ArbeitszeitGruen {get; set;}
        public int ArbeitszeitGelb {get; set;}
        /// <summary>
        /// StundenLohnHW, PKWKMSatzHW and the two PkwkWh amounts are decimal, so base-ten values
        /// such as 0.10 are stored exactly.
        /// </summary>
        public decimal StundenLohnHW {get; set;}
        public string KoeID {get; set;}
        public string Barcode {get; set;}
        public string PKWTyp {get; set;}
        public string PKWKennzeichen {get; set;}
        public string PKWSteuerPS {get; set;}
        public decimal PKWKMSatzHW {get; set;}
        public string Matrikelnummer {get; set;}
        public DateTime? FuehrerschFaellig {get; set;}
        public string OutlookName {get; set;}
        public string KontoID {get; set;}
        public int Farbe {get; set;}
        public string Funktion {get; set;}
        /// <summary>
        /// Each weekday has two ints, a plain one and a GL variant, fourteen in all; they default
        /// to 0, and no unit or range is enforced here.
        /// </summary>
        public int ZeitMontag {get; set;}
        public int ZeitMontagGL {get; set;}
        public int ZeitDienstag {get; set;}
        public int ZeitDienstagGL {get; set;}
        public int ZeitMittwoch {get; set;}
        public int ZeitMittwochGL {get; set;}
        public int ZeitDonnerstag {get; set;}
        public int ZeitDonnerstagGL {get; set;}
        public int ZeitFreitag {get; set;}
        public int ZeitFreitagGL {get; set;}
        public int ZeitSamstag {get; set;}
        public int ZeitSamstagGL {get; set;}
        public int ZeitSonntag {get; set;}
        public int ZeitSonntagGL {get; set;}
        public string WerkID {get; set;}
        public DateTime? EndeBefArebitsverDatum {get; set;}
        public DateTime? EndeProbezeitDatum {get; set;}
        public string MailboxSyncState {get; set;}
        public string AufgabenSyncState {get; set;}
        public string IndvAufgabenOrdner {get; set;}
        public int AufgabenOrdnerTyp {get; set;}
        public string IBAN {get; set;}
        public int PlanungUeber {get; set;}
        public bool PzKontrolle {get; set;}
        public bool WrkFlowAutomFreigabe {get; set;}
        public int WrkFlowMitteilungsTyp {get; set;}
        /// <summary>
        /// MitArbIDWrkFlowAbwesVertretung is a plain string with no navigation property in this
        /// class, so no related object comes with it.
        /// </summary>
        public string MitArbIDWrkFlowAbwesVertretung {get; set;}
        public DateTime? WrkFlowAbwesendBis {get; set;}
        public decimal PkwkWhSatzHW {get; set;}
        public decimal PkwkWhPauschalHW {get; set;}
        public bool SyncCategories {get; set;}
        
        /// <summary>
        /// The four navigations are virtual, so a derived type can override them, and they stay
        /// null until set or loaded.
        /// </summary>
        public virtual AdressenDb Adressen {get; set;}
        public virtual VertreterDb Vertreter_Vertrid {get; set;}
        public virtual KostenebenenDb Kostenebenen {get; set;}
        public virtual KontenDb Konten {get; set;}
    }
}
