/*
 * Defines an entity class for a coded group row with descriptions, a lock date, an inactive flag,
 * a sort order, audit fields and a long Farbe value. It has no navigation properties, and
 * VKChancenStatiDb points to it through VKChnGrpID.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    public class VKChancenGruppenDb: IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,IEntityWithFirmaID, IEntityWithID, IEntityWithRadixInaktivGesperrt, IEntityWithUpdateCnt

    {
    public string ID { get; set; }
    public string FirmaID { get; set; }
    /// <summary>
    /// Kode carries no ? mark while the Bezeichnung fields do, so under a nullable context only
    /// Kode is declared as non-null.
    /// </summary>
    public string Kode { get; set; }
    public string? Bezeichnung1 { get; set; }
    public string? Bezeichnung2 { get; set; }
    public string? Bezeichnung3 { get; set; }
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
    public long Farbe { get; set; }

    }
}
