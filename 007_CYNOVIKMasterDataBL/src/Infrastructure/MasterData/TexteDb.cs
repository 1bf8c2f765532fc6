/*
 * Maps one Texte row: int Typ, SprID, the strings Text and TextLang, a double Gewicht and the
 * audit fields. It has no navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
#nullable disable
public class TexteDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID {get;set;}
    public string FirmaID {get;set;}
    public int Typ {get;set;}
    public string SprID {get;set;}
    public string Text {get;set;}
    public DateTime? CreateDate {get;set;}
    public DateTime? UpdateDate {get;set;}
    public DateTime? ModifyDate {get;set;}
    public long? UpdateCnt {get;set;}
    public string CreateUser {get;set;}
    public string UpdateUser {get;set;}
    public double Gewicht {get;set;}
    public string TextLang {get;set;}
}
