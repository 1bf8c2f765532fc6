/*
 * Maps one Stuecklisten row: ArtID and Variante with a HauptVariante flag, quantities and lot
 * limits, production settings, three ProduktionsAnleitung texts, Gesperrt, Inaktiv and the audit
 * fields. Its navigations reach ArtikelDb, MasseinheitenDb and StellplaetzeDb, the last through
 * the suffixed Stellplaetze_StplIDProduktion. StuecklistenDetailDb carries a StuID column and a
 * Stuecklisten navigation, but this class holds no collection of those rows.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
#nullable disable
public class StuecklistenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID {get;set;}
    public string FirmaID {get;set;}
    public string ArtID {get;set;}
    /// <summary>
    /// ArtMatrixID, TxtID and ZusPlID have no navigation on this class.
    /// </summary>
    public string ArtMatrixID {get;set;}
    public int Variante {get;set;}
    public string TxtID {get;set;}
    public bool HauptVariante {get;set;}
    public int ExplosionsArt {get;set;}
    public int ExplosionsEbene {get;set;}
    public int ProduktionErstellen {get;set;}
    public bool ArbeitsAuftrag {get;set;}
    public string Zeichnung {get;set;}
    /// <summary>
    /// Menge, LosMin, LosMax and LosMinPreis are double, while StuecklistenDetailDb keeps its
    /// quantities as decimal. C# has no implicit conversion between the two types, so arithmetic
    /// across the classes needs an explicit cast.
    /// </summary>
    public double Menge {get;set;}
    public double LosMin {get;set;}
    public double LosMax {get;set;}
    public int ProduktionsZeit {get;set;}
    public string ProduktionsAnleitung1 {get;set;}
    public string ProduktionsAnleitung2 {get;set;}
    public string ProduktionsAnleitung3 {get;set;}
    public string Bemerkung {get;set;}
    public DateTime? Gesperrt {get;set;}
    public bool Inaktiv {get;set;}
    public DateTime? CreateDate {get;set;}
    public DateTime? UpdateDate {get;set;}
    public DateTime? ModifyDate {get;set;}
    public long? UpdateCnt {get;set;}
    public string CreateUser {get;set;}
    public string UpdateUser {get;set;}
    public string MassID {get;set;}
    public int ReservierungArt {get;set;}
    public bool PreisBerechnen {get;set;}
    public string ZusPlID {get;set;}
    public bool MakroExplosion {get;set;}
    public double LosMinPreis {get;set;}
    public int ProduktionsZeitraum {get;set;}
    public bool FragenAbfragen {get;set;}
    public string StplIDProduktion {get;set;}
    public int PreiskalkulationFuer {get;set;}
    public int Typ {get;set;}
    public bool NichtSynchonisieren {get;set;}
    public int MengeDynBerechnen {get;set;}
    public int UnterProAutoRueck {get;set;}
    public bool PreisVonArtBeiKalOhneStl {get;set;}
    public bool SperreStlZurueckSchreiben {get;set;}
    public bool GruppierunginBew {get;set;}
    public virtual ArtikelDb Artikel {get;set;}
    public virtual MasseinheitenDb Masseinheiten {get;set;}
    public virtual StellplaetzeDb Stellplaetze_StplIDProduktion {get;set;}
}
