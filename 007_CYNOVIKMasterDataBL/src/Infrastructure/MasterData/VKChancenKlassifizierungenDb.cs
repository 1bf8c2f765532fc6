/*
 * Holds one row linking a VKChnID key to a KlaID key for a company (FirmaID), with the same audit
 * columns and update counter as the other entities here.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class VKChancenKlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string VKChnID { get; set; }
        public string KlaID { get; set; }
        public string FirmaID { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }

        /// <summary>
        /// Only the KlaID side has a virtual navigation, so VKChnID stays a bare string with no
        /// loaded counterpart.
        /// </summary>
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
