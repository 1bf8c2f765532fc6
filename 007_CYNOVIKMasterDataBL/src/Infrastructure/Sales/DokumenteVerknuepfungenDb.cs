/*
 * Maps the DokumenteVerknuepfungen table, where each row links two DokumenteDb rows of one company
 * through DokID1 and DokID2, and both ends are exposed as navigation properties. Optional ID
 * columns further down can tag a link, and each row keeps audit columns and an update counter.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    // Verknüpfung der Dokumente
    [Table("DokumenteVerknuepfungen")]
    public class DokumenteVerknuepfungenDb : IEntityWithCreateUpdateModify,
        IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        [Key] // Primary Key
        [StringLength(40)]
        public string ID { get; set; }

        /// <summary>
        /// FirmaID (default order), DokID1 (Order 1) and DokID2 (Order 2) share the unique index
        /// IX_DokumenteVerknuepfungenFirmaDoks. The same ordered pair can therefore be stored only
        /// once per company. The reversed pair, with DokID2 in front of DokID1, is a different key
        /// and is not blocked.
        /// </summary>
        [Required]
        [Index(IsUnique = true, Name = "IX_DokumenteVerknuepfungenFirmaDoks")]
        [StringLength(40)]
        public string FirmaID { get; set; }

        [Required]
        [Index(IsUnique = true, Name = "IX_DokumenteVerknuepfungenFirmaDoks", Order = 1)]
        [StringLength(40)]
        public string DokID1 { get; set; }

        [Required]
        [Index(IsUnique = true, Name = "IX_DokumenteVerknuepfungenFirmaDoks", Order = 2)]
        [StringLength(40)]
        public string DokID2 { get; set; }

        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }

        [StringLength(255)]
        public string CreateUser { get; set; }

        [StringLength(255)]
        public string UpdateUser { get; set; }

        /// <summary>
        /// PrjID, ArbSchID, SMVertrID, VKChnID, KmpID and SMVertrID2 are all optional and
        /// unindexed, and none of them has a navigation property here.
        /// </summary>
        [StringLength(40)]
        public string PrjID { get; set; }

        [StringLength(40)]
        public string ArbSchID { get; set; }

        [StringLength(40)]
        public string SMVertrID { get; set; }
        // CRM - Opportunity
        [StringLength(40)]
        public string VKChnID { get; set; }
        // CRM - Kampagne
        [StringLength(40)]
        public string KmpID { get; set; }
        [StringLength(40)]
        public string SMVertrID2 { get; set; }


        // Navigation Properties

        [ForeignKey("DokID1")]
        public virtual DokumenteDb Dokumente_DokID1 { get; set; }

        /// <summary>
        /// ForeignKey ties this navigation to DokID2 and the one above to DokID1; both point at
        /// DokumenteDb, so each must name its own column.
        /// </summary>
        [ForeignKey("DokID2")]
        public virtual DokumenteDb Dokumente_DokID2 { get; set; }

    }
}
