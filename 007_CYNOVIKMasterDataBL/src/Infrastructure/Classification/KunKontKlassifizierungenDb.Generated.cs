/*
 * Links a KontaktID key to a classification node by KlaID, with a Folge ordering number and the
 * audit columns.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification
{
    public class KunKontKlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID
    {
        #region Generated Code

        public string ID { get; set; }
        public string KontaktID { get; set; }
        public string KlaID { get; set; }
        public string FirmaID { get; set; }
        public int Folge { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// Unlike the sibling link entities, UpdateCnt here is a non-nullable long and
        /// IEntityWithUpdateCnt is not in the interface list, so a new instance starts at 0 rather
        /// than null.
        /// </summary>
        public long UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }

        #endregion

        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
