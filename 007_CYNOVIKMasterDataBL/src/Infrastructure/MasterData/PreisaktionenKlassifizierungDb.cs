/*
 * Link row with no behaviour that pairs a PreisAktID with a KlaID under a FirmaID, plus the audit
 * columns. Only KlaID has a navigation: Klassifizierungen, of type KlassifizierungenDb.
 */
using System;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    #region MasterData

    /// <summary>
    /// DBEntityObject for T_PreisaktionenKlassifizierung
    /// 
    /// </summary>
    public partial class PreisaktionenKlassifizierungDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        /// <summary>
        /// PreisAktID stays a bare string key, with no navigation property to load the row it
        /// names.
        /// </summary>
        public string PreisAktID { get; set; }
        public string KlaID { get; set; }
        public string FirmaID { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public Int64? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }

        // Navigation properties
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
    #endregion
}
