/*
 * Entity class for one Stellplaetze row: ID and FirmaID, DepotID and MitArbID as string keys
 * beside the Depots and Mitarbeiter navigations, a set of int and bool settings, and the audit
 * fields CreateDate through UpdateUser. Depots and Mitarbeiter do not follow EF Core's foreign-key
 * naming convention for DepotID or MitArbID, so any link between them is not picked up from the
 * names.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
#nullable disable
public class StellplaetzeDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID {get;set;}
    public string FirmaID {get;set;}
    public string Kode {get;set;}
    public string DepotID {get;set;}
    public int Art {get;set;}
    public int Status {get;set;}
    public string SperrGrund {get;set;}
    public bool Vertikallager {get;set;}
    /// <summary>
    /// VLFachNummer and VLFachPosition are non-nullable longs, so a new object holds 0 in both even
    /// when Vertikallager is false.
    /// </summary>
    public long VLFachNummer {get;set;}
    public long VLFachPosition {get;set;}
    public string Bemerkung {get;set;}
    public DateTime? CreateDate {get;set;}
    public DateTime? UpdateDate {get;set;}
    public DateTime? ModifyDate {get;set;}
    public long? UpdateCnt {get;set;}
    public string CreateUser {get;set;}
    public string UpdateUser {get;set;}
    public bool Standard {get;set;}
    public bool Versandlager {get;set;}
    public bool Ladeliste {get;set;}
    public bool Produktion {get;set;}
    public bool VKAusstellung {get;set;}
    public int Palettenart {get;set;}
    public string ABC {get;set;}
    public bool LoseWare {get;set;}
    public bool InLadelistenNichtVorschlag {get;set;}
    public bool DispositionAusschluss {get;set;}
    public string MitArbID {get;set;}
    public DateTime? DatumInventar {get;set;}
    public string BemerkungInventar {get;set;}
    public int Staplerstellplatz {get;set;}
    public int Prioritaet {get;set;}
    public virtual DepotsDb Depots {get;set;}
    public virtual MitarbeiterDb Mitarbeiter {get;set;}
}
