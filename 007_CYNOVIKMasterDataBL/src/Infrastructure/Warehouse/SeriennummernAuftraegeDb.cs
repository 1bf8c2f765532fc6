/*
 * Holds one record linking a serial-number key to AufBewID and AufStuID with a quantity, a
 * delivered quantity, a MassID and audit fields, plus a navigation to SeriennummernDb. It contains
 * no logic.
 */
#nullable disable
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse;

public class SeriennummernAuftraegeDb : IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Snid { get; set; }
    public string AufBewID { get; set; }
    public string MassID { get; set; }
    /// <summary>
    /// Menge and MengeGeliefert are both double, so an outstanding amount worked out as 3.0 - 2.9
    /// gives 0.10000000000000009, not 0.1. Nothing here keeps MengeGeliefert at or below Menge.
    /// </summary>
    public double Menge { get; set; }
    public double MengeGeliefert { get; set; }
    public string AufStuID { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }

    public virtual SeriennummernDb Seriennummern { get; set; }
}
