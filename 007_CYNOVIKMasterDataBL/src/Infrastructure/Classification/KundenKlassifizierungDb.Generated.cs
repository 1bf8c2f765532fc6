/*
 * Links a KunID key to a classification node by KlaID, with the firm key, the audit columns and a
 * nullable UpdateCnt, and reaches the node row through Klassifizierungen.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification
{
    public class KundenKlassifizierungDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        #region Generated Code

        public string KunID { get; set; }
        public string KlaID { get; set; }
        public string FirmaID { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// ID comes last here, the same order in which the column list in ClassificationContext
        /// gives it for this set.
        /// </summary>
        public string ID { get; set; }

        #endregion

        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
