/*
 * Maps one StichwortVerbindung row joining StichwortID and FkID, with a Stichwortliste navigation,
 * an int StichwortPrioritaet, and the usual ID, FirmaID and audit fields.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
#nullable disable
public class StichwortVerbindungDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID {get;set;}
    public string FirmaID {get;set;}
    /// <summary>
    /// FkID has no navigation, so this class ties it to no entity type.
    /// </summary>
    public string FkID {get;set;}
    public string StichwortID {get;set;}
    public DateTime? CreateDate {get;set;}
    public DateTime? UpdateDate {get;set;}
    public DateTime? ModifyDate {get;set;}
    public long? UpdateCnt {get;set;}
    public string CreateUser {get;set;}
    public string UpdateUser {get;set;}
    public int StichwortPrioritaet {get;set;}
    public virtual StichwortlisteDb Stichwortliste {get;set;}
}
