/*
 * Maps radix.LIEFERBEDINGUNGEN, the table that LieferantenDb and LieferantenZusatzAdressenDb
 * reference through LiefBedID and LiefBedID2. It holds a Kode, int-coded settings and flags, an
 * optional FraID link to FraechterDb, and the shared audit, UpdateCnt and Inaktiv/Gesperrt
 * columns. It declares no collection back to the types that reference it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    [Table("LIEFERBEDINGUNGEN", Schema = "radix")]
    [Index(nameof(ID), IsUnique = true, Name = "LiefBed_PK")]
    public class LieferbedingungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        [Column("ID", Order = 0)]
        [StringLength(32)]
        public string ID { get; set; }

        [Column("FirmaID", Order = 1)]
        [StringLength(32)]
        public string FirmaID { get; set; }

        /// <summary>
        /// Kode is capped at 18 characters. The unique index covers only ID, so nothing here makes
        /// Kode unique.
        /// </summary>
        [Column("Kode", Order = 2)]
        [StringLength(18)]
        public string Kode { get; set; }

        [Column("TxtID", Order = 3)]
        [StringLength(32)]
        public string TxtID { get; set; }

        /// <summary>
        /// Grundlage, GrundlageStaffel and the later ProzentAuf, BisSummenFeld and
        /// AnzDezEinzelPreis are plain int codes; a new instance holds 0.
        /// </summary>
        [Column("Grundlage", Order = 4)]
        public int Grundlage { get; set; }

        [Column("GrundlageStaffel", Order = 5)]
        public int GrundlageStaffel { get; set; }

        [Column("Bemerkung", Order = 6)]
        [StringLength(240)]
        public string Bemerkung { get; set; }

        [Column("Gesperrt", Order = 7)]
        public DateTime? Gesperrt { get; set; }

        [Column("Inaktiv", Order = 8)]
        public bool Inaktiv { get; set; }

        /// <summary>
        /// The audit columns are declared in reverse of the order used in LieferantenDb, from
        /// UpdateUser (9) to CreateDate (14). Only the Order values decide column position.
        /// </summary>
        [Column("UpdateUser", Order = 9)]
        [StringLength(32)]
        public string UpdateUser { get; set; }

        [Column("CreateUser", Order = 10)]
        [StringLength(32)]
        public string CreateUser { get; set; }

        [Column("UpdateCnt", Order = 11)]
        [Precision(18, 0)]
        public long? UpdateCnt { get; set; }

        [Column("ModifyDate", Order = 12)]
        public DateTime? ModifyDate { get; set; }

        [Column("UpdateDate", Order = 13)]
        public DateTime? UpdateDate { get; set; }

        [Column("CreateDate", Order = 14)]
        public DateTime? CreateDate { get; set; }

        [Column("ProzentAuf", Order = 15)]
        public int ProzentAuf { get; set; }

        [Column("BisSummenFeld", Order = 16)]
        public int BisSummenFeld { get; set; }

        [Column("SpesenGetrennt", Order = 17)]
        public bool SpesenGetrennt { get; set; }

        [Column("BetraegeInklMwSt", Order = 18)]
        public bool BetraegeInklMwSt { get; set; }

        [Column("AnzDezEinzelPreis", Order = 19)]
        public int AnzDezEinzelPreis { get; set; }

        [Column("FraID", Order = 20)]
        [StringLength(32)]
        public string FraID { get; set; }

        /// <summary>
        /// This is the only [Column] in this class without an Order value, so its position is not
        /// set by the numbering that every other column here uses.
        /// </summary>
        [Column("MakroNachberechnung")]
        [StringLength(20)]
        public string MakroNachberechnung { get; set; }

        /// <summary>
        /// Fraechter pairs with the FraechterDb.Lieferbedingungen collection through FraID.
        /// </summary>
        [ForeignKey(nameof(FraID))]
        [InverseProperty(nameof(FraechterDb.Lieferbedingungen))]
        public virtual FraechterDb Fraechter { get; set; }
    }
}
