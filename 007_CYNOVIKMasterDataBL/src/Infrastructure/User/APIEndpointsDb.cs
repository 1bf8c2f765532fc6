/*
 * Plain entity row that describes an endpoint by Name and Service, with the same five verb flags
 * and audit fields as APIEndpointRechteDb but no navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.User;

/// <summary>
/// An API endpoint (name and service) that permissions in APIEndpointRechteDb refer to.
/// </summary>
public class APIEndpointsDb : IEntityWithCreateUpdateModify, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string Name { get; set; }
    public string Service { get; set; }
    /// <summary>
    /// These flags sit on the endpoint itself, apart from the per-group flags, and both sets start
    /// as false on a new instance.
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
}
