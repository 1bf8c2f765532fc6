/*
 * Holds one warranty-group row for Entity Framework Core with code, text key, warranty values,
 * manufacturer and supplier switches, lock and audit fields; it has no navigations or logic.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
public class GarantieGruppenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
	public string ID { get; set; }
	public string FirmaID { get; set; }
	public string Kode { get; set; }
	public string TxtID { get; set; }
	/// <summary>
	/// Garantie and GarantieTage further down are both plain ints that start at 0, so an unset
	/// value cannot be told apart from zero.
	/// </summary>
	public int Garantie { get; set; }
	public bool HerstellerAkt { get; set; }
	public bool LieferantAkt { get; set; }
	public string Bemerkung { get; set; }
	public DateTime? Gesperrt { get; set; }
	public bool Inaktiv { get; set; }
	public DateTime? CreateDate { get; set; }
	public DateTime? UpdateDate { get; set; }
	public DateTime? ModifyDate { get; set; }
	public long? UpdateCnt { get; set; }
	public string CreateUser { get; set; }
	public string UpdateUser { get; set; }
	public int GarantieTage { get; set; }
}
