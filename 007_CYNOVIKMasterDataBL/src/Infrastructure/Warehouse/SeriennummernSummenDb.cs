/*
 * A per-depot and per-storage-place quantity row for one Seriennummern record. It has in and out
 * quantities as doubles for several movement kinds, plus audit columns. Navigation properties lead
 * back to the SeriennummernDb and DepotsDb rows.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse;

/// <summary>
/// Unlike SeriennummernDb, this type declares IEntityWithFirmaID.
/// </summary>
public class SeriennummernSummenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID,IEntityWithUpdateCnt
{
	public string ID { get; set; }
	public string FirmaID { get; set; }
	/// <summary>
	/// Snid is the link to the SeriennummernDb row, and DepotID is the link to the depot. With the
	/// foreign-key discovery convention removed in WarehouseContext, the configuration class has to
	/// tie these to the navigations.
	/// </summary>
	public string Snid { get; set; }
	public string DepotID { get; set; }
	public string Stellplatz { get; set; }
	/// <summary>
	/// Every quantity is a non-nullable double, starting at 0, and most come as Ein/Aus pairs.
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
	public double LeiheMenge { get; set; }
	public DateTime? CreateDate { get; set; }
	public DateTime? UpdateDate { get; set; }
	public DateTime? ModifyDate { get; set; }
	public long? UpdateCnt { get; set; }
	public string CreateUser { get; set; }
	public string UpdateUser { get; set; }

	//Navigation
	public virtual SeriennummernDb Seriennummern { get; set; }
	/// <summary>
	/// Both navigations are virtual so that EF Core proxies can override them when lazy-loading
	/// proxies are enabled. Otherwise they stay null unless loaded.
	/// </summary>
	public virtual DepotsDb Depots { get; set; }
}
