/*
 * Plain entity class with no behaviour. It carries string keys, three text fields, an ordering
 * integer, an inactive flag, audit and update-counter fields, four blocks of ten generic option
 * values and one navigation to QualitaetsmerkmaleDb. Values only move through its auto-properties,
 * so any validation, key assignment or counter increment happens in the code that loads and saves
 * it. It lists five JalraRo EF Core entity interfaces but not IEntityWithRadixInaktivGesperrt, and
 * it has no Gesperrt property, unlike QualitaetsmerkmaleGruppenDb.
 */
using System;

#nullable disable
namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class QualitaetsmerkmaleDetailDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithBezeichnung123, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt
{
    /// <summary>
    /// With nullable context disabled, these string keys are null on a new instance and the
    /// compiler gives no warning when they are read.
    /// </summary>
    public string ID { get; set; }
    public string Kode { get; set; }
    public string FirmaID { get; set; }
    public string QualMerkID { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    /// <summary>
    /// Folge and Inaktiv are value types, so they start at 0 and false instead of null.
    /// </summary>
    public int Folge { get; set; }
    public bool Inaktiv { get; set; }
    public string UpdateUser { get; set; }
    public string CreateUser { get; set; }
    /// <summary>
    /// UpdateCnt and the three dates are nullable, so a null here stays distinct from a count of 0
    /// or any real date.
    /// </summary>
    public long? UpdateCnt { get; set; }
    public DateTime? ModifyDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? CreateDate { get; set; }
    /// <summary>
    /// The Option and NumOption blocks default to false and 0m. Only the StrOption and DatumOption
    /// blocks can hold null to mean no value.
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
    public string StrOption1 { get; set; }
    public string StrOption2 { get; set; }
    public string StrOption3 { get; set; }
    public string StrOption4 { get; set; }
    public string StrOption5 { get; set; }
    public string StrOption6 { get; set; }
    public string StrOption7 { get; set; }
    public string StrOption8 { get; set; }
    public string StrOption9 { get; set; }
    public string StrOption10 { get; set; }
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
    
    /// <summary>
    /// It is virtual so EF Core lazy-loading proxies can override it when they are enabled. It is
    /// null until loaded or assigned, and setting it does not change QualMerkID on this object.
    /// </summary>
    public virtual QualitaetsmerkmaleDb Qualitaetsmerkmale { get; set; }
}
