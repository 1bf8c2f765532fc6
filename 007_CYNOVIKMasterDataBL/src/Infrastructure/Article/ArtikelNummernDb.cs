/*
 * Stores a Nummer and BezText for an article together with LiefID and KunID keys, a SatzTyp code,
 * lead and production times with buffers, the last purchase price and currency, packaging levels,
 * reorder scheduling and option slots. Seven virtual navigations reach the article, a supplier, a
 * currency, two unit-of-measure rows, a guarantee group and a classification, and each of them has
 * a matching string key on the row.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelNummernDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string ArtID { get; set; }
    public string LiefID { get; set; }
    public string KunID { get; set; }
    /// <summary>
    /// SatzTyp is a plain int, and no enum or range is declared here, so any int value can be
    /// stored.
    /// </summary>
    public int SatzTyp { get; set; }
    public string ArtMatrixID { get; set; }
    public string Nummer { get; set; }
    public string BezText { get; set; }
    public int Lieferzeit { get; set; }
    public string NummerSchablone { get; set; }
    /// <summary>
    /// HauptLieferant and HauptProduzent are independent booleans on each row. This class does not
    /// relate them to other rows of the same article.
    /// </summary>
    public bool HauptLieferant { get; set; }
    public DateTime? LetzterEKDatum { get; set; }
    public decimal LetzterEKPreis { get; set; }
    public string WaehrID { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public int Produktionszeit { get; set; }
    public bool HauptProduzent { get; set; }
    /// <summary>
    /// Quantities such as MinBestellMenge and MengeVPK are double, while prices such as
    /// LetzterEKPreis and ListenPreis are decimal, so multiplying one by the other needs a cast.
    /// </summary>
    public double MinBestellMenge { get; set; }
    public string ArtMassID { get; set; }
    public string LieferantGarGrpID { get; set; }
    public int GarantieLieferant { get; set; }
    public decimal ListenPreis { get; set; }
    public int LieferBuffer { get; set; }
    public int ProduktionBuffer { get; set; }
    public string PackStIDTyp { get; set; }
    public string PackStIDLabel { get; set; }
    public double MengeVPK { get; set; }
    public double BeutelVPK { get; set; }
    public int ProduktionBufferKal { get; set; }
    public double EtikettenAnzahl { get; set; }
    public double EinheitenVerpackung { get; set; }
    public double ProduktionszeitMinuten { get; set; }
    public string PackStBemerkung { get; set; }
    /// <summary>
    /// Nummer2, BezText2 and ArtMassID2 form a second number, text and unit set parallel to Nummer,
    /// BezText and ArtMassID.
    /// </summary>
    public string Nummer2 { get; set; }
    public string BezText2 { get; set; }
    public string ArtMassID2 { get; set; }
    public DateTime? ImportDatum { get; set; }
    /// <summary>
    /// Packaging is split into Palette, Innenkarton and Beutel levels. Each level has its own
    /// PackStIDTyp key, and the counts between levels are AnzKartoneProPalette and
    /// MengeProInnenkarton.
    /// </summary>
    public string PackStIDTypPalette { get; set; }
    public double AnzKartoneProPalette { get; set; }
    public string PackStIDTypInnenkarton { get; set; }
    public double MengeProInnenkarton { get; set; }
    public string PackStIDTypBeutel { get; set; }
    public decimal NumOption1 { get; set; }
    public decimal NumOption2 { get; set; }
    public decimal NumOption3 { get; set; }
    public decimal NumOption4 { get; set; }
    public decimal NumOption5 { get; set; }
    public bool Option1 { get; set; }
    public bool Option2 { get; set; }
    public bool Option3 { get; set; }
    public bool Option4 { get; set; }
    public bool Option5 { get; set; }
    public string StrOption1 { get; set; }
    public string StrOption2 { get; set; }
    public string StrOption3 { get; set; }
    public string StrOption4 { get; set; }
    public string StrOption5 { get; set; }
    public double MassLaenge { get; set; }
    public double MassBreite { get; set; }
    public double MassHoehe { get; set; }
    public string KlaID { get; set; }
    public string TxtID { get; set; }
    public bool Inaktiv { get; set; }
    public bool AutomatischBestellen { get; set; }
    public bool SnGenerieren { get; set; }
    public string SortIDBezug { get; set; }
    /// <summary>
    /// From here on the value-typed columns are nullable, so an unset value reads null rather than
    /// 0 or false. Earlier ones, such as Lieferzeit or Inaktiv, read 0 or false instead.
    /// </summary>
    public double? LiefBestand { get; set; }
    public bool? Importiert { get; set; }
    public DateTime? LiefBestandDatum { get; set; }
    public int? BestellRythmus { get; set; }
    public int? Lieferdauer { get; set; }
    public DateTime? LetzteBestellung { get; set; }
    public DateTime? NaechsteBestellung { get; set; }

    /// <summary>
    /// Navigation names with a suffix, such as Lieferanten_LiefID and
    /// GarantieGruppen_LieferantGarGrpID, carry the name of the key property they sit beside.
    /// </summary>
    public virtual ArtikelDb Artikel { get; set; }
    public virtual LieferantenDb Lieferanten_LiefID { get; set; }
    public virtual WaehrungenDb Waehrungen { get; set; }
    /// <summary>
    /// ArtikelMasseinheiten and ArtikelMasseinheiten_ArtMassID2 both target ArtikelMasseinheitenDb.
    /// The suffix of the second matches ArtMassID2, and the first sits beside ArtMassID.
    /// </summary>
    public virtual ArtikelMasseinheitenDb ArtikelMasseinheiten { get; set; }
    public virtual GarantieGruppenDb GarantieGruppen_LieferantGarGrpID { get; set; }
    public virtual ArtikelMasseinheitenDb ArtikelMasseinheiten_ArtMassID2 { get; set; }
    public virtual KlassifizierungenDb Klassifizierungen { get; set; }
}
