/*
 * Stores one bank master row with code, name, address and a second set of name and address fields
 * with a ZS suffix. It also holds the bank identifiers ABI, CAB, SWIFT and BLZ. Beyond the shared
 * ID, company and audit members it implements the interface named for Gesperrt and Inaktiv. It
 * keeps a not-mapped Lieferanten collection.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class BankenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string Kode { get; set; }

        public string Bezeichnung { get; set; }

        public string Zusatz { get; set; }

        public string Strasse { get; set; }

        public string Land { get; set; }

        public string PLZ { get; set; }

        public string Ort { get; set; }

        public string Provinz { get; set; }

        /// <summary>
        /// ZusatzSprID is stored next to BezeichnungZS, ZusatzZS, StrasseZS, OrtZS and
        /// HausnummerZS; these are plain strings and are not filled from the main address here.
        /// </summary>
        public string ZusatzSprID { get; set; }

        public string BezeichnungZS { get; set; }

        public string ZusatzZS { get; set; }

        public string StrasseZS { get; set; }

        public string OrtZS { get; set; }

        public string ABI { get; set; }

        public string CAB { get; set; }

        /// <summary>
        /// A bool flag, distinct from the UpdateDate audit field and from UpdateDatum below; this
        /// class does not keep the three in step.
        /// </summary>
        public bool Update { get; set; }

        /// <summary>
        /// Gesperrt holds a nullable date while Inaktiv is a bool; the two are independent members.
        /// </summary>
        public DateTime? Gesperrt { get; set; }

        public bool Inaktiv { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        public string SWIFT { get; set; }

        public string BLZ { get; set; }

        public DateTime? UpdateDatum { get; set; }

        public bool Ausland { get; set; }

        public string LandUIC { get; set; }

        /// <summary>
        /// ExternKey, the int code ExportFormat and Schatzamt carry no navigation or check here.
        /// </summary>
        public string ExternKey { get; set; }

        public int ExportFormat { get; set; }

        public string Hausnummer { get; set; }

        public string HausnummerZS { get; set; }

        public string Schatzamt { get; set; }

        // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
        // these relations with WithMany() and no collection, so they stay out of the model.
        [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
    }
}
