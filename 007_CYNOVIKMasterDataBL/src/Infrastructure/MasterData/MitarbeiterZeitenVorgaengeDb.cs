using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// Booking activity type used by MitarbeiterZeitenDb through MitArbZeitVgID. PreisHW is
    /// decimal(28, 4) with four places. Mengeneingabe, SollZeit and Farbe are ints that default to
    /// 0. Icon is an unbounded byte array and is loaded with the row whenever the entity is queried
    /// without a projection. Abkuerzung1-3 parallel Bezeichnung1-3 with the same 255 limit.
    /// </summary>
    public class MitarbeiterZeitenVorgaengeDb: IEntityWithID, IEntityWithFirmaID, IEntityWithBezeichnung123, IEntityWithRadixInaktivGesperrt, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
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
        [StringLength(50)]
        public string Kode { get; set; }
        /// <summary>
        /// Bezeichnung 1
        /// </summary>
        [StringLength(255)]
        public string Bezeichnung1 { get; set; }
        /// <summary>
        /// Bezeichnung 2
        /// </summary>
        [StringLength(255)]
        public string Bezeichnung2 { get; set; }
        /// <summary>
        /// Bezeichnung 3
        /// </summary>
        [StringLength(255)]
        public string Bezeichnung3 { get; set; }
        /// <summary>
        /// PreisHW
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal PreisHW { get; set; }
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
        /// MengenEingabe
        /// </summary>
        public int Mengeneingabe { get; set; }
        /// <summary>
        /// Produktiv
        /// </summary>
        public bool Produktiv { get; set; }
        /// <summary>
        /// AuftragNotwendig
        /// </summary>
        public bool AuftragNotwendig { get; set; }
        /// <summary>
        /// Kostenebene
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string KoeID { get; set; }
        /// <summary>
        /// SollZeit
        /// </summary>
        public int SollZeit { get; set; }
        /// <summary>
        /// Konto
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string KontoID { get; set; }
        /// <summary>
        /// Kosten-Ziel
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string ZktrID { get; set; }
        /// <summary>
        /// Artikel
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string ArtID { get; set; }
        /// <summary>
        /// Fakturieren
        /// </summary>
        public bool Fakturieren { get; set; }
        /// <summary>
        /// Farbe
        /// </summary>
        public int Farbe { get; set; }
        /// <summary>
        /// Icon
        /// </summary>
        public byte[] Icon { get; set; }
        /// <summary>
        /// Abkuerzung1
        /// </summary>
        [StringLength(255)]
        public string Abkuerzung1 { get; set; }
        /// <summary>
        /// Abkuerzung2
        /// </summary>
        [StringLength(255)]
        public string Abkuerzung2 { get; set; }
        /// <summary>
        /// Abkuerzung3
        /// </summary>
        [StringLength(255)]
        public string Abkuerzung3 { get; set; }

        /// <summary>
        /// Navigations pair with KoeID, KontoID and ArtID. ZktrID has no navigation here.
        /// </summary>
        public virtual KostenebenenDb Kostenebenen { get; set; }
        public virtual KontenDb Konten { get; set; }
        public virtual ArtikelDb Artikel { get; set; }
    }
}
