/*
 * Defines the entity row for Mitarbeiter as a flat set of scalar properties with no navigation
 * properties. Other entities point to it, as MitarbeiterZeitenDb does through MitArbID and its
 * Mitarbeiter navigation. The shared interfaces expose its ID, FirmaID, audit fields, update
 * counter and Inaktiv/Gesperrt state to generic code. Unlike the other master entities here, it
 * does not implement IEntityWithBezeichnung123 and carries Nachname and Vorname instead of
 * Bezeichnung1 to Bezeichnung3.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace  CYNOVIK.MasterData.BL.Infrastructure.Employee
{
	/// <summary>
	/// Several string ID columns, such as AdrID, BankID, KoeID, KontoID and WerkID, have no
	/// matching navigation property, so loading the rows they refer to takes separate queries.
	/// </summary>
	public class MitarbeiterDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
	{
		public string ID { get; set; }
		public string FirmaID { get; set; }
		public string Kode { get; set; }
		public string Nachname { get; set; }
		public string Vorname { get; set; }
		public string AdrID { get; set; }
		/// <summary>
		/// The dates are nullable DateTime, so a missing date is null rather than
		/// DateTime.MinValue. Value-type fields such as Ebene or Geschlecht default to 0 instead.
		/// </summary>
		public DateTime? EinstellDatum { get; set; }
		public DateTime? AustrittDatum { get; set; }
		public int Ebene { get; set; }
		public int Qualifikation { get; set; }
		public DateTime? Geburtsdatum { get; set; }
		public string BnkGrpID { get; set; }
		public string BankID { get; set; }
		public string Kontonummer { get; set; }
		/// <summary>
		/// Kontonummer, KontonummerCIN and IBAN are independent strings, and the entity itself
		/// keeps no consistency between them.
		/// </summary>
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
		public string Vertrid { get; set; }
		public string BenID { get; set; }
		public string Geburtsort { get; set; }
		public string SmZeEID { get; set; }
		public string DepotID { get; set; }
		public int ArbeitszeitGruen { get; set; }
		public int ArbeitszeitGelb { get; set; }
		/// <summary>
		/// Money values with the HW suffix are decimal, which avoids the rounding drift of binary
		/// floating point.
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
		/// Each weekday has a pair of int fields, a plain one and a GL one, so the week takes
		/// fourteen values. Code reading them has to pick the field by day and variant.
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
		/// MitArbIDWrkFlowAbwesVertretung is a plain string key with no navigation, so it is not
		/// tied to a Mitarbeiter row through the model.
		/// </summary>
		public string MitArbIDWrkFlowAbwesVertretung { get; set; }
		public DateTime? WrkFlowAbwesendBis { get; set; }
		public decimal PkwkWhSatzHW { get; set; }
		public decimal PkwkWhPauschalHW { get; set; }
		public bool SyncCategories { get; set; }
	}
}
