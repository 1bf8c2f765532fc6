/*
 * Maps one Stichwortliste row: Suchtext and Originaltext, int Herkunft and Typ, Sprid, Inaktiv, a
 * long Anzahl and the audit fields, with no navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
#nullable disable
public class StichwortlisteDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID {get;set;}
    public string FirmaID {get;set;}
    public string Suchtext {get;set;}
    public string Originaltext {get;set;}
    public int Herkunft {get;set;}
    public int Typ {get;set;}
    public string Sprid {get;set;}
    /// <summary>
    /// Inaktiv appears here without Gesperrt, and the class does not implement
    /// IEntityWithRadixInaktivGesperrt, so code working through that interface does not reach this
    /// type.
    /// </summary>
    public bool Inaktiv {get;set;}
    public long Anzahl {get;set;}
    public DateTime? CreateDate {get;set;}
    public DateTime? UpdateDate {get;set;}
    public DateTime? ModifyDate {get;set;}
    public long? UpdateCnt {get;set;}
    public string CreateUser {get;set;}
    public string UpdateUser {get;set;}
}
