/*
 * Maps one EF Core row that attaches two graphic references, GrafDefID and GrafikID, to an
 * employee, MitArbID, within one FirmaID, and carries the shared audit fields. Only the employee
 * has a navigation here. The two graphic IDs are plain nullable strings with no linked entity in
 * this class.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// MitArbID is the only [Required] ID, so its mapped column is non-nullable and a row without
    /// an employee can't be stored. GrafDefID and GrafikID may stay null.
    /// </summary>
    public class MitarbeiterGrafikenDb : IEntityWithID, IEntityWithFirmaID, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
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
        /// Mitarbeiter
        /// </summary>
        [Required]
        [StringLength(22)]
        [Unicode(false)]
        public string MitArbID { get; set; }
        /// <summary>
        /// Grafik-Datensatz
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string GrafDefID { get; set; }
        /// <summary>
        /// Grafik-Katalog
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string GrafikID { get; set; }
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
        /// Paired with MitArbID, it stays null until EF Core loads the employee, for example
        /// through Include.
        /// </summary>
        public virtual MitarbeiterDb Mitarbeiter { get; set; }
    }
}
