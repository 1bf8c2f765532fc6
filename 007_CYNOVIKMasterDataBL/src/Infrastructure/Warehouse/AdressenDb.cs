using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse
{
    /// <summary>
    /// Adressen.
    /// </summary>
    public class AdressenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        /// <summary>
        /// ID.
        /// </summary>
        public string ID { get; set; } = null!;
        /// <summary>
        /// Firma.
        /// </summary>
        public string? FirmaID { get; set; }

        /// <summary>
        /// Text Sprache.
        /// </summary>
        public string? KorrSprID { get; set; }

        /// <summary>
        /// Suchbegriff.
        /// </summary>
        public string? Suchbegriff { get; set; }

        /// <summary>
        /// Bezeichnung.
        /// </summary>
        public string? Bezeichnung { get; set; }

        /// <summary>
        /// Zusatz.
        /// </summary>
        public string? Zusatz { get; set; }

        /// <summary>
        /// Straße Postfach.
        /// </summary>
        public string? Strasse { get; set; }

        /// <summary>
        /// Land.
        /// </summary>
        public string? LandID { get; set; }

        /// <summary>
        /// PLZ.
        /// </summary>
        public string? PLZ { get; set; }

        /// <summary>
        /// Ort.
        /// </summary>
        public string? Ort { get; set; }

        /// <summary>
        /// Provinz.
        /// </summary>
        public string? Provinz { get; set; }

        /// <summary>
        /// Iso Nr.
        /// </summary>
        public string? IsoNr { get; set; }

        /// <summary>
        /// MwSt-Nummer.
        /// </summary>
        public string? MwStNr { get; set; }

        /// <summary>
        /// Steuer.
        /// </summary>
        public string? SteuerNr { get; set; }

        /// <summary>
        /// Telefon.
        /// </summary>
        public string? Telefon { get; set; }

        /// <summary>
        /// Telefax.
        /// </summary>
        public string? Telefax { get; set; }

        /// <summary>
        /// EMail.
        /// </summary>
        public string? EMail { get; set; }

        /// <summary>
        /// URL.
        /// </summary>
        public string? Url { get; set; }

        /// <summary>
        /// Anrede Adresse.
        /// </summary>
        public string? AnredeAdresse { get; set; }

        /// <summary>
        /// Anrede Brief.
        /// </summary>
        public string? AnredeBrief { get; set; }

        /// <summary>
        /// ExportuerNummer.
        /// </summary>
        public string? ExportuerNummer { get; set; }

        /// <summary>
        /// Exportuer Datum.
        /// </summary>
        public DateTime? ExportuerDatum { get; set; }

        /// <summary>
        /// ExportuerPosition.
        /// </summary>
        public string? ExportuerPosition { get; set; }

        /// <summary>
        /// ErstelltDatum.
        /// </summary>
        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// WeiterentwicklungDatum.
        /// </summary>
        public DateTime? UpdateDate { get; set; }

        /// <summary>
        /// Datum der letzten Änderung.
        /// </summary>
        public DateTime? ModifyDate { get; set; }

        /// <summary>
        /// Aktualisierungszähler.
        /// </summary>
        public long? UpdateCnt { get; set; }

        /// <summary>
        /// Benutzer.
        /// </summary>
        public string? CreateUser { get; set; }

        /// <summary>
        /// Benutzer.
        /// </summary>
        public string? UpdateUser { get; set; }

        /// <summary>
        /// Exporteur gültig bis.
        /// </summary>
        public DateTime? ExporteurGueltigBis { get; set; }

        /// <summary>
        /// Firmengruppe.
        /// </summary>
        public string? FirmenGrpID { get; set; }

        /// <summary>
        /// Land in Deutsch.
        /// </summary>
        public string? Land { get; set; }

        /// <summary>
        /// Map X.
        /// </summary>
        public long MapX { get; set; }

        /// <summary>
        /// Map Y.
        /// </summary>
        public long MapY { get; set; }

        /// <summary>
        /// Kampagne.
        /// </summary>
        public bool KampagenAdresse { get; set; }

        /// <summary>
        /// ExternSchlüssel.
        /// </summary>
        public string? ExternKey { get; set; }

        /// <summary>
        /// Postfach PLZ.
        /// </summary>
        public string? PostfachPLZ { get; set; }

        /// <summary>
        /// Postfach Nr.
        /// </summary>
        public string? PostfachNr { get; set; }

        /// <summary>
        /// Exporteur gültig ab.
        /// </summary>
        public DateTime? ExporteurGueltigAb { get; set; }

        /// <summary>
        /// MWStPecNr.
        /// </summary>
        public string? EMailPEC { get; set; }

        /// <summary>
        /// Hausnummer.
        /// </summary>
        public string? Hausnummer { get; set; }

        /// <summary>
        /// Map Lat.
        /// </summary>
        public double MapLat { get; set; }

        /// <summary>
        /// MapLong.
        /// </summary>
        public double MapLong { get; set; }

        /// <summary>
        /// Gibt an, ob der Längen- Breitengrad-Status verwendet wird oder nicht.
        /// </summary>
        public bool MapLatLongStatus { get; set; }

        /// <summary>
        /// Etage.
        /// </summary>
        public string? Etage { get; set; }

        /// <summary>
        /// Appartment.
        /// </summary>
        public string? Appartment { get; set; }

        /// <summary>
        /// Gebäude.
        /// </summary>
        public string? Gebaeude { get; set; }

        /// <summary>
        /// Bezirk.
        /// </summary>
        public string? Bezirk { get; set; }

        /// <summary>
        /// Provinz (internationale Adressen).
        /// </summary>
        public string? ProvinzInternational { get; set; }

        /// <summary>
        /// Straßenart.
        /// </summary>
        public string? Strassenart { get; set; }

        /// <summary>
        /// Straßenrichtung.
        /// </summary>
        public string? StassenRichtung { get; set; }

        /// <summary>
        /// Adresse Länderadapter.
        /// </summary>
        public string? Adresse { get; set; }

        /// <summary>
        /// Wert, der angibt, ob die Adresse manuell eingegeben wurde oder nicht.
        /// </summary>
        public bool AdresseManuell { get; set; }

        /// <summary>
        /// Zusatz2.
        /// </summary>
        public string? Zusatz2 { get; set; }

        /// <summary>
        /// Adresse Nummer.
        /// </summary>
        public long AdresseNummer { get; set; }

        /// <summary>
        /// Wert, der anzeigt, ob die Entfernung ermittelt werden soll.
        /// </summary>
        public bool DistanzBerechnen { get; set; }

        /// <summary>
        /// Vorname.
        /// </summary>
        public string? Vorname { get; set; }

        /// <summary>
        /// Nachname.
        /// </summary>
        public string? Nachname { get; set; }

        /// <summary>
        /// Geburtsdatum.
        /// </summary>
        public DateTime? Geburtsdatum { get; set; }

        /// <summary>
        /// Titel.
        /// </summary>
        public string? Titel { get; set; }

        /// <summary>
        /// Zusatztitel.
        /// </summary>
        public string? Zusatztitel { get; set; }

        /// <summary>
        /// Postfach Ort.
        /// </summary>
        public string? PostfachOrt { get; set; }

        /// <summary>
        /// Verbindungsart.
        /// </summary>
        public int VerbinTyp { get; set; }

        /// <summary>
        /// Verbindung Beschreibung 1.
        /// </summary>
        public string? VerbinBeschreibung1 { get; set; }

        /// <summary>
        /// Verbindung Beschreibung 2.
        /// </summary>
        public string? VerbinBeschreibung2 { get; set; }

        /// <summary>
        /// Verbindung Beschreibung 3.
        /// </summary>
        public string? VerbinBeschreibung3 { get; set; }

        /// <summary>
        /// Kontrolliert.
        /// </summary>
		public bool Kontrolliert { get; set; }

        /// <summary>
        /// Inaktiv.
        /// </summary>
        public bool Inaktiv { get; set; }

        /// <summary>
        /// Position.
        /// </summary>
        public string? Position { get; set; }

        /// <summary>
        /// Abteilung.
        /// </summary>
        public string? Abteilung { get; set; }

        /// <summary>
        /// Geschlecht.
        /// </summary>
        public int? Geschlecht { get; set; }

        /// <summary>
        /// Bemerkung.
        /// </summary>
        public string? Bemerkung { get; set; }
    }
}
