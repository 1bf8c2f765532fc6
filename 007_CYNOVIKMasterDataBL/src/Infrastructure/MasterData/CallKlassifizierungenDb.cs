/*
 * Stores one classification assigned to a call: the CallID, the KlaID, a Bemerkung and the shared
 * ID, company, audit and update-counter members.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class CallKlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }

        public string FirmaID { get; set; }

        /// <summary>
        /// CallID has no navigation in this class, while KlaID is reached through
        /// Klassifizierungen.
        /// </summary>
        public string CallID { get; set; }

        public string KlaID { get; set; }

        public string Bemerkung { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
