using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// Expense report header. MitArbID is [Required]. A report is numbered by RegID, BJahr
    /// (four-character text), Nummer (long) and NummerZusatz (up to four characters).
    /// GesamtBetragHW and RueckverguetungHW are decimal(28, 4) in home currency. They are stored
    /// values, not computed here, so changing the entries does not update them. KmSatzHW and
    /// KWhSatzHW are rates, with GesamtAnzahlKm and GesamtAnzahlKWh as long totals. Example: 120 km
    /// at 0.3000 gives 36.0000. The LegDoc fields hold an archive document ID (200 characters), a
    /// user ID (60 characters) and an archive date.
    /// </summary>
    public class MitarbSpesenDb: IEntityWithID, IEntityWithFirmaID, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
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
        /// Register
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string RegID { get; set; }
        /// <summary>
        /// Buchungsjahr
        /// </summary>
        [StringLength(4)]
        [Unicode(false)]
        public string BJahr { get; set; }
        /// <summary>
        /// Nummer
        /// </summary>
        public long Nummer { get; set; }
        /// <summary>
        /// Nummer-Zusatz
        /// </summary>
        [StringLength(4)]
        [Unicode(false)]
        public string NummerZusatz { get; set; }
        /// <summary>
        /// Mitarbeiter
        /// </summary>
        [Required]
        [StringLength(22)]
        [Unicode(false)]
        public string MitArbID { get; set; }
        /// <summary>
        /// Datum
        /// </summary>
        public DateTime? Datum { get; set; }
        /// <summary>
        /// Text
        /// </summary>
        [StringLength(255)]
        public string Text { get; set; }
        /// <summary>
        /// Konto
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string KontoID { get; set; }
        /// <summary>
        /// Buchungs-Schablone
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string BuchSchabID { get; set; }
        /// <summary>
        /// Fibu-Beleg
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string BuchungID { get; set; }
        /// <summary>
        /// HW
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string HauptWaehrID { get; set; }
        /// <summary>
        /// Gesamtbetrag HW
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal GesamtBetragHW { get; set; }
        /// <summary>
        /// Rückvergütung HW
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal RueckverguetungHW { get; set; }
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
        /// KmSatzHW
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal KmSatzHW { get; set; }
        /// <summary>
        /// GesamtAnzahlKm
        /// </summary>
        public long GesamtAnzahlKm { get; set; }
        /// <summary>
        /// CodiceIdentificativoGara
        /// </summary>
        [StringLength(20)]
        public string CIG { get; set; }
        /// <summary>
        /// KWhSatzHW
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal KWhSatzHW { get; set; }
        /// <summary>
        /// GesamtAnzahlkWh
        /// </summary>
        public long GesamtAnzahlKWh { get; set; }
        /// <summary>
        /// LegDoc - Doc-ID
        /// </summary>
        [StringLength(200)]
        public string LegDocIDDoc { get; set; }
        /// <summary>
        /// LegDoc - Ben-ID
        /// </summary>
        [StringLength(60)]
        public string LegDocBenID { get; set; }
        /// <summary>
        /// LegDoc - Archivier. Datum
        /// </summary>
        public DateTime? LegDocArchDatum { get; set; }

        /// <summary>
        /// Navigations over RegID, MitArbID and HauptWaehrID. KontoID, BuchSchabID and BuchungID
        /// have no navigation here.
        /// </summary>
        public virtual RegisterDb Register { get; set; }
        public virtual MitarbeiterDb Mitarbeiter { get; set; }
        public virtual WaehrungenDb Waehrungen_HauptWaehrID { get; set; }
    }
}
