/*
 * Defines an article type by its int ArtikelTyp code plus SN settings: barcode check digit, length
 * and base as ints, booleans for posting on the parent SN, manufacturer SN in purchasing and
 * creating a Stueckliste, and a macro string. Klassifizierungen is its only navigation.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelTypenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public int ArtikelTyp { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public bool AufVaterSNbuchen { get; set; }
    public bool SNHerstellerPflichtImEK { get; set; }
    /// <summary>
    /// These three barcode settings are plain ints with no range declared here, and a new instance
    /// holds 0 in each.
    /// </summary>
    public int SNBarcodeKontrollziffer { get; set; }
    public int SNBarcodeLaenge { get; set; }
    public int SNBarcodeBasis { get; set; }
    public bool StuecklisteAnlegen { get; set; }
    public string SNGenenerateMakro { get; set; }
    public virtual KlassifizierungenDb Klassifizierungen { get; set; }
}
