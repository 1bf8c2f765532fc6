using System;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse
{
    /// <summary>
    /// Summentabelle des Artikellagers.
    /// </summary>
    public class ArtikelLagerSummenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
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
        /// Buchungsjahr.
        /// </summary>
        public string? BJahr { get; set; }

        /// <summary>
        /// Artikel.
        /// </summary>
        public string ArtID { get; set; } = null!;

        /// <summary>
        /// Ausführung.
        /// </summary>
        public string? ArtMatrixID { get; set; }

        /// <summary>
        /// Depot.
        /// </summary>
        public string? DepotID { get; set; }

        /// <summary>
        /// Stellplatz.
        /// </summary>
        public string? Stellplatz { get; set; }

        /// <summary>
        ///  Jahr.
        /// </summary>
        public int Jahr { get; set; }

        /// <summary>
        /// Monat.
        /// </summary>
        public int Monat { get; set; }

        /// <summary>
        /// Kalenderwoche.
        /// </summary>
        public int KW { get; set; }

        /// <summary>
        /// Buchungsjahr abgeschlossen.
        /// </summary>
        public bool BJahrAbgeschlossen { get; set; }

        /// <summary>
        /// HWährung.
        /// </summary>
        public string? HauptWaehrID { get; set; }

        /// <summary>
        ///  Ausgang.
        /// </summary>
        public double AusgangMenge { get; set; }

        /// <summary>
        /// Eingang.
        /// </summary>
        public double EingangMenge { get; set; }

        /// <summary>
        /// Anfangsmenge.
        /// </summary>
        public double AnfangMenge { get; set; }

        /// <summary>
        /// Anfangswert HW.
        /// </summary>
        public decimal AnfangWertHW { get; set; }

        /// <summary>
        /// Mengeneinkauf.
        /// </summary>
        public double EinkaufMenge { get; set; }

        /// <summary>
        /// Wert Einkauf HW.
        /// </summary>
        public decimal EinkaufWertHW { get; set; }

        /// <summary>
        /// Menge Verkauf.
        /// </summary>
        public double VerkaufMenge { get; set; }

        /// <summary>
        /// Wert Verkauf HW.
        /// </summary>
        public decimal VerkaufWertHW { get; set; }



        /// <summary>
        /// Eingangsmenge in die Produktion.
        /// </summary>
        public double ProdEinMenge { get; set; }

        /// <summary>
        /// Wert Produktionseingang HW.
        /// </summary>
        public decimal ProdEinWertHW { get; set; }

        /// <summary>
        /// Ausgangsmenge der Produktion.
        /// </summary>
        public double ProdAusMenge { get; set; }

        /// <summary>
        /// Wert Produktionsausgang HW.
        /// </summary>
        public decimal ProdAusWertHW { get; set; }

        /// <summary>
        /// Produktionsmenge.
        /// </summary>
        public double ProdAktuellMenge { get; set; }

        /// <summary>
        /// Eingangsmenge Angebot.
        /// </summary>
        public double AnsLiefEinMenge { get; set; }

        /// <summary>
        /// Ausmenge Angebot.
        /// </summary>
        public double AnsLiefAusMenge { get; set; }

        /// <summary>
        /// Eingangsmenge Angebot Kunde.
        /// </summary>
        public double AnsKunEinMenge { get; set; }

        /// <summary>
        /// Ausmenge Kunde Angebot.
        /// </summary>
        public double AnsKunAusMenge { get; set; }

        /// <summary>
        /// Eingangsmenge Angebot Kunde Lieferant.
        /// </summary>
        public double AnsKunLiefEinMenge { get; set; }

        /// <summary>
        /// Menge im Ausgang des An-Kunden-Lieferanten-Angebots.
        /// </summary>
        public double AnsKunLiefAusMenge { get; set; }

        /// <summary>
        /// Eingangsmenge Bearbeitung Liefant.
        /// </summary>
        public double BearbLiefEinMenge { get; set; }

        /// <summary>
        /// Ausgangsmenge Bearbeitung Lieferant.
        /// </summary>
        public double BearbLiefAusMenge { get; set; }

        /// <summary>
        /// Eingangsmenge Bearbeitungskunde.
        /// </summary>
        public double BearbKunEinMenge { get; set; }

        /// <summary>
        /// Ausgangsmenge Bearbeitung Kunde.
        /// </summary>
        public double BearbKunAusMenge { get; set; }

        /// <summary>
        /// Eingangsmenge Reparatur-Lieferant.
        /// </summary>
        public double ReparLiefEinMenge { get; set; }

        /// <summary>
        /// Ausgangsmenge Reparatur-Lieferant.
        /// </summary>
        public double ReparLiefAusMenge { get; set; }

        /// <summary>
        /// Reparaturkundeneingangsmenge.
        /// </summary>
        public double ReparKunEinMenge { get; set; }

        /// <summary>
        /// Reparatur-Kundenausgangsmenge.
        /// </summary>
        public double ReparKunAusMenge { get; set; }

        /// <summary>
        /// Reparatur-Lager-Eingangs.
        /// </summary>
        public double ReparLagerEinMenge { get; set; }

        /// <summary>
        /// AusAusgabe der Reparatur des Lagers.
        /// </summary>
        public double ReparLagerAusMenge { get; set; }

        /// <summary>
        /// Eingang der Konsignation des Herstellers.
        /// </summary>
        public double KonsLiefEinMenge { get; set; }

        /// <summary>
        /// Ausgang der Konsignation des Herstellers.
        /// </summary>
        public double KonsLiefAusMenge { get; set; }

        /// <summary>
        /// Eingabe der Konsignation des Kunden.
        /// </summary>
        public double KonsKunEinMenge { get; set; }

        /// <summary>
        /// Ausgangsmenge der Konsignation des Kunden.
        /// </summary>
        public double KonsKunAusMenge { get; set; }

        /// <summary>
        /// Eingangsmenge Leihe Kunde.
        /// </summary>
        public double LeiheKunEinMenge { get; set; }

        /// <summary>
        /// Ausgangsmenge Leihe Kunde.
        /// </summary>
        public double LeiheKunAusMenge { get; set; }

        /// <summary>
        /// Ausleihmenge-Summe.
        /// </summary>
        public double LeiheMenge { get; set; }

        /// <summary>
        /// Menge gleitender Durchschnitt.
        /// </summary>
        public double GleitDurchMenge { get; set; }

        /// <summary>
        /// Gleitender Durchschnittspreis HW.
        /// </summary>
        public decimal GleitDurchPreisHW { get; set; }


        /// <summary>
        /// Reservierte Menge.
        /// </summary>
		public double ReservierteMenge { get; set; }

        /// <summary>
        /// Der Umrechnungsfaktor vom Hauptgeld in Bilanzwährung.
        /// </summary>
		public decimal StatistikFaktorHW { get; set; }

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
        /// Endmenge.
        /// </summary>
        public double EndeMenge { get; set; }

        /// <summary>
        /// Wert der letzten Bewertung in HW.
        /// </summary>
        public decimal EndeWertHW { get; set; }

        /// <summary>
        /// Bewertung zum Jahresende.
        /// </summary>
        public int EndeBewertung { get; set; }

        /// <summary>
        /// Stellplatz.
        /// </summary>
        public string? StplID { get; set; }

        /// <summary>
        /// Anfangsmenge.
        /// </summary>
        public double AnfangMenge2 { get; set; }

        /// <summary>
        /// Ausgabemenge Angebot Kunde.
        /// </summary>
        public double AnsKunAusMenge2 { get; set; }

        /// <summary>
        /// Eingangsmenge Angebot Kunde.
        /// </summary>
        public double AnsKunEinMenge2 { get; set; }

        /// <summary>
        /// Angebot-Kunde-Lieferausgabemenge.
        /// </summary>
        public double AnsKunLiefAusMenge2 { get; set; }

        /// <summary>
        /// Angebot-Kunde-Lieferanteneingabemenge.
        /// </summary>
        public double AnsKunLiefEinMenge2 { get; set; }

        /// <summary>
        /// Ausgabemenge Angebot Lieferant.
        /// </summary>
        public double AnsLiefAusMenge2 { get; set; }

        /// <summary>
        /// Eingangsmenge Angebot Lieferant.
        /// </summary>
        public double AnsLiefEinMenge2 { get; set; }

        /// <summary>
        /// Ausgabemenge.
        /// </summary>
        public double AusgangMenge2 { get; set; }

       
        /// <summary>
        /// Bearbeitungskundenausgangsmenge.
        /// </summary>
        public double BearbKunAusMenge2 { get; set; }

        /// <summary>
        /// Eingangsmenge Bearbeitung Kunde.
        /// </summary>
        public double BearbKunEinMenge2 { get; set; }

        /// <summary>
        /// Ausgangsmenge Bearbeitung Hersteller.
        /// </summary>
        public double BearbLiefAusMenge2 { get; set; }

        /// <summary>
        /// Eingangsmenge Bearbeitung Lieferant.
        /// </summary>
        public double BearbLiefEinMenge2 { get; set; }

        /// <summary>
        /// Eingangsmenge.
        /// </summary>
        public double EingangMenge2 { get; set; }

        /// <summary>
        ///  Mengeneinkauf.
        /// </summary>
        public double EinkaufMenge2 { get; set; }

        /// <summary>
        /// Menge gleitender Durchschnitt.
        /// </summary>
        public double GleitDurchMenge2 { get; set; }

        /// <summary>
        /// Ausgabemenge Kundenkonsignation.
        /// </summary>
        public double KonsKunAusMenge2 { get; set; }

        /// <summary>
        /// Eingangsmenge der Kundenkonsignation.
        /// </summary>
        public double KonsKunEinMenge2 { get; set; }

        /// <summary>
        /// Ausgabemenge Hersteller-Konsignation.
        /// </summary>
        public double KonsLiefAusMenge2 { get; set; }

        /// <summary>
        /// Eingangsmenge der Hersteller-Konsignation.
        /// </summary>
        public double KonsLiefEinMenge2 { get; set; }

        /// <summary>
        /// Ausgangsmenge Leihe Kunde.
        /// </summary>
        public double LeiheKunAusMenge2 { get; set; }

        /// <summary>
        /// Eingangsmenge Leihe Kunde.
        /// </summary>
        public double LeiheKunEinMenge2 { get; set; }

        /// <summary>
        /// Ausleihmenge-Summe.
        /// </summary>
        public double LeiheMenge2 { get; set; }

        /// <summary>
        /// Produktionsmenge.
        /// </summary>
        public double ProdAktuellMenge2 { get; set; }

        /// <summary>
        /// Ausgangsmenge der Produktion.
        /// </summary>
        public double ProdAusMenge2 { get; set; }

        /// <summary>
        /// Eingangsmenge in die Produktion.
        /// </summary>
        public double ProdEinMenge2 { get; set; }

        /// <summary>
        ///  Reparatur-Kundenausgangsmenge.
        /// </summary>
        public double ReparKunAusMenge2 { get; set; }

        /// <summary>
        /// Reparatur-Kundeneingangsmenge.
        /// </summary>
        public double ReparKunEinMenge2 { get; set; }

        /// <summary>
        /// Ausgangsmenge von Reparierlager.
        /// </summary>
        public double ReparLagerAusMenge2 { get; set; }

        /// <summary>
        /// Reparatur-Lager-Eingangs.
        /// </summary>
        public double ReparLagerEinMenge2 { get; set; }

        /// <summary>
        /// Ausgabemenge Reparatur-Lieferant.
        /// </summary>
        public double ReparLiefAusMenge2 { get; set; }

        /// <summary>
        /// Eingangsmenge Reparatur-Lieferant.
        /// </summary>
        public double ReparLiefEinMenge2 { get; set; }

        /// <summary>
        /// Menge des Verkaufs.
        /// </summary>
        public double VerkaufMenge2 { get; set; }

        /// <summary>
        /// Endmenge.
        /// </summary>
        public double EndeMenge2 { get; set; }


        /// <summary>
        /// Depot.
        /// </summary>
        public virtual DepotsDb? Depots { get; set; }

        /// <summary>
        /// Der Artikellagerort, an dem der Artikel physisch abgelegt wird..
        /// </summary>
        public virtual StellplaetzeDb? Stellplaetze { get; set; }

    }
}
