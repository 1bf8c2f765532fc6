/*
 * Maps one EF Core row that links a KontakteDb row and a KlassifizierungenDb row through the
 * KontaktID and KlaID strings, with a Folge number and audit columns.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

public class KunKontKlassifizierungenDb : IEntityWithID, IEntityWithFirmaID, IEntityWithCreateUpdateModify
{
    public string ID { get; set; }
    public string KontaktID { get; set; }
    public string KlaID { get; set; }
    public string FirmaID { get; set; }
    public int Folge { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    /// <summary>
    /// UpdateCnt is a non-nullable long here, so a new instance holds 0 until something assigns it.
    /// </summary>
    public long UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public virtual KontakteDb Kontakte { get; set; }
    public virtual KlassifizierungenDb Klassifizierungen { get; set; }
}
