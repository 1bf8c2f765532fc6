/*
 * Describes one classification row with ten numbered Kode slots, a text reference, display
 * settings and the Gesperrt/Inaktiv pair. Navigations lead to its definition and, through a
 * self-reference named after KlaVaterID, to another classification.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl;

public class KlassifizierungenDb
    : IEntityWithCreateUpdateModify, 
        IEntityWithFirmaID, 
        IEntityWithID, 
        IEntityWithUpdateCnt, 
        IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string KlaDefID { get; set; }
    public string KlaVaterID { get; set; }
    /// <summary>
    /// Kode1 to Kode10 are ten independent strings, so the number of slots is fixed by the class,
    /// and no property combines them.
    /// </summary>
    public string Kode1 { get; set; }
    public string Kode2 { get; set; }
    public string Kode3 { get; set; }
    public string Kode4 { get; set; }
    public string Kode5 { get; set; }
    public string Kode6 { get; set; }
    public string Kode7 { get; set; }
    public string Kode8 { get; set; }
    public string Kode9 { get; set; }
    public string Kode10 { get; set; }
    public string TxtID { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public string Gliederung { get; set; }
    public int Farbe { get; set; }
    public bool AnzeigeInternet { get; set; }
    public string Bemerkung { get; set; }
    public string OutlookKatTxt { get; set; }
    public int OutlookKatFarbe { get; set; }
    public string ITscopeID { get; set; }
    public double Abschlusswahrsch { get; set; }
    public int COPGroupID { get; set; }
    public bool KennZSlaEditierbar { get; set; }

    public virtual KlassifizierungsDefDb KlassifizierungsDef { get; set; }
    /// <summary>
    /// This is a self-referencing navigation whose loaded KlassifizierungenDb has its own such
    /// navigation, so rows can chain through any number of levels.
    /// </summary>
    public virtual KlassifizierungenDb Klassifizierungen_KlaVaterID { get; set; }
}
