/*
 * Links one address to one classification within a firm. AdrID and KlaID hold the two keys as
 * strings, and the virtual Adressen and Klassifizierungen navigations expose the related rows. The
 * same four interfaces as AdressenDb supply the ID, FirmaID, UpdateCnt and audit members.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class AdressenKlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string AdrID { get; set; }
        public string KlaID { get; set; }
        public string FirmaID { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public virtual AdressenDb Adressen { get; set; }
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
