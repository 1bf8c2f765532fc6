/*
 * Holds one TextdokDateien row that points to a TextdokumenteDb through TXDokID and the
 * Textdokumente navigation, with an optional file payload in Datei, its Dateiname, Extension,
 * Datum, Laenge and flags, plus email fields and audit fields.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Radix.Infrastructure;

public class TextdokDateienDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string TXDokID { get; set; } = null!;

    public string FirmaID { get; set; }

    /// <summary>
    /// einbetten
    /// </summary>
    public string? TXDAbID { get; set; }

    public string? Dateiname { get; set; }

    /// <summary>
    /// Nullable payload; by the note on Extern, the extern or intern reading applies only when this
    /// is not null.
    /// </summary>
    public byte[]? Datei { get; set; }

    public string? Extension { get; set; }

    public DateTime? Datum { get; set; }

    public long? Laenge { get; set; }

    /// <summary>
    /// 1 = extern, else intern (falls Datei nicht NULL ist)
    /// </summary>
    public bool? Extern { get; set; }

    /// <summary>
    /// Unlike Extern, Komprimiert is a non-nullable bool, so it defaults to false when not set.
    /// </summary>
    public bool Komprimiert { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string? CreateUser { get; set; }

    public string? UpdateUser { get; set; }

    public string? ExtFileID { get; set; }

    public string? EmailVon { get; set; }

    public string? EmailAn { get; set; }

    public DateTime? EmailDate { get; set; }

    public string? EmailBetreff { get; set; }

    public virtual TextdokumenteDb Textdokumente { get; set; } = null!;
}
