using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// Single expense entry belonging to an expense report through MaSpID. BJahr is a
    /// four-character non-Unicode string, so a year is stored as text such as "2024". DokDatum is
    /// non-nullable, so it must always be set. Amounts are held in the original currency (BetragOW,
    /// WaehrID) and in home currency (BetragHW, HauptWaehrID), and the exchange rate is split into
    /// KursMulti and KursDivi. Both rate fields default to 0, so any division by KursDivi needs it
    /// to be non-zero. AnzahlKM and AnzahlkWh are ints defaulting to 0. CIG allows 20 characters,
    /// the same as on the report.
    /// </summary>
    public class MitarbSpesenBewegungenDb: IEntityWithID, IEntityWithFirmaID, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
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
        /// MitarbSpesen
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string MaSpID { get; set; }
        /// <summary>
        /// Buchungsjahr
        /// </summary>
        [StringLength(4)]
        [Unicode(false)]
        public string BJahr { get; set; }
        /// <summary>
        /// Mitarbeiter
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string MitArbID { get; set; }
        /// <summary>
        /// Beleg-Datum
        /// </summary>
        public DateTime DokDatum { get; set; }
        /// <summary>
        /// Beleg-Nummer
        /// </summary>
        [StringLength(30)]
        public string DokNummer { get; set; }
        /// <summary>
        /// Spesen-Art
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string MaSpArtID { get; set; }
        /// <summary>
        /// Beschreibung
        /// </summary>
        [StringLength(255)]
        public string Beschreibung { get; set; }
        /// <summary>
        /// Währung
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string WaehrID { get; set; }
        /// <summary>
        /// Kurs-Divisor
        /// </summary>
        public double KursDivi { get; set; }
        /// <summary>
        /// Kurs-Multiplikator
        /// </summary>
        public double KursMulti { get; set; }
        /// <summary>
        /// HW
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string HauptWaehrID { get; set; }
        /// <summary>
        /// Betrag OW
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal BetragOW { get; set; }
        /// <summary>
        /// Betrag HW
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal BetragHW { get; set; }
        /// <summary>
        /// Konto
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string KontoID { get; set; }
        /// <summary>
        /// Kostenart
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string KoaID { get; set; }
        /// <summary>
        /// Kostenebene
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string KoeID { get; set; }
        /// <summary>
        /// Kosten-Ziel
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string ZktrID { get; set; }
        /// <summary>
        /// Verteilschl.
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string VtsID { get; set; }
        /// <summary>
        /// Art der Zahlung
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string MaSpZahlungID { get; set; }
        /// <summary>
        /// Zahlkonto
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string ZahlKontoID { get; set; }
        /// <summary>
        /// von/bis
        /// </summary>
        [StringLength(50)]
        public string FahrtVonBis { get; set; }
        /// <summary>
        /// Anzahl KM
        /// </summary>
        public int AnzahlKM { get; set; }
        /// <summary>
        /// Bemerkung
        /// </summary>
        public string Bemerkung { get; set; }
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
        /// Projekt
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string PrjID { get; set; }
        /// <summary>
        /// DokAnzahl
        /// </summary>
        public int DokAnzahl { get; set; }
        /// <summary>
        /// PSP-Detail
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string PSPDetID { get; set; }
        /// <summary>
        /// Grund
        /// </summary>
        [StringLength(255)]
        public string Grund { get; set; }
        /// <summary>
        /// Rechnung
        /// </summary>
        public bool Rechnung { get; set; }
        /// <summary>
        /// Fibu-Beleg
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string BuchungID { get; set; }
        /// <summary>
        /// InPzUebernommen
        /// </summary>
        public bool InPzUebernommen { get; set; }
        /// <summary>
        /// CIG
        /// </summary>
        [StringLength(20)]
        public string CIG { get; set; }
        /// <summary>
        /// Anzahl kWh
        /// </summary>
        public int AnzahlkWh { get; set; }
        /// <summary>
        /// MitarbIDKontrolle
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string MitarbIDKontrolle { get; set; }
        /// <summary>
        /// Kontrolle
        /// </summary>
        public int Kontrolle { get; set; }
        /// <summary>
        /// KontrolleDatumZeit
        /// </summary>
        public DateTime? KontrolleDatumZeit { get; set; }
        /// <summary>
        /// KontrolleBemerkung
        /// </summary>
        public string KontrolleBemerkung { get; set; }
        /// <summary>
        /// ElektrZahlungErkannt
        /// </summary>
        public bool ElektrZahlungErkannt { get; set; }

        public virtual MitarbSpesenDb MitarbSpesen { get; set; }
        public virtual MitarbeiterDb Mitarbeiter { get; set; }
        public virtual MitarbSpesenArtenDb MitarbSpesenArten { get; set; }
        /// <summary>
        /// Two navigations to WaehrungenDb. The property without a suffix binds to WaehrID and the
        /// _HauptWaehrID one to HauptWaehrID. With two relationships to the same type, each needs
        /// its own explicit key mapping so EF Core does not merge them.
        /// </summary>
        public virtual WaehrungenDb Waehrungen { get; set; }
        public virtual WaehrungenDb Waehrungen_HauptWaehrID { get; set; }
        /// <summary>
        /// KontenDb is likewise referenced twice: Konten over KontoID for the posting account, and
        /// Konten_ZahlKontoID over ZahlKontoID for the payment account.
        /// </summary>
        public virtual KontenDb Konten { get; set; }
        public virtual KostenartenDb Kostenarten { get; set; }
        public virtual KostenebenenDb Kostenebenen { get; set; }
        public virtual MitarbSpesenZahlungsmittelDb MitarbSpesenZahlungsmittel { get; set; }
        public virtual KontenDb Konten_ZahlKontoID { get; set; }
        public virtual ProjekteDb Projekte { get; set; }
        /// <summary>
        /// A second employee navigation, over MitarbIDKontrolle, for the person who checked the
        /// entry. It is distinct from Mitarbeiter over MitArbID.
        /// </summary>
        public virtual MitarbeiterDb Mitarbeiter_MitarbIDKontrolle { get; set; }
    }
}
