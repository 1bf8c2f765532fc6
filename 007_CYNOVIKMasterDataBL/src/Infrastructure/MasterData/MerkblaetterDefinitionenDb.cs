using System;
using System.ComponentModel.DataAnnotations;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// Information sheet definition entity. The marker interfaces it implements tie it to shared
    /// handling for ID, tenant, three-language description, inactive/locked state, update counter
    /// and audit stamps, so removing one drops the entity out of that handling. ID is capped at 22
    /// characters like every foreign key in this model, so generated keys must fit that width.
    /// Folge is a non-nullable int and therefore defaults to 0 when not set. Gesperrt is a nullable
    /// date, not a flag: null means not locked.
    /// </summary>
    public class MerkblaetterDefinitionenDb: IEntityWithID, IEntityWithFirmaID, IEntityWithBezeichnung123, IEntityWithRadixInaktivGesperrt, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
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
        /// Kode
        /// </summary>
        [StringLength(50)]
        public string Kode { get; set; }
        /// <summary>
        /// Folge
        /// </summary>
        public int Folge { get; set; }
        /// <summary>
        /// Bezeichnung 1
        /// </summary>
        [StringLength(255)]
        public string Bezeichnung1 { get; set; }
        /// <summary>
        /// Bezeichnung 2
        /// </summary>
        [StringLength(255)]
        public string Bezeichnung2 { get; set; }
        /// <summary>
        /// Bezeichnung 3
        /// </summary>
        [StringLength(255)]
        public string Bezeichnung3 { get; set; }
        /// <summary>
        /// Bemerkung
        /// </summary>
        public string Bemerkung { get; set; }
        /// <summary>
        /// Gesperrt
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        /// <summary>
        /// Inaktiv
        /// </summary>
        public bool Inaktiv { get; set; }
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
    }
}
