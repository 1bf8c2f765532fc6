/*
 * Links a KorrAdrID key to a classification node by KlaID, carrying only the firm key, the audit
 * columns and a nullable UpdateCnt besides its own ID, with the Klassifizierungen navigation
 * reaching the node row.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification
{
    public class KorrAdressenKlassifizierungDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        #region Generated Code

        public string ID { get; set; }
        public string KorrAdrID { get; set; }
        public string KlaID { get; set; }
        public string FirmaID { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }

        #endregion

        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
