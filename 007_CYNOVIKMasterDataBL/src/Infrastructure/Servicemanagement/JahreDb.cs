/*
 * Maps one row of table IOJAHRE onto a plain Entity Framework entity. Data annotations name the
 * table and make ID the primary key, capped at 25 characters. Every other public property maps to
 * a column of the same name. The class has no behavior of its own: it implements
 * IEntityWithCreateUpdateModify, and callers read and write its properties directly.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    [Table("IOJAHRE")]
    public class JahreDb : IEntityWithCreateUpdateModify
    {
        [Key]
        [MaxLength(25)]
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public int Typ { get; set; }

        public string Kode { get; set; }

        /// <summary>
        /// DatumBeginn and DatumEnde cannot be null, so an unset value is default(DateTime) rather
        /// than null, and the class itself does not compare the two.
        /// </summary>
        public DateTime DatumBeginn { get; set; }

        public DateTime DatumEnde { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        public bool EroeffKunMitOP { get; set; }

        public bool EroeffLiefMitOP { get; set; }

        public string ExporteurNummer { get; set; }

        public DateTime? ExporteurDatum { get; set; }

        public string ExporteurPosition { get; set; }

        /// <summary>
        /// ExporteurPlafondhw and MwStLiqEinzUeberHW are decimal, while the two rate-style columns
        /// beside them are double.
        /// </summary>
        public decimal ExporteurPlafondhw { get; set; }

        public int MwStLiqPeriodeArt { get; set; }

        public double MwStLiqZinsensatz { get; set; }

        public decimal MwStLiqEinzUeberHW { get; set; }

        public double MwstLiqProratasatz { get; set; }

        public bool Exporteur { get; set; }

        public int ExporteurArtPlafond { get; set; }

        public bool EroeffKontoMitOP { get; set; }
    }
}
