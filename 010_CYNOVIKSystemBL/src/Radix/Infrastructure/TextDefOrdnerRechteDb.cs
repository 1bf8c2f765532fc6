/*
 * Holds one row of TextDefOrdnerRechte data: keys ID, FirmaID and TXDefOrdID, optional TXDefKode,
 * BenGrpID and BenID, an int Stufe, audit fields, UpdateCnt and two navigations.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Radix.Infrastructure;

public class TextDefOrdnerRechteDb : IEntityWithCreateUpdateModify, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string? TXDefKode { get; set; }

    public string? BenGrpID { get; set; }

    public string? BenID { get; set; }

    public int Stufe { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string? CreateUser { get; set; }

    public string? UpdateUser { get; set; }

    public string TXDefOrdID { get; set; } = null!;

    /// <summary>
    /// Declared non-nullable but set to null!, so a new instance starts null until assigned or
    /// loaded; virtual lets a derived type override it.
    /// </summary>
    public virtual BenutzerDb Benutzer { get; set; } = null!;

    public virtual TextDefOrdnerDb TextDefOrdner { get; set; } = null!;
}
