/*
 * Holds one period row with a Typ, a Kode, start and end dates, and a mix of flags, amounts and
 * rates; it has no navigations and no logic.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl;

public class JahreDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public int Typ { get; set; }
    public string Kode { get; set; }
    /// <summary>
    /// DatumBeginn and DatumEnde are non-nullable, so an instance that never had them set carries
    /// DateTime.MinValue, and nothing here relates the two dates.
    /// </summary>
    public DateTime DatumBeginn { get; set; }
    public DateTime DatumEnde { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public bool EroeffKunMitOP { get; set; }
    public bool EroeffLiefMitOP { get; set; }
    public string ExporteurNummer { get; set; }
    public DateTime? ExporteurDatum { get; set; }
    public string ExporteurPosition { get; set; }
    /// <summary>
    /// ExporteurPlafondhw and MwStLiqEinzUeberHW are decimal while MwStLiqZinsensatz and
    /// MwstLiqProratasatz are double, so combining them needs an explicit cast.
    /// </summary>
    public decimal ExporteurPlafondhw { get; set; }
    public int MwStLiqPeriodeArt { get; set; }
    public double MwStLiqZinsensatz { get; set; }
    public decimal MwStLiqEinzUeberHW { get; set; }
    public double MwstLiqProratasatz { get; set; }
    public bool Exporteur { get; set; }
    public int ExporteurArtPlafond { get; set; }
    public bool EroeffKontoMitOP { get; set; }
}
