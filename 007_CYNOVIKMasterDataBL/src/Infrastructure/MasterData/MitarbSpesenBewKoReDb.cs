/*
 * Maps one EF Core row that assigns a MitarbSpesenBewegungenDb movement, through MaSpBewID, to an
 * account, cost type, cost level and cost target within one FirmaID, and carries the shared audit
 * fields. Each row stores its amount twice: BetragOW in the currency named by WaehrID and BetragHW
 * in the currency named by HauptWaehrID, next to the two rate fields KursDivi and KursMulti. The
 * class only stores these values and computes nothing from them. Position and Anteil are plain
 * numbers, and nothing in this class restricts them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// Every ID column holds at most 22 non-Unicode characters and may be null. The decimal(28, 4)
    /// amounts keep four decimal places and up to 24 digits before the point. KursDivi, KursMulti
    /// and Anteil are double, so they are subject to binary floating-point rounding.
    /// </summary>
    public class MitarbSpesenBewKoReDb: IEntityWithID, IEntityWithFirmaID, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
    {
        /// <summary>
        /// ID
        /// </summary>
        [Key]
        [StringLength(22)]
        [Unicode(false)]
        public string ID { get; set; }
        /// <summary>
        /// Mandant
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string FirmaID { get; set; }
        /// <summary>
        /// MitarbSpesenBewegungen
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string MaSpBewID { get; set; }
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
        /// CreateDate
        /// </summary>
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// UpdateDate
        /// </summary>
        public DateTime? UpdateDate { get; set; }
        /// <summary>
        /// ModifyDate
        /// </summary>
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// CreateUser
        /// </summary>
        [StringLength(128)]
        public string CreateUser { get; set; }
        /// <summary>
        /// UpdateUser
        /// </summary>
        [StringLength(128)]
        public string UpdateUser { get; set; }
        /// <summary>
        /// UpdateCnt
        /// </summary>
        public long? UpdateCnt { get; set; }
        /// <summary>
        /// Position
        /// </summary>
        public int Position { get; set; }
        /// <summary>
        /// Anteil
        /// </summary>
        public double Anteil { get; set; }

        /// <summary>
        /// Holds the parent movement and stays null until EF Core loads it, for example through
        /// Include.
        /// </summary>
        public virtual MitarbSpesenBewegungenDb MitarbSpesenBewegungen { get; set; }
        public virtual KontenDb Konten { get; set; }
        public virtual KostenartenDb Kostenarten { get; set; }
        public virtual KostenebenenDb Kostenebenen { get; set; }
        /// <summary>
        /// WaehrungenDb is referenced twice, here for WaehrID and on the next line for
        /// HauptWaehrID. EF Core can't tell two navigations to the same type apart by convention,
        /// so each one must stay paired with its own key column. If the two were swapped, an amount
        /// would be read against the wrong currency.
        /// </summary>
        public virtual WaehrungenDb Waehrungen { get; set; }
        public virtual WaehrungenDb Waehrungen_HauptWaehrID { get; set; }
    }
}
