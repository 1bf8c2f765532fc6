/*
 * Entity class for the QualitaetskWerte set of QualityControlContext. It holds the plain values of
 * one row plus navigations to a QualitaetskontrollenDb and a QualitaetsmerkmaleDb, and it has no
 * logic of its own.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl;

public class QualitaetskWerteDb :
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    #region Properties
    /// <summary>
    /// ID and FirmaID are declared nullable but initialized with null!, so both start as null and
    /// the compiler does not flag reads of them.
    /// </summary>
    public string? ID { get; set; } = null!;
    public string? FirmaID { get; set; } = null!;
    public string QkID { get; set; } = null!;
    public string QualMerkID { get; set; } = null!;
    public int Folge { get; set; }
    public bool Vergleich { get; set; }
    public string? SollZeichen { get; set; }
    /// <summary>
    /// SollZahlVon and SollZahlBis both default to 0, and nothing in this class orders them against
    /// each other.
    /// </summary>
    public decimal SollZahlVon { get; set; }
    public decimal SollZahlBis { get; set; }
    public bool SollLogisch { get; set; }
    public string? IstZeichen { get; set; }
    public decimal IstZahl { get; set; }
    public bool IstLogisch { get; set; }
    public string? Bemerkung { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string? CreateUser { get; set; }
    public string? UpdateUser { get; set; }
    #endregion

    #region Navinavidations
    public virtual QualitaetskontrollenDb? Qualitaetskontrollen { get; set; }
    public virtual QualitaetsmerkmaleDb? Qualitaetsmerkmale { get; set; }
    #endregion
}
