/*
 * Maps one TicketsKlassifizierungen row joining TckID and KlaID, with a Klassifizierungen
 * navigation and the ID, FirmaID and audit fields. TckID has no navigation here, so loading what
 * it names takes a separate query.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
#nullable disable
public class TicketsKlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string TckID { get; set; }
    public string KlaID { get; set; }
    public DateTime? CreateDate { get; set; }
    public string FirmaID { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public virtual KlassifizierungenDb Klassifizierungen { get; set; }
}
