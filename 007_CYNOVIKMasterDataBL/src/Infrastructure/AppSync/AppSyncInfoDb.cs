/*
 * An entity that ties a company, a device and a type to a point in time, plus audit and
 * update-count fields. AppSyncContext maps it through AppSyncInfoDbConfiguration.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.AppSync;

public class AppSyncInfoDb :
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string DeviceID { get; set; }
    public string Type { get; set; }
    /// <summary>
    /// Date is non-nullable, unlike the audit dates, so a new instance holds DateTime.MinValue
    /// until it is set.
    /// </summary>
    public DateTime Date { get; set; }

    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
}
