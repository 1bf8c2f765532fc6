/*
 * Plain entity row with two string IDs, five non-nullable verb flags and audit fields, plus two
 * navigations for reaching the related group and endpoint.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.User;

/// <summary>
/// Permission of one user group on one API endpoint, one flag per HTTP verb.
/// </summary>
public class APIEndpointRechteDb : IEntityWithCreateUpdateModify, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string BenGrpID { get; set; }
    public string APIEndpointID { get; set; }
    /// <summary>
    /// These are non-nullable bools, so a new instance denies all five verbs (false) until they are
    /// set; no null value stands for "not set".
    /// </summary>
    public bool Get { get; set; }
    public bool Post { get; set; }
    public bool Put { get; set; }
    public bool Patch { get; set; }
    public bool Delete { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public virtual BenutzergruppenDb Benutzergruppen { get; set; }
    public virtual APIEndpointsDb APIEndpoints { get; set; }
}
