/*
 * Maps the Jahre table: per company, rows keyed by Typ and Kode with a start and end date. Each
 * row also stores opening flags (EroeffKunMitOP, EroeffLiefMitOP, EroeffKontoMitOP), exporter data
 * with a plafond setting and MwStLiq settings.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    [Table("Jahre")]
    public class JahreDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        [Key] // Primary Key
        [StringLength(40)]
        public string ID { get; set; }

        /// <summary>
        /// FirmaID, Typ and Kode carry unique Index attributes with Order 1, 2 and 3 and no index
        /// name. Only FirmaID is Required; Typ, being an int, always has a value, 0 by default.
        /// </summary>
        [Required]
        [Index(IsUnique = true, Name = default, Order = 1)]
        [StringLength(40)]
        public string FirmaID { get; set; }


        [Index(IsUnique = true, Name = default, Order = 2)]
        public int Typ { get; set; }

        [Index(IsUnique = true, Name = default, Order = 3)]
        [StringLength(20)]
        public string Kode { get; set; }




        /// <summary>
        /// DatumBeginn and DatumEnde are non-nullable, so an unset value is DateTime.MinValue
        /// rather than null. No check here keeps DatumBeginn before DatumEnde.
        /// </summary>
        public DateTime DatumBeginn { get; set; }
        public DateTime DatumEnde { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }

        [StringLength(255)]
        public string CreateUser { get; set; }
        [StringLength(255)]
        public string UpdateUser { get; set; }
        public bool EroeffKunMitOP { get; set; }
        public bool EroeffLiefMitOP { get; set; }

        [StringLength(255)]
        public string ExporteurNummer { get; set; }
        public DateTime? ExporteurDatum { get; set; }
        [StringLength(255)]
        public string ExporteurPosition { get; set; }
        public decimal ExporteurPlafondhw { get; set; }

        /// <summary>
        /// 0 = variable Aufteilung
        /// 1 = fixe Aufteilung
        /// </summary>
        public int MwStLiqPeriodeArt { get; set; }
        /// <summary>
        /// MwStLiqZinsensatz and MwstLiqProratasatz are double, unlike the decimal
        /// MwStLiqEinzUeberHW and ExporteurPlafondhw. As binary floating point they cannot hold a
        /// value such as 0.1 exactly.
        /// </summary>
        public double MwStLiqZinsensatz { get; set; }
        public decimal MwStLiqEinzUeberHW { get; set; }
        public double MwstLiqProratasatz { get; set; }
        /// <summary>
        /// A new row has Exporteur false, ExporteurArtPlafond 0 and ExporteurPlafondhw 0.
        /// </summary>
        public bool Exporteur { get; set; }
        /// <summary>
        /// 0 = kein Plafond
        /// 1 = Value
        /// 2 = Percent (OP-Summe der Warenausgänge)
        /// </summary>
        public int ExporteurArtPlafond { get; set; }
        public bool EroeffKontoMitOP { get; set; }
    }
}
