/*
 * Holds one WaehrungenDb record of a company: Kode, Kennung and Symbol strings, three Bezeichnung
 * texts, BasisWaehrung and HauptWaehrung flags, the Kurs and BuchKurs values, three decimal-place
 * counts, Gesperrt and Inaktiv, and audit columns. Lieferanten and LieferantenZusatzAdressen are
 * [NotMapped], so Entity Framework Core keeps them out of the model and never fills them from
 * queries.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class WaehrungenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID,
        IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Kennung { get; set; }
        public string Symbol { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public bool BasisWaehrung { get; set; }
        public bool HauptWaehrung { get; set; }
        public int Typ { get; set; }
        /// <summary>
        /// Kurs and BuchKurs are doubles, so they hold binary floating-point values rather than
        /// exact decimal digits.
        /// </summary>
        public double Kurs { get; set; }
        public double BuchKurs { get; set; }
        /// <summary>
        /// Dezimalstellen, DezimalEinzelEK and DezimalEinzelVK are three independent int counts,
        /// each reading 0 when unset; nothing here ties them to each other.
        /// </summary>
        public int Dezimalstellen { get; set; }
        public int DezimalEinzelEK { get; set; }
        public int DezimalEinzelVK { get; set; }
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public DateTime? CreateDate { get; set; }
        public string ExternKey { get; set; }

        // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
        // these relations with WithMany() and no collection, so they stay out of the model.
        [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
        [NotMapped] public virtual ICollection<LieferantenZusatzAdressenDb> LieferantenZusatzAdressen { get; set; }
    }
}
