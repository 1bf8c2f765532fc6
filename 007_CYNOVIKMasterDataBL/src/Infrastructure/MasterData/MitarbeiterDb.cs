using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// Employee entity. It implements the inactive/locked interface but not the three-description
    /// interface, because names live in Nachname and Vorname. Kode allows 20 characters here
    /// against 50 in the type tables. The account number is held twice, as Kontonummer
    /// (non-Unicode, 255) and KontonummerCIN (unbounded), so both must be kept in step when one
    /// changes. The Zeit* weekday columns and their GL counterparts are plain ints that default to
    /// 0, so an unset day reads as zero time, not as missing. Money columns use decimal(28, 4),
    /// which keeps four places after the point: 0.3 per km is stored as 0.3000.
    /// MitArbIDWrkFlowAbwesVertretung has no StringLength, unlike the other reference keys, so its
    /// column width comes from convention rather than the 22-character rule. WrkFlowAbwesendBis is
    /// documented as inclusive: a value on the 10th still counts the 10th as absent.
    /// </summary>
    public class MitarbeiterDb : IEntityWithID, IEntityWithFirmaID, IEntityWithRadixInaktivGesperrt, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
    {
        /// <summary>
        /// ID
        /// </summary>
        [Key]
        [StringLength(22)]
        public string ID { get; set; }
        /// <summary>
        /// Mandant
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string FirmaID { get; set; }
        /// <summary>
        /// Kode
        /// </summary>
        [StringLength(20)]
        public string Kode { get; set; }
        /// <summary>
        /// Nachname
        /// </summary>
        [StringLength(128)]
        public string Nachname { get; set; }
        /// <summary>
        /// Vorname
        /// </summary>
        [StringLength(128)]
        public string Vorname { get; set; }
        /// <summary>
        /// Adressen-Eintrag verweist auf Person/Firma
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string AdrID { get; set; }
        /// <summary>
        /// EinstellDatum
        /// </summary>
        public DateTime? EinstellDatum { get; set; }
        /// <summary>
        /// AustrittDatum
        /// </summary>
        public DateTime? AustrittDatum { get; set; }
        /// <summary>
        /// Ebene
        /// </summary>
        public int Ebene { get; set; }
        /// <summary>
        /// Qualifikation
        /// </summary>
        public int Qualifikation { get; set; }
        /// <summary>
        /// Geburtsdatum
        /// </summary>
        public DateTime? Geburtsdatum { get; set; }
        /// <summary>
        /// Bankgruppe
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string BnkGrpID { get; set; }
        /// <summary>
        /// Bank
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string BankID { get; set; }
        /// <summary>
        /// Kontonummer
        /// </summary>
        [StringLength(255)]
        [Unicode(false)]
        public string Kontonummer { get; set; }
        /// <summary>
        /// Kontonummer verschlüsselt
        /// </summary>
        public string KontonummerCIN { get; set; }
        /// <summary>
        /// Geschlecht
        /// </summary>
        public int Geschlecht { get; set; }
        /// <summary>
        /// Zivilstand
        /// </summary>
        public int Zivilstand { get; set; }
        /// <summary>
        /// Führerscheinpflicht
        /// </summary>
        public bool Fahrer { get; set; }
        /// <summary>
        /// Bemerkung
        /// </summary>
        public string Bemerkung { get; set; }
        /// <summary>
        /// Gesperrt
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        /// <summary>
        /// Inaktiv
        /// </summary>
        public bool Inaktiv { get; set; }
        /// <summary>
        /// UpdateUser
        /// </summary>
        [StringLength(128)]
        public string UpdateUser { get; set; }
        /// <summary>
        /// CreateUser
        /// </summary>
        [StringLength(128)]
        public string CreateUser { get; set; }
        /// <summary>
        /// UpdateCnt
        /// </summary>
        public long? UpdateCnt { get; set; }
        /// <summary>
        /// ModifyDate
        /// </summary>
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// UpdateDate
        /// </summary>
        public DateTime? UpdateDate { get; set; }
        /// <summary>
        /// CreateDate
        /// </summary>
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// Mitarbeiter-Vertreter
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string Vertrid { get; set; }
        /// <summary>
        /// Benutzer-Benutzerkonto
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string BenID { get; set; }
        /// <summary>
        /// Geburtsort
        /// </summary>
        [StringLength(255)]
        public string Geburtsort { get; set; }
        /// <summary>
        /// Abrechnungs-Segment
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string SmZeEID { get; set; }
        /// <summary>
        /// Depot
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string DepotID { get; set; }
        /// <summary>
        /// grüne Arbeitszeit
        /// </summary>
        public int ArbeitszeitGruen { get; set; }
        /// <summary>
        /// gelbe Arbeitszeit
        /// </summary>
        public int ArbeitszeitGelb { get; set; }
        /// <summary>
        /// StundenLohnHW
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal StundenLohnHW { get; set; }
        /// <summary>
        /// Kostenebene
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string KoeID { get; set; }
        /// <summary>
        /// Barcode
        /// </summary>
        [StringLength(20)]
        public string Barcode { get; set; }
        /// <summary>
        /// PKW-Typ
        /// </summary>
        [StringLength(255)]
        public string PKWTyp { get; set; }
        /// <summary>
        /// PKW-Kennzeichen
        /// </summary>
        [StringLength(255)]
        public string PKWKennzeichen { get; set; }
        /// <summary>
        /// PKW-Steuer-PS
        /// </summary>
        [StringLength(255)]
        public string PKWSteuerPS { get; set; }
        /// <summary>
        /// PKW-km-Satz
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal PKWKMSatzHW { get; set; }
        /// <summary>
        /// Matrikelnummer
        /// </summary>
        [StringLength(255)]
        public string Matrikelnummer { get; set; }
        /// <summary>
        /// Fahrerschein fällig
        /// </summary>
        public DateTime? FuehrerschFaellig { get; set; }
        /// <summary>
        /// Outlook Name
        /// </summary>
        [StringLength(255)]
        public string OutlookName { get; set; }
        /// <summary>
        /// Kostenkonto
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string KontoID { get; set; }
        /// <summary>
        /// Farbe
        /// </summary>
        public int Farbe { get; set; }
        /// <summary>
        /// Funktion
        /// </summary>
        [StringLength(255)]
        public string Funktion { get; set; }
        /// <summary>
        /// ZeitMontag
        /// </summary>
        public int ZeitMontag { get; set; }
        /// <summary>
        /// ZeitMontagGL
        /// </summary>
        public int ZeitMontagGL { get; set; }
        /// <summary>
        /// ZeitDienstag
        /// </summary>
        public int ZeitDienstag { get; set; }
        /// <summary>
        /// ZeitDienstagGL
        /// </summary>
        public int ZeitDienstagGL { get; set; }
        /// <summary>
        /// ZeitMittwoch
        /// </summary>
        public int ZeitMittwoch { get; set; }
        /// <summary>
        /// ZeitMittwochGL
        /// </summary>
        public int ZeitMittwochGL { get; set; }
        /// <summary>
        /// ZeitDonnerstag
        /// </summary>
        public int ZeitDonnerstag { get; set; }
        /// <summary>
        /// ZeitDonnerstagGL
        /// </summary>
        public int ZeitDonnerstagGL { get; set; }
        /// <summary>
        /// ZeitFreitag
        /// </summary>
        public int ZeitFreitag { get; set; }
        /// <summary>
        /// ZeitFreitagGL
        /// </summary>
        public int ZeitFreitagGL { get; set; }
        /// <summary>
        /// ZeitSamstag
        /// </summary>
        public int ZeitSamstag { get; set; }
        /// <summary>
        /// ZeitSamstagGL
        /// </summary>
        public int ZeitSamstagGL { get; set; }
        /// <summary>
        /// ZeitSonntag
        /// </summary>
        public int ZeitSonntag { get; set; }
        /// <summary>
        /// ZeitSonntagGL
        /// </summary>
        public int ZeitSonntagGL { get; set; }
        /// <summary>
        /// Werk
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string WerkID { get; set; }
        /// <summary>
        /// Ende der befristeten Arbeitsverträge
        /// </summary>
        public DateTime? EndeBefArebitsverDatum { get; set; }
        /// <summary>
        /// Ende der Probezeit
        /// </summary>
        public DateTime? EndeProbezeitDatum { get; set; }
        /// <summary>
        /// Mailbox SyncState
        /// </summary>
        public string MailboxSyncState { get; set; }
        /// <summary>
        /// Aufgaben SyncState
        /// </summary>
        public string AufgabenSyncState { get; set; }
        /// <summary>
        /// individuell für Aufgaben Ordner
        /// </summary>
        public string IndvAufgabenOrdner { get; set; }
        /// <summary>
        /// Aufgaben Ordner
        /// </summary>
        public int AufgabenOrdnerTyp { get; set; }
        /// <summary>
        /// IBAN
        /// </summary>
        [StringLength(52)]
        public string IBAN { get; set; }
        /// <summary>
        /// Planung über
        /// </summary>
        public int PlanungUeber { get; set; }
        /// <summary>
        /// Kontrolle Projektzeiten
        /// </summary>
        public bool PzKontrolle { get; set; }
        /// <summary>
        /// Workflow Freigabe keine Rückfrage
        /// </summary>
        public bool WrkFlowAutomFreigabe { get; set; }
        /// <summary>
        /// Workflow Mitteilung als...
        /// </summary>
        public int WrkFlowMitteilungsTyp { get; set; }
        /// <summary>
        /// abwesenheitsvertretung
        /// </summary>
        public string MitArbIDWrkFlowAbwesVertretung { get; set; }
        /// <summary>
        /// Abwesend bis (inklusive)
        /// </summary>
        public DateTime? WrkFlowAbwesendBis { get; set; }
        /// <summary>
        /// PkwkWhSatzHW
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal PkwkWhSatzHW { get; set; }
        /// <summary>
        /// PkwkWhPauschalHW
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal PkwkWhPauschalHW { get; set; }
        /// <summary>
        /// SyncCategories
        /// </summary>
        public bool SyncCategories { get; set; }

        /// <summary>
        /// Navigation properties are virtual so EF Core lazy-loading proxies can override them.
        /// Each one pairs with the foreign key of the same meaning above (AdrID, BankID, Vertrid,
        /// DepotID, KoeID, KontoID), and renaming either side breaks the convention-based mapping
        /// unless it is configured explicitly.
        /// </summary>
        public virtual AdressenDb Adressen { get; set; }
        public virtual BankenDb Banken { get; set; }
        /// <summary>
        /// The _Vertrid suffix names the foreign key property, so the relationship binds to Vertrid
        /// rather than to a key inferred from the type name.
        /// </summary>
        public virtual VertreterDb Vertreter_Vertrid { get; set; }
        public virtual DepotsDb Depots { get; set; }
        public virtual KostenebenenDb Kostenebenen { get; set; }
        public virtual KontenDb Konten { get; set; }

        // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
        // these relations with WithMany() and no collection, so they stay out of the model.
        [NotMapped] public virtual ICollection<LieferantenNotizenDb> LieferantenNotizen { get; set; }
    }
}
