/*
 * Stores quantity counters for one Snid and DepotID/Stellplatz combination as auto-properties,
 * with navigations to SeriennummernDb and DepotsDb and no logic of its own. Almost every counter
 * is a double in an Ein/Aus pair for one category.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class SeriennummernSummenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; } = null!;
    public string FirmaID { get; set; } = null!;
    public string Snid { get; set; } = null!;
    public string DepotID { get; set; } = null!;
    public string Stellplatz { get; set; } = null!;
    /// <summary>
    /// All quantities are double, so running totals carry binary floating-point rounding (0.1 + 0.2
    /// is not exactly 0.3). An exact comparison with zero can therefore fail for a difference that
    /// looks like zero.
    /// </summary>
    public double AusgangMenge { get; set; }
    public double EingangMenge { get; set; }
    public double AnsLiefEinMenge { get; set; }
    public double AnsLiefAusMenge { get; set; }
    public double AnsKunEinMenge { get; set; }
    public double AnsKunAusMenge { get; set; }
    public double AnsKunLiefEinMenge { get; set; }
    public double AnsKunLiefAusMenge { get; set; }
    public double BearbLiefEinMenge { get; set; }
    public double BearbLiefAusMenge { get; set; }
    public double BearbKunEinMenge { get; set; }
    public double BearbKunAusMenge { get; set; }
    public double ReparLiefEinMenge { get; set; }
    public double ReparLiefAusMenge { get; set; }
    public double ReparKunEinMenge { get; set; }
    public double ReparKunAusMenge { get; set; }
    public double ReparLagerEinMenge { get; set; }
    public double ReparLagerAusMenge { get; set; }
    public double KonsLiefEinMenge { get; set; }
    public double KonsLiefAusMenge { get; set; }
    public double KonsKunEinMenge { get; set; }
    public double KonsKunAusMenge { get; set; }
    public double LeiheKunEinMenge { get; set; }
    public double LeiheKunAusMenge { get; set; }
    /// <summary>
    /// LeiheMenge is the only counter without an Ein/Aus partner, and the class does not compute it
    /// from LeiheKunEinMenge and LeiheKunAusMenge.
    /// </summary>
    public double LeiheMenge { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; } = null!;
    public string UpdateUser { get; set; } = null!;
    // Navigation properties
    public virtual SeriennummernDb Seriennummern { get; set; } = null!;
    public virtual DepotsDb Depots { get; set; } = null!;
}
