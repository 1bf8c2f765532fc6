/*
 * Maps one row of the INTRASTATGRUPPEN table to an Entity Framework Core entity. A row holds a
 * Kode, three description columns, Zolltarif, Ursprungsland and ZusatzME, the ints Typ and
 * ArtLieferung, and flags such as GewichtPflicht and ZeilePruefen. The only mapped navigation is
 * Masseinheiten, which sits next to the MassID column.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    [Table("INTRASTATGRUPPEN")]
    public class IntrastatgruppenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        [Column("ID")]
        public string ID { get; set; }

        [Column("MassID")]
        public string MassID { get; set; }

        [Column("FirmaID")]
        public string FirmaID { get; set; }

        [Column("Kode")]
        public string Kode { get; set; }

        [Column("Bezeichnung1")]
        public string Bezeichnung1 { get; set; }

        [Column("Bezeichnung2")]
        public string Bezeichnung2 { get; set; }

        [Column("Bezeichnung3")]
        public string Bezeichnung3 { get; set; }

        [Column("Zolltarif")]
        public string Zolltarif { get; set; }

        [Column("Bemerkung")]
        public string Bemerkung { get; set; }

        /// <summary>
        /// Gesperrt is a nullable date whereas Inaktiv is a bool, so the two are tested
        /// differently. Gesperrt is checked with HasValue or by comparing the date, and Inaktiv by
        /// its value.
        /// </summary>
        [Column("Gesperrt")]
        public DateTime? Gesperrt { get; set; }

        [Column("Inaktiv")]
        public bool Inaktiv { get; set; }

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

        [Column("Ursprungsland")]
        public string Ursprungsland { get; set; }

        [Column("GewichtPflicht")]
        public bool GewichtPflicht { get; set; }

        [Column("ZusatzME")]
        public string ZusatzME { get; set; }

        /// <summary>
        /// Typ and ArtLieferung are plain ints with no enum type here, so this class does not
        /// constrain their values. Both start at 0 on a new entity.
        /// </summary>
        [Column("Typ")]
        public int Typ { get; set; }

        [Column("DienstleistungsKode")]
        public string DienstleistungsKode { get; set; }

        [Column("ArtLieferung")]
        public int ArtLieferung { get; set; }

        [Column("ZeilePruefen")]
        public bool ZeilePruefen { get; set; }

        /// <summary>
        /// Masseinheiten stays null unless the query includes it or it is loaded explicitly, even
        /// when MassID holds a value.
        /// </summary>
        public virtual MasseinheitenDb Masseinheiten { get; set; }

        // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
        // these relations with WithMany() and no collection, so they stay out of the model.
        [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
    }
}
