/*
 * Maps one row of the JOB_EXEC_PARAMETER table to an Entity Framework Core entity. A row holds an
 * AufRuf string with Status, ExecCount, ResultText and Ende, optional KunID and LiefID values, a
 * ReportID, and five Kode/Wert string pairs. Kunden and Lieferanten_LiefID are the only
 * navigations, and ReportID has none.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    [Table("JOB_EXEC_PARAMETER")]
    public class JobExecParameterDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        [Column("ID")]
        public string ID { get; set; }

        [Column("FirmaID")]
        public string FirmaID { get; set; }

        [Column("AufRuf")]
        public string AufRuf { get; set; }

        [Column("Status")]
        public int Status { get; set; }

        /// <summary>
        /// ExecCount and Status are non-nullable ints that start at 0 on a new entity. Ende is
        /// nullable, so a row without an end value stores NULL.
        /// </summary>
        [Column("ExecCount")]
        public int ExecCount { get; set; }

        [Column("ResultText")]
        public string ResultText { get; set; }

        [Column("Ende")]
        public DateTime? Ende { get; set; }

        [Column("Info")]
        public string Info { get; set; }

        [Column("KunID")]
        public string KunID { get; set; }

        [Column("LiefID")]
        public string LiefID { get; set; }

        /// <summary>
        /// The five Kode/Wert pairs are fixed columns, not a list, so a sixth pair would need a new
        /// column and property. Every Wert is a string, so numbers or dates are stored as text and
        /// must be parsed by the reader.
        /// </summary>
        [Column("Kode1")]
        public string Kode1 { get; set; }

        [Column("Wert1")]
        public string Wert1 { get; set; }

        [Column("Kode2")]
        public string Kode2 { get; set; }

        [Column("Wert2")]
        public string Wert2 { get; set; }

        [Column("Kode3")]
        public string Kode3 { get; set; }

        [Column("Wert3")]
        public string Wert3 { get; set; }

        [Column("Kode4")]
        public string Kode4 { get; set; }

        [Column("Wert4")]
        public string Wert4 { get; set; }

        [Column("Kode5")]
        public string Kode5 { get; set; }

        [Column("Wert5")]
        public string Wert5 { get; set; }

        [Column("CreateDate")]
        public DateTime? CreateDate { get; set; }

        [Column("UpdateDate")]
        public DateTime? UpdateDate { get; set; }

        [Column("ModifyDate")]
        public DateTime? ModifyDate { get; set; }

        [Column("UpdateCnt")]
        public long? UpdateCnt { get; set; }

        [Column("UpdateUser")]
        public string UpdateUser { get; set; }

        [Column("CreateUser")]
        public string CreateUser { get; set; }

        [Column("ReportID")]
        public string ReportID { get; set; }

        public virtual KundenDb Kunden { get; set; }

        public virtual LieferantenDb Lieferanten_LiefID { get; set; }
    }
}
