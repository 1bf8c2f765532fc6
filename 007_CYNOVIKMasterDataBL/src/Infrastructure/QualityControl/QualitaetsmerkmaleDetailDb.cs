/*
 * Entity class for the QualitaetsmerkmaleDetail set of QualityControlContext. Each instance hangs
 * under one QualitaetsmerkmaleDb through QualMerkID and an optional navigation. Besides a code,
 * texts, an order value and audit fields, it offers forty generic option slots: ten each of bool,
 * decimal, string and nullable date. This class does not interpret any of them.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl;

public class QualitaetsmerkmaleDetailDb :
    IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    #region Properties
    public string ID { get; set; } = null!;
    public string? Kode { get; set; }
    public string FirmaID { get; set; } = null!;
    /// <summary>
    /// QualMerkID is non-nullable but initialized with null!, so a new detail row holds null until
    /// its parent ID is assigned.
    /// </summary>
    public string QualMerkID { get; set; } = null!;
    public string? Bezeichnung1 { get; set; }
    public string? Bezeichnung2 { get; set; }
    public string? Bezeichnung3 { get; set; }
    public int Folge { get; set; }
    /// <summary>
    /// Inaktiv stands alone here. Unlike QualitaetsmerkmaleDb, this class has no Gesperrt date and
    /// does not implement IEntityWithRadixInaktivGesperrt.
    /// </summary>
    public bool Inaktiv { get; set; }
    public string? UpdateUser { get; set; }
    public string? CreateUser { get; set; }
    public long? UpdateCnt { get; set; }
    public DateTime? ModifyDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? CreateDate { get; set; }

    /// <summary>
    /// The bool slots default to false and the decimal slots default to 0, so an unset option
    /// cannot be told apart from an explicit false or zero. The string and date slots default to
    /// null, so an unset value there can be detected.
    /// </summary>
    public bool Option1 { get; set; }
    public bool Option2 { get; set; }
    public bool Option3 { get; set; }
    public bool Option4 { get; set; }
    public bool Option5 { get; set; }
    public bool Option6 { get; set; }
    public bool Option7 { get; set; }
    public bool Option8 { get; set; }
    public bool Option9 { get; set; }
    public bool Option10 { get; set; }
    public decimal NumOption1 { get; set; }
    public decimal NumOption2 { get; set; }
    public decimal NumOption3 { get; set; }
    public decimal NumOption4 { get; set; }
    public decimal NumOption5 { get; set; }
    public decimal NumOption6 { get; set; }
    public decimal NumOption7 { get; set; }
    public decimal NumOption8 { get; set; }
    public decimal NumOption9 { get; set; }
    public decimal NumOption10 { get; set; }
    /// <summary>
    /// Slots with the same number across the four kinds are separate properties. Nothing links
    /// Option3 to NumOption3, StrOption3 or DatumOption3.
    /// </summary>
    public string? StrOption1 { get; set; }
    public string? StrOption2 { get; set; }
    public string? StrOption3 { get; set; }
    public string? StrOption4 { get; set; }
    public string? StrOption5 { get; set; }
    public string? StrOption6 { get; set; }
    public string? StrOption7 { get; set; }
    public string? StrOption8 { get; set; }
    public string? StrOption9 { get; set; }
    public string? StrOption10 { get; set; }
    public DateTime? DatumOption1 { get; set; }
    public DateTime? DatumOption2 { get; set; }
    public DateTime? DatumOption3 { get; set; }
    public DateTime? DatumOption4 { get; set; }
    public DateTime? DatumOption5 { get; set; }
    public DateTime? DatumOption6 { get; set; }
    public DateTime? DatumOption7 { get; set; }
    public DateTime? DatumOption8 { get; set; }
    public DateTime? DatumOption9 { get; set; }
    public DateTime? DatumOption10 { get; set; }
    #endregion

    #region Navigations
    public virtual QualitaetsmerkmaleDb? Qualitaetsmerkmale { get; set; }
    #endregion
}
