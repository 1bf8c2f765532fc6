/*
 * Holds one TextdokProperties row: a string Wert with FirmaID, audit fields, the key strings
 * TXDokID and TXDefID, and navigations to TextdokumenteDb and TextDefPropertiesDb.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Radix.Infrastructure;

public class TextdokPropertiesDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    /// <summary>
    /// TXDokID and TXDefID use null!, so they are declared non-nullable yet start null on a new
    /// instance.
    /// </summary>
    public string TXDokID { get; set; } = null!;

    public string FirmaID { get; set; }

    public string TXDefID { get; set; } = null!;

    public string Wert { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string? CreateUser { get; set; }

    public string? UpdateUser { get; set; }

    public virtual TextdokumenteDb Textdokumente { get; set; } = null!;

    public virtual TextDefPropertiesDb TextDefProperties { get; set; } = null!;
}
