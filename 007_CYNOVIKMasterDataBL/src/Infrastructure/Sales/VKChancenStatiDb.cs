/*
 * Defines an entity class for a status row that belongs to a VKChancenGruppenDb group through
 * VKChnGrpID and the VKChancenGruppen navigation. Each row carries a code, descriptions, lock and
 * inactive fields, a sort order and an int ErledigtStatus. VKChancenDb rows reach it through their
 * VKChancenStati navigation.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    public class VKChancenStatiDb: IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,IEntityWithFirmaID, IEntityWithID, IEntityWithRadixInaktivGesperrt, IEntityWithUpdateCnt

    {
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    public string? Bezeichnung1 { get; set; }
    public string? Bezeichnung2 { get; set; }
    public string? Bezeichnung3 { get; set; }
    public string VKChnGrpID {  get; set; }
    public string? Bemerkung { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public int Reihenfolge { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string? CreateUser { get; set; }
    public string? UpdateUser { get; set; }
    /// <summary>
    /// ErledigtStatus is an int, not a bool like Erledigt on VKChancenDb, so it can hold more than
    /// two values.
    /// </summary>
    public int ErledigtStatus { get; set; }

        public virtual VKChancenGruppenDb? VKChancenGruppen { get; set; }
}
}
