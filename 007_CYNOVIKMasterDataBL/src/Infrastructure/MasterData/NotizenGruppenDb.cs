using System.ComponentModel.DataAnnotations.Schema;
using System;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    #region MasterData
    using System;

    /// <summary>
    /// DBEntityObject for T_NotizenGruppen
    /// 
    /// </summary>
    public partial class NotizenGruppenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        /// <summary>
        /// Shares the Kode, Bezeichnung and lock fields with the other master-data tables through
        /// its interfaces.
        /// </summary>
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public string Bemerkung { get; set; }
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public Int64? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// Binary data stored inline, so loading this entity also loads the icon bytes.
        /// </summary>
        public byte[] Icon { get; set; }

        // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
        // these relations with WithMany() and no collection, so they stay out of the model.
        [NotMapped] public virtual ICollection<LieferantenNotizenDb> LieferantenNotizen { get; set; }
    }

    #endregion
}
