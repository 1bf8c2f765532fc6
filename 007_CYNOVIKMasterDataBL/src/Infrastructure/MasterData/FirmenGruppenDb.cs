/*
 * Holds one company-group row for Entity Framework Core with code, three descriptions, remark,
 * lock date, inactive flag and audit fields; it has no navigations or logic.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
/// <summary>
/// It implements the same six interfaces as FakturierSchablonenDb, so shared code can treat both
/// alike.
/// </summary>
public class FirmenGruppenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
	public string ID { get; set; }
	public string FirmaID { get; set; }
	public string Kode { get; set; }
	public string Bezeichnung1 { get; set; }
	public string Bezeichnung2 { get; set; }
	public string Bezeichnung3 { get; set; }
	public string Bemerkung { get; set; }
	public DateTime? Gesperrt { get; set; }
	public bool Inaktiv { get; set; }
	public DateTime? CreateDate { get; set; }
	public DateTime? UpdateDate { get; set; }
	public DateTime? ModifyDate { get; set; }
	public long? UpdateCnt { get; set; }
	public string CreateUser { get; set; }
	public string UpdateUser { get; set; }
}
