/*
 * Assigns a counter type to an article at a Position. It carries a PreisEinheit, HW sale and
 * purchase copy prices as decimals, ACVMin/ACVMax bounds as doubles, a BerechnungFormel string and
 * a Farbe int. Three navigations reach the counter type and two article rows.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelZaehlerTypenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string ZaehlTypID { get; set; }
    public string ArtID { get; set; }
    public int Position { get; set; }
    /// <summary>
    /// ArtZaehlTypArtID is a second article key, and the Artikel_ArtZaehlTypArtID navigation
    /// carries its name, so one row can refer to two different ArtikelDb rows.
    /// </summary>
    public string ArtZaehlTypArtID { get; set; }
    public string Bemerkung { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public int PreisEinheit { get; set; }
    public decimal KopienPreisHW { get; set; }
    public double ACVMin { get; set; }
    public double ACVMax { get; set; }
    public string BerechnungFormel { get; set; }
    public decimal KopienEKPreisHW { get; set; }
    public int Farbe { get; set; }

    public virtual ZaehlerTypenDb ZaehlerTypen { get; set; }
    public virtual ArtikelDb Artikel { get; set; }
    public virtual ArtikelDb Artikel_ArtZaehlTypArtID { get; set; }
}
