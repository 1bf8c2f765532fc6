/*
 * Maps one TeamsMitarbeiter row holding a TeamID and a MitArbID, with navigations to TeamsDb and
 * MitarbeiterDb, a FixMitglied flag, and the usual ID, FirmaID and audit fields.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
#nullable disable
public class TeamsMitarbeiterDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID {get;set;}
    public string FirmaID {get;set;}
    public string TeamID {get;set;}
    public string MitArbID {get;set;}
    public DateTime? CreateDate {get;set;}
    public DateTime? UpdateDate {get;set;}
    public DateTime? ModifyDate {get;set;}
    public long? UpdateCnt {get;set;}
    public string CreateUser {get;set;}
    public string UpdateUser {get;set;}
    public bool FixMitglied {get;set;}
    public virtual TeamsDb Teams {get;set;}
    public virtual MitarbeiterDb Mitarbeiter {get;set;}
}
