/*
 * Maps one row of the JAHRE table to an Entity Framework Core entity. A row holds a Typ and Kode,
 * a required date range, and the Eroeff*, Exporteur* and MwStLiq* settings. There are no
 * navigation properties, so every value is a scalar read straight from its column.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    [Table("JAHRE")]
    public class JahreDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        [Column("ID")]
        public string ID { get; set; }

        [Column("FirmaID")]
        public string FirmaID { get; set; }

        [Column("Typ")]
        public int Typ { get; set; }

        [Column("Kode")]
        public string Kode { get; set; }

        /// <summary>
        /// DatumBeginn and DatumEnde map to the columns DatumVon and DatumBis. Queries use the
        /// property names and raw SQL the column names. Both are non-nullable, so a new entity
        /// holds DateTime.MinValue until code sets them.
        /// </summary>
        [Column("DatumVon")]
        public DateTime DatumBeginn { get; set; }

        [Column("DatumBis")]
        public DateTime DatumEnde { get; set; }

        [Column("CreateDate")]
        public DateTime? CreateDate { get; set; }

        [Column("UpdateDate")]
        public DateTime? UpdateDate { get; set; }

        [Column("ModifyDate")]
        public DateTime? ModifyDate { get; set; }

        [Column("UpdateCnt")]
        public long? UpdateCnt { get; set; }

        [Column("CreateUser")]
        public string CreateUser { get; set; }

        [Column("UpdateUser")]
        public string UpdateUser { get; set; }

        [Column("EroeffKunMitOP")]
        public bool EroeffKunMitOP { get; set; }

        [Column("EroeffLiefMitOP")]
        public bool EroeffLiefMitOP { get; set; }

        [Column("ExporteurNummer")]
        public string ExporteurNummer { get; set; }

        [Column("ExporteurDatum")]
        public DateTime? ExporteurDatum { get; set; }

        [Column("ExporteurPosition")]
        public string ExporteurPosition { get; set; }

        /// <summary>
        /// ExporteurPlafondhw and MwstLiqProratasatz differ from their columns only in letter case.
        /// The [Column] string decides which column is used, so the property spelling can stay as
        /// it is.
        /// </summary>
        [Column("ExporteurPlafondHW")]
        public decimal ExporteurPlafondhw { get; set; }

        [Column("MwStLiqPeriodeArt")]
        public int MwStLiqPeriodeArt { get; set; }

        [Column("MwStLiqZinsensatz")]
        public double MwStLiqZinsensatz { get; set; }

        [Column("MwStLiqEinzUeberHW")]
        public decimal MwStLiqEinzUeberHW { get; set; }

        [Column("MwStLiqProratasatz")]
        public double MwstLiqProratasatz { get; set; }

        [Column("Exporteur")]
        public bool Exporteur { get; set; }

        [Column("ExporteurArtPlafond")]
        public int ExporteurArtPlafond { get; set; }

        [Column("EroeffKontoMitOP")]
        public bool EroeffKontoMitOP { get; set; }
    }
}
