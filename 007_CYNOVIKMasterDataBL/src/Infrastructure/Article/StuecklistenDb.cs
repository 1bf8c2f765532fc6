/*
 * Entity for one Stueckliste row of an article, identified by ArtID and ArtMatrixID and numbered
 * by Variante with a HauptVariante flag. It carries production settings, lot-size limits, three
 * fixed instruction slots, pricing switches and the common audit fields. Artikel and Masseinheiten
 * are its only navigations, and nothing in it is computed or validated.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class StuecklistenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string ArtID { get; set; }

    public string ArtMatrixID { get; set; }

    public int Variante { get; set; }

    public string TxtID { get; set; }

    /// <summary>
    /// This class does not limit HauptVariante to one Variante per article.
    /// </summary>
    public bool HauptVariante { get; set; }

    /// <summary>
    /// ExplosionsArt, ExplosionsEbene and the other int settings below are bare ints with no range
    /// check here.
    /// </summary>
    public int ExplosionsArt { get; set; }

    public int ExplosionsEbene { get; set; }

    public int ProduktionErstellen { get; set; }

    public bool ArbeitsAuftrag { get; set; }

    public string Zeichnung { get; set; }

    public double Menge { get; set; }

    /// <summary>
    /// LosMin and LosMax are doubles with no ordering enforced, so LosMin 10 with LosMax 5 is
    /// accepted as is.
    /// </summary>
    public double LosMin { get; set; }

    public double LosMax { get; set; }

    public int ProduktionsZeit { get; set; }

    /// <summary>
    /// There are three numbered instruction strings rather than a list, so a fourth slot would need
    /// a new property and column.
    /// </summary>
    public string ProduktionsAnleitung1 { get; set; }

    public string ProduktionsAnleitung2 { get; set; }

    public string ProduktionsAnleitung3 { get; set; }

    public string Bemerkung { get; set; }

    public DateTime? Gesperrt { get; set; }

    public bool Inaktiv { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public string MassID { get; set; }

    public int ReservierungArt { get; set; }

    public bool PreisBerechnen { get; set; }

    public string ZusPlID { get; set; }

    public bool MakroExplosion { get; set; }

    public double LosMinPreis { get; set; }

    public int ProduktionsZeitraum { get; set; }

    public bool FragenAbfragen { get; set; }

    public string StplIDProduktion { get; set; }

    public int PreiskalkulationFuer { get; set; }

    public int Typ { get; set; }

    public bool NichtSynchonisieren { get; set; }

    public int MengeDynBerechnen { get; set; }

    public int UnterProAutoRueck { get; set; }

    public bool PreisVonArtBeiKalOhneStl { get; set; }

    public bool SperreStlZurueckSchreiben { get; set; }

    public bool GruppierunginBew { get; set; }

    public virtual ArtikelDb Artikel { get; set; }

    public virtual MasseinheitenDb Masseinheiten { get; set; }
}
