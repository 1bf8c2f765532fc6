/*
 * Maps one StuecklistenDetail row: StuID, Position and Reihenfolge, ArtID, three MassID columns
 * with decimal quantities and factors, double discount and percentage fields, five-slot option
 * groups, and filter and formula texts. Ten navigations reach StuecklistenDb, ArtikelDb,
 * MasseinheitenDb three times, StellplaetzeDb twice, SeriennummernDb, and
 * MitarbeiterZeitenVorgaengeDb twice. Navigations of the same type are told apart by a suffix that
 * repeats a key column name.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
#nullable disable
public class StuecklistenDetailDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID {get;set;}
    public string FirmaID {get;set;}
    public string StuID {get;set;}
    public int Position {get;set;}
    public string ArtID {get;set;}
    public string ArtMatrixID {get;set;}
    public int StuVariante {get;set;}
    public string MassIDVPK1 {get;set;}
    /// <summary>
    /// MengeVPK1, UmrechnungVPK1 and their VPK2 twins are decimal, while PreisFaktor, GewichtFaktor
    /// and the Rabatt and Proz fields are double. Combining the two kinds needs an explicit cast,
    /// for example (decimal)PreisFaktor * Menge.
    /// </summary>
    public decimal MengeVPK1 {get;set;}
    public decimal UmrechnungVPK1 {get;set;}
    public string MassIDVPK2 {get;set;}
    public decimal MengeVPK2 {get;set;}
    public decimal UmrechnungVPK2 {get;set;}
    public string MassID {get;set;}
    public decimal Menge {get;set;}
    public int MengeArt {get;set;}
    public bool ExplosionVorschlag {get;set;}
    public double PreisFaktor {get;set;}
    public double GewichtFaktor {get;set;}
    public string Zeichnung {get;set;}
    public string Abmessung {get;set;}
    public string Profil {get;set;}
    public string Bemerkung {get;set;}
    public DateTime? CreateDate {get;set;}
    public DateTime? UpdateDate {get;set;}
    public DateTime? ModifyDate {get;set;}
    public long? UpdateCnt {get;set;}
    public string CreateUser {get;set;}
    public string UpdateUser {get;set;}
    public int Reihenfolge {get;set;}
    public string Bemerkung2 {get;set;}
    public decimal MengeFaktor {get;set;}
    public string Bemerkung3 {get;set;}
    public string Bemerkung4 {get;set;}
    public bool UebernahmeSN {get;set;}
    /// <summary>
    /// Two StellplaetzeDb navigations sit on this class. Stellplaetze_StplIDProduktion repeats
    /// StplIDProduktion in its suffix, which leaves StplID as the only other Stpl column beside the
    /// unsuffixed Stellplaetze.
    /// </summary>
    public string StplID {get;set;}
    public string Snid {get;set;}
    /// <summary>
    /// ZeilenRabatt1 to ZeilenRabatt5 are separate double columns, not a collection, so a sixth
    /// value would need a new property and column.
    /// </summary>
    public double ZeilenRabatt1 {get;set;}
    public double ZeilenRabatt2 {get;set;}
    public double ZeilenRabatt3 {get;set;}
    public double ZeilenRabatt4 {get;set;}
    public double ZeilenRabatt5 {get;set;}
    public int WarenRabatt {get;set;}
    public bool FixeZeile {get;set;}
    public decimal MengeNetto {get;set;}
    public double AusschussProz {get;set;}
    public string FrageID {get;set;}
    public string FrageFilter {get;set;}
    public bool FrageVorschlag {get;set;}
    /// <summary>
    /// The option fields come as four groups of five: NumOption (decimal), Option (bool), StrOption
    /// (string) and DatumOption (nullable date). Of the non-string groups, only DatumOption can
    /// hold null.
    /// </summary>
    public decimal NumOption1 {get;set;}
    public decimal NumOption2 {get;set;}
    public decimal NumOption3 {get;set;}
    public decimal NumOption4 {get;set;}
    public decimal NumOption5 {get;set;}
    public double AufpreisProz {get;set;}
    public string StplIDProduktion {get;set;}
    public bool Option1 {get;set;}
    public bool Option2 {get;set;}
    public bool Option3 {get;set;}
    public bool Option4 {get;set;}
    public bool Option5 {get;set;}
    public string StrOption1 {get;set;}
    public string StrOption2 {get;set;}
    public string StrOption3 {get;set;}
    public string StrOption4 {get;set;}
    public string StrOption5 {get;set;}
    public DateTime? DatumOption1 {get;set;}
    public DateTime? DatumOption2 {get;set;}
    public DateTime? DatumOption3 {get;set;}
    public DateTime? DatumOption4 {get;set;}
    public DateTime? DatumOption5 {get;set;}
    public int Typ {get;set;}
    /// <summary>
    /// VaterStuDetID has no navigation, so this class ties it to no entity type.
    /// </summary>
    public string VaterStuDetID {get;set;}
    public bool PreisGewichtBerechnen {get;set;}
    public int MengenRundungsArt {get;set;}
    /// <summary>
    /// MengenFormel, ArtikelFilter and EigFilter are plain strings here, and nothing in this class
    /// reads or checks them.
    /// </summary>
    public string MengenFormel {get;set;}
    public string ArtikelFilter {get;set;}
    public bool ArtikelFilterAutoExec {get;set;}
    public string EigFilter {get;set;}
    public string MitArbZeitVgID {get;set;}
    public string MitArbZeitVgIDVorg {get;set;}
    public bool Provisorisch {get;set;}
    public bool FrageFilterAusschluss {get;set;}
    public bool FrageFKonfigNichtBerueck {get;set;}
    public virtual StuecklistenDb Stuecklisten {get;set;}
    public virtual ArtikelDb Artikel {get;set;}
    public virtual MasseinheitenDb Masseinheiten_MassIDVPK1 {get;set;}
    public virtual MasseinheitenDb Masseinheiten_MassIDVPK2 {get;set;}
    public virtual MasseinheitenDb Masseinheiten {get;set;}
    public virtual StellplaetzeDb Stellplaetze {get;set;}
    public virtual SeriennummernDb Seriennummern {get;set;}
    public virtual StellplaetzeDb Stellplaetze_StplIDProduktion {get;set;}
    public virtual MitarbeiterZeitenVorgaengeDb MitarbeiterZeitenVorgaenge {get;set;}
    public virtual MitarbeiterZeitenVorgaengeDb MitarbeiterZeitenVorgaenge_MitArbZeitVgIDVorg {get;set;}
}
