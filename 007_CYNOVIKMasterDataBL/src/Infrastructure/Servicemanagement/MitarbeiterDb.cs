/*
 * Plain EF Core entity for a Mitarbeiter row, holding personal, bank, vehicle, working-time, sync
 * and workflow fields, plus virtual navigations to an address and a depot. All members are
 * auto-properties with no validation. On a new instance, value types default to 0 or false, dates
 * to null, and strings to null under the disabled nullable context.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    public class MitarbeiterDb :  IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        public string AdrID { get; set; }
        /// <summary>
        /// EinstellDatum and AustrittDatum are nullable and are not checked against each other.
        /// </summary>
        public DateTime? EinstellDatum { get; set; }
        public DateTime? AustrittDatum { get; set; }
        public int Ebene { get; set; }
        public int Qualifikation { get; set; }
        public DateTime? Geburtsdatum { get; set; }
        public string BnkGrpID { get; set; }
        public string BankID { get; set; }
        public string Kontonummer { get; set; }
        public string KontonummerCIN { get; set; }
        public int Geschlecht { get; set; }
        public int Zivilstand { get; set; }
        public bool Fahrer { get; set; }
        public string Bemerkung { get; set; }
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public string UpdateUser { get; set; }
        public string CreateUser { get; set; }
        public long? UpdateCnt { get; set; }
        public DateTime? ModifyDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// Vertrid, BenID, SmZeEID, KoeID, KontoID and WerkID are plain strings with no navigation,
        /// so each needs its own lookup.
        /// </summary>
        public string Vertrid { get; set; }
        public string BenID { get; set; }
        public string Geburtsort { get; set; }
        public string SmZeEID { get; set; }
        public string DepotID { get; set; }
        public int ArbeitszeitGruen { get; set; }
        public int ArbeitszeitGelb { get; set; }
        /// <summary>
        /// StundenLohnHW, PKWKMSatzHW and the two PkwkWh amounts are decimal and keep exact
        /// base-ten values, while PKWSteuerPS is a string.
        /// </summary>
        public decimal StundenLohnHW { get; set; }
        public string KoeID { get; set; }
        public string Barcode { get; set; }
        public string PKWTyp { get; set; }
        public string PKWKennzeichen { get; set; }
        public string PKWSteuerPS { get; set; }
        public decimal PKWKMSatzHW { get; set; }
        public string Matrikelnummer { get; set; }
        public DateTime? FuehrerschFaellig { get; set; }
        public string OutlookName { get; set; }
        public string KontoID { get; set; }
        public int Farbe { get; set; }
        public string Funktion { get; set; }
        /// <summary>
        /// Each weekday has a Zeit int and a GL int, fourteen fields in all. None is nullable, so
        /// an unset day reads as 0.
        /// </summary>
        public int ZeitMontag { get; set; }
        public int ZeitMontagGL { get; set; }
        public int ZeitDienstag { get; set; }
        public int ZeitDienstagGL { get; set; }
        public int ZeitMittwoch { get; set; }
        public int ZeitMittwochGL { get; set; }
        public int ZeitDonnerstag { get; set; }
        public int ZeitDonnerstagGL { get; set; }
        public int ZeitFreitag { get; set; }
        public int ZeitFreitagGL { get; set; }
        public int ZeitSamstag { get; set; }
        public int ZeitSamstagGL { get; set; }
        public int ZeitSonntag { get; set; }
        public int ZeitSonntagGL { get; set; }
        public string WerkID { get; set; }
        public DateTime? EndeBefArebitsverDatum { get; set; }
        public DateTime? EndeProbezeitDatum { get; set; }
        /// <summary>
        /// The sync state fields are free strings that this class neither parses nor validates.
        /// </summary>
        public string MailboxSyncState { get; set; }
        public string AufgabenSyncState { get; set; }
        public string IndvAufgabenOrdner { get; set; }
        public int AufgabenOrdnerTyp { get; set; }
        public string IBAN { get; set; }
        public int PlanungUeber { get; set; }
        public bool PzKontrolle { get; set; }
        public bool WrkFlowAutomFreigabe { get; set; }
        public int WrkFlowMitteilungsTyp { get; set; }
        /// <summary>
        /// MitArbIDWrkFlowAbwesVertretung is a string key with no navigation, and nothing here
        /// stops it from naming this same record.
        /// </summary>
        public string MitArbIDWrkFlowAbwesVertretung { get; set; }
        public DateTime? WrkFlowAbwesendBis { get; set; }
        public decimal PkwkWhSatzHW { get; set; }
        public decimal PkwkWhPauschalHW { get; set; }
        public bool SyncCategories { get; set; }
    
        /// <summary>
        /// EF Core naming conventions do not link AdrID to Adressen or DepotID to Depots, so only
        /// model configuration pairs them. These properties stay null unless they are loaded or
        /// lazy-loading proxies are enabled.
        /// </summary>
        public virtual AdressenDb Adressen { get; set; }
        public virtual DepotsDb Depots { get; set; }
    }
}
