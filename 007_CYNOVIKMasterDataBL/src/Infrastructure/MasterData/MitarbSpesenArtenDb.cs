using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// Expense type. It carries default posting targets (account, cost type, cost level, cost
    /// target, distribution key) that match the columns on an expense entry. MaSpVorschlagBetrag is
    /// a suggested amount in home currency, held as decimal(28, 4). Typ and MaSpVorschlagBetragArt
    /// are ints defaulting to 0. InfoBoxPflicht defaults to false. Kode allows 50 characters.
    /// </summary>
    public class MitarbSpesenArtenDb : IEntityWithID, IEntityWithFirmaID, IEntityWithBezeichnung123, IEntityWithRadixInaktivGesperrt, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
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
        /// Spesen-Code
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
        /// Typ
        /// </summary>
        public int Typ { get; set; }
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
        /// Vorschlags-Betrag HW
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal MaSpVorschlagBetrag { get; set; }
        /// <summary>
        /// PzZusDiensteID
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string PzZusDiensteID { get; set; }
        /// <summary>
        /// MaSpVorschlagBetragArt
        /// </summary>
        public int MaSpVorschlagBetragArt { get; set; }
        /// <summary>
        /// InfoBoxPflicht
        /// </summary>
        public bool InfoBoxPflicht { get; set; }

        /// <summary>
        /// Navigations exist only for KontoID, KoaID and KoeID. ZktrID, VtsID and PzZusDiensteID
        /// are plain keys with no navigation.
        /// </summary>
        public virtual KontenDb Konten { get; set; }
        public virtual KostenartenDb Kostenarten { get; set; }
        public virtual KostenebenenDb Kostenebenen { get; set; }
    }
}
