/*
 * Links an Snid key to a classification node by KlaID with a Folge ordering number. Apart from its
 * key column, it has the same shape as KunKontKlassifizierungenDb, but it keeps a nullable
 * UpdateCnt and lists IEntityWithUpdateCnt.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification
{
    public class SNKlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        #region Generated Code

        public string ID { get; set; }
        public string Snid { get; set; }
        public string KlaID { get; set; }
        public string FirmaID { get; set; }
        public int Folge { get; set; }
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
