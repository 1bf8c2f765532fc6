/*
 * Entity class for one row of the Protokoll table as mapped by ProtokollDbConfiguration. It holds
 * plain properties, and every value-typed one is nullable.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Protocoll;

public class ProtokollDb: IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithUpdateCnt
{
    /// <summary>
    /// ID maps to column ProtID. The class does not implement IEntityWithID, so code that works
    /// through that interface does not see ProtokollDb's key.
    /// </summary>
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public DateTime? Protdatumzeit { get; set; }
    public string Benid { get; set; }
    public string Protcomputername { get; set; }
    public string Protbefehl { get; set; }
    public string Protziel { get; set; }
    public string Prottext { get; set; }
    public double? Protdauersek { get; set; }
    public int? Prottyp { get; set; }
    public string Prottextlang { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
}
