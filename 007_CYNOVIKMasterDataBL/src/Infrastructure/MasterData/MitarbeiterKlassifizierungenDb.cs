/*
 * Maps one EF Core row that assigns a KlassifizierungenDb entry, through KlaID, to a MitarbeiterDb
 * row, through MitArbID, within one FirmaID. The row also holds an optional Datum, an optional
 * valid-until date in MirArbKlaGueltigBis, a free-text Bemerkung and the shared audit fields. Both
 * navigations expose the linked rows once EF Core loads them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// Neither MitArbID nor KlaID is [Required], unlike MitArbID in MitarbeiterGrafikenDb, so both
    /// columns are nullable and a row may lack either side. Both dates are nullable as well, and
    /// the class sets no order between Datum and MirArbKlaGueltigBis.
    /// </summary>
    public class MitarbeiterKlassifizierungenDb: IEntityWithID, IEntityWithFirmaID, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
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
        [StringLength(22)]
        [Unicode(false)]
        public string MitArbID { get; set; }
        /// <summary>
        /// Klassifizierung
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string KlaID { get; set; }
        /// <summary>
        /// Datum
        /// </summary>
        public DateTime? Datum { get; set; }
        /// <summary>
        /// Gültig bis
        /// </summary>
        public DateTime? MirArbKlaGueltigBis { get; set; }
        /// <summary>
        /// Bemerkung
        /// </summary>
        public string Bemerkung { get; set; }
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
        /// Stays null until EF Core loads the employee, for example through Include, and whenever
        /// MitArbID is null.
        /// </summary>
        public virtual MitarbeiterDb Mitarbeiter { get; set; }
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
