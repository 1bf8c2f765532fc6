/*
 * Entity class for the Qualitaetsmerkmale set of QualityControlContext. Several other entities in
 * this folder hold a navigation to it.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl;

public class QualitaetsmerkmaleDb :
    IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt,
    IEntityWithRadixInaktivGesperrt
{
    #region Properties
    public string ID { get; set; } = null!;
    public string FirmaID { get; set; } = null!;
    /// <summary>
    /// Kode is non-nullable here, unlike the nullable Kode of KlassifizierungsDefDb and
    /// QualitaetsmerkmaleDetailDb. The null! initializer still leaves it null until it is assigned.
    /// </summary>
    public string Kode { get; set; } = null!;
    public string? Bezeichnung1 { get; set; }
    public string? Bezeichnung2 { get; set; }
    public string? Bezeichnung3 { get; set; }
    /// <summary>
    /// FeldTyp, FeldLaenge and FeldDezimal are plain ints, and this class applies no range checks
    /// to them.
    /// </summary>
    public int FeldTyp { get; set; }
    public int FeldLaenge { get; set; }
    public int FeldDezimal { get; set; }
    public string? Bemerkung { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string? CreateUser { get; set; }
    public string? UpdateUser { get; set; }
    #endregion
}
