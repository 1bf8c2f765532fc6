/*
 * Defines an entity class that links a VKChancenDb row, through VKChnID and the VKChancen
 * navigation, to a KlaID value, plus audit fields. KlaID has no navigation here, and unlike the
 * other VKChancen classes this one does not list IEntityWithBezeichnung123.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    public class VKChancenKlassifizierungenDb: IEntityWithCreateUpdateModify,IEntityWithFirmaID, IEntityWithID, 
        IEntityWithUpdateCnt

    {
    public string ID { get; set; }
    public string VKChnID { get; set; }
    public string KlaID { get; set; }
    public string FirmaID { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string? CreateUser { get; set; }
    public string? UpdateUser { get; set; }

        public virtual VKChancenDb? VKChancen { get; set; }
}
}
