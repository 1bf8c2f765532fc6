/*
 * Plain entity row that pairs a BenID with a FirmaID, with audit fields and a navigation to the
 * user.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.User;

/// <summary>
/// Link row between a user and a company (BENUTZERFIRMEN).
/// </summary>
public class BenutzerFirmenDb : IEntityWithFirmaID, IEntityWithCreateUpdateModify, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string BenID { get; set; }
    public string FirmaID { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    /// <summary>
    /// Virtual, so EF Core can override it in a lazy-loading proxy when proxies are enabled;
    /// otherwise it stays null until it is included or loaded.
    /// </summary>
    public virtual BenutzerDb Benutzer { get; set; }
}
