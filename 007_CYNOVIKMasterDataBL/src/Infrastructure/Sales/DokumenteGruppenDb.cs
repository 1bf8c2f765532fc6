/*
 * Maps the DokumenteGruppen table as a flat entity with no navigation properties. Each row holds a
 * string key, the owning company, an integer Typ, a short Kode, three label columns and a remark,
 * followed by audit columns and the Gesperrt/Inaktiv pair.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    /// <summary>
    /// Tabelle für Gruppierung bei Dokumenten
    /// </summary>
    [Table("DokumenteGruppen")]
    public class DokumenteGruppenDb : IEntityWithBezeichnung123,
        IEntityWithCreateUpdateModify,
        IEntityWithFirmaID,
        IEntityWithID,
        IEntityWithUpdateCnt,
        IEntityWithRadixInaktivGesperrt
    {
        [Key]
        [StringLength(40)]
        public string ID { get; set; }
        [Required]
        [StringLength(40)]
        public string FirmaID { get; set; }
        /// <summary>
        /// Typ is a non-nullable int, so a new instance reads 0 until it is set. No index in this
        /// class makes Kode unique within a company or a Typ.
        /// </summary>
        public int Typ { get; set; }
        [StringLength(20)]
        public string Kode { get; set; }
        [StringLength(255)]
        public string Bezeichnung1 { get; set; }
        [StringLength(255)]
        public string Bezeichnung2 { get; set; }
        [StringLength(255)]
        public string Bezeichnung3 { get; set; }
        [StringLength(255)]
        public string Bemerkung { get; set; }
        /// <summary>
        /// Gesperrt is a nullable date and defaults to null, whereas Inaktiv is a bool that starts
        /// as false.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        [StringLength(255)]
        public string CreateUser { get; set; }
        [StringLength(255)]
        public string UpdateUser { get; set; }

    }
}
