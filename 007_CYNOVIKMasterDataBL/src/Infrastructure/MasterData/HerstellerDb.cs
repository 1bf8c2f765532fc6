/*
 * Holds one manufacturer row for Entity Framework Core with code, single description, country of
 * origin, URL, text key, external IDs, lock and audit fields; it has no navigations or logic.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
public class HerstellerDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
	public string ID { get; set; }
	public string FirmaID { get; set; }
	public string Kode { get; set; }
	public string Bezeichnung { get; set; }
	public string UrsprungsLand { get; set; }
	public DateTime? Gesperrt { get; set; }
	public bool Inaktiv { get; set; }
	public DateTime? CreateDate { get; set; }
	public DateTime? UpdateDate { get; set; }
	public DateTime? ModifyDate { get; set; }
	public long? UpdateCnt { get; set; }
	public string CreateUser { get; set; }
	public string UpdateUser { get; set; }
	public string Url { get; set; }
	public string TxtID { get; set; }
	public string ITscopeManufacturerID { get; set; }
	/// <summary>
	/// COPManID is a non-nullable int unlike the string ITscopeManufacturerID, so a missing value
	/// reads as 0.
	/// </summary>
	public int COPManID { get; set; }
}
