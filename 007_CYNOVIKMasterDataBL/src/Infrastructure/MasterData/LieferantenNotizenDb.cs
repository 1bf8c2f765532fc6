/*
 * Maps radix.LIEFERANTENNOTIZEN. Each row is a note tied to a LieferantenDb through LiefID, with
 * optional links through MitArbID, Ntzgrpid and KontaktID to MitarbeiterDb, NotizenGruppenDb and
 * KontakteDb. The dates Datum, Termin and ErledigtAm are separate nullable columns, and the note
 * body is held in two columns, Text and TextNoRTF.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    [Table("LIEFERANTENNOTIZEN", Schema = "radix")]
    [Index(nameof(ID), IsUnique = true, Name = "LiefNotizen_PK")]
    public class LieferantenNotizenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        [Column("ID", Order = 0)]
        [StringLength(32)]
        public string ID { get; set; }

        [Column("FirmaID", Order = 1)]
        [StringLength(32)]
        public string FirmaID { get; set; }

        [Column("LiefID", Order = 2)]
        [StringLength(32)]
        public string LiefID { get; set; }

        [Column("MitArbID", Order = 3)]
        [StringLength(32)]
        public string MitArbID { get; set; }

        [Column("Datum", Order = 4)]
        public DateTime? Datum { get; set; }

        [Column("Termin", Order = 5)]
        public DateTime? Termin { get; set; }

        /// <summary>
        /// OK is a plain flag. Nothing here ties it to ErledigtAm being set.
        /// </summary>
        [Column("OK", Order = 6)]
        public bool OK { get; set; }

        [Column("Betreff", Order = 7)]
        [StringLength(150)]
        public string Betreff { get; set; }

        /// <summary>
        /// Text has no StringLength, so no length limit comes from these annotations; TextNoRTF is
        /// the same. The two columns are independent, and nothing here keeps them in step.
        /// </summary>
        [Column("Text", Order = 8)]
        public string Text { get; set; }

        [Column("UpdateDate", Order = 9)]
        public DateTime? UpdateDate { get; set; }

        [Column("CreateDate", Order = 10)]
        public DateTime? CreateDate { get; set; }

        [Column("ModifyDate", Order = 11)]
        public DateTime? ModifyDate { get; set; }

        [Column("UpdateCnt", Order = 12)]
        [Precision(18, 0)]
        public long? UpdateCnt { get; set; }

        [Column("CreateUser", Order = 13)]
        [StringLength(32)]
        public string CreateUser { get; set; }

        [Column("UpdateUser", Order = 14)]
        [StringLength(32)]
        public string UpdateUser { get; set; }

        /// <summary>
        /// The property and column name Ntzgrpid is written in lower case, unlike the other ID
        /// columns. Its navigation pairs with NotizenGruppenDb.LieferantenNotizen.
        /// </summary>
        [Column("Ntzgrpid", Order = 15)]
        [StringLength(32)]
        public string Ntzgrpid { get; set; }

        [Column("KontaktID", Order = 16)]
        [StringLength(32)]
        public string KontaktID { get; set; }

        [Column("ErledigtAm", Order = 17)]
        public DateTime? ErledigtAm { get; set; }

        [Column("TextNoRTF", Order = 18)]
        public string TextNoRTF { get; set; }

        /// <summary>
        /// LieferantenDb has no collection of notes, so this relationship is navigable only from
        /// the note to its LieferantenDb row.
        /// </summary>
        [ForeignKey(nameof(LiefID))]
        public virtual LieferantenDb Lieferanten_LiefID { get; set; }

        [ForeignKey(nameof(MitArbID))]
        [InverseProperty(nameof(MitarbeiterDb.LieferantenNotizen))]
        public virtual MitarbeiterDb Mitarbeiter { get; set; }

        [ForeignKey(nameof(Ntzgrpid))]
        [InverseProperty(nameof(NotizenGruppenDb.LieferantenNotizen))]
        public virtual NotizenGruppenDb NotizenGruppen { get; set; }

        [ForeignKey(nameof(KontaktID))]
        [InverseProperty(nameof(KontakteDb.LieferantenNotizen))]
        public virtual KontakteDb Kontakte { get; set; }
    }
}
