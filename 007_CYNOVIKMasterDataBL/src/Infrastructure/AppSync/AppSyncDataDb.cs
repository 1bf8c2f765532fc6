/*
 * An entity for one row of APPSYNCDATA, mapped by AppSyncDataDbConfiguration. Besides the audit
 * fields its interfaces require, it carries a company, a referenced ID, a device, a type and a
 * block number.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.AppSync;

public class AppSyncDataDb :
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string FkID { get; set; }
    public string DeviceID { get; set; }
    public string Type { get; set; }
    public int BlockNumber { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }

    /// <summary>
    /// Mapped as Varchar2(200), unlike FkID, which is a 14-character Char.
    /// </summary>
    public string FKIDAdditional { get; set; }
}
