/*
 * Maps radix.LIEFERANTENKLASSIFIZIERUNG, whose rows link a LieferantenDb (through LiefID) to a
 * KlassifizierungenDb (through KlaID). Each row also carries FirmaID, the audit columns and
 * UpdateCnt. Only the KlassifizierungenDb side has an inverse collection; the LieferantenDb
 * navigation is one-way.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    [Table("LIEFERANTENKLASSIFIZIERUNG", Schema = "radix")]
    [Index(nameof(ID), nameof(LiefID), IsUnique = true, Name = "LiefKla_LiefID_PK")]
    public class LieferantenKlassifizierungDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        [Column("LiefID", Order = 0)]
        [StringLength(32)]
        public string LiefID { get; set; }

        [Column("KlaID", Order = 1)]
        [StringLength(32)]
        public string KlaID { get; set; }

        [Column("FirmaID", Order = 2)]
        [StringLength(32)]
        public string FirmaID { get; set; }

        [Column("CreateDate", Order = 3)]
        public DateTime? CreateDate { get; set; }

        [Column("UpdateDate", Order = 4)]
        public DateTime? UpdateDate { get; set; }

        [Column("ModifyDate", Order = 5)]
        public DateTime? ModifyDate { get; set; }

        [Column("UpdateCnt", Order = 6)]
        [Precision(18, 0)]
        public long? UpdateCnt { get; set; }

        [Column("CreateUser", Order = 7)]
        [StringLength(32)]
        public string CreateUser { get; set; }

        [Column("UpdateUser", Order = 8)]
        [StringLength(32)]
        public string UpdateUser { get; set; }

        /// <summary>
        /// ID is declared last and has Order 9, after the link and audit columns.
        /// </summary>
        [Column("ID", Order = 9)]
        [StringLength(32)]
        public string ID { get; set; }

        [ForeignKey(nameof(LiefID))]
        public virtual LieferantenDb Lieferanten_LiefID { get; set; }

        [ForeignKey(nameof(KlaID))]
        [InverseProperty(nameof(KlassifizierungenDb.LieferantenKlassifizierung))]
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
