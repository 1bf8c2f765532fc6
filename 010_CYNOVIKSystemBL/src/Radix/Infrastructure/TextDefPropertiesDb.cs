/*
 * Holds one TextDefProperties row: ID, Kode, FirmaID, three Bezeichnung texts, FieldspecInfo,
 * PropInTextDok, an optional Reihenfolge string and audit fields; it has no navigations and no
 * logic.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Radix.Infrastructure;

public class TextDefPropertiesDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string Kode { get; set; }

    public string FirmaID { get; set; }

    /// <summary>
    /// Only Bezeichnung1 is non-nullable here; Bezeichnung2 and Bezeichnung3 may be null.
    /// </summary>
    public string Bezeichnung1 { get; set; }

    public string? Bezeichnung2 { get; set; }

    public string? Bezeichnung3 { get; set; }

    public string FieldspecInfo { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string? CreateUser { get; set; }

    public string? UpdateUser { get; set; }

    public int PropInTextDok { get; set; }

    public string? Reihenfolge { get; set; }
}
