/*
 * Holds one LagerBewegungen row as a plain Entity Framework Core entity, made of scalar columns,
 * audit values and navigation properties, with no logic of its own. ProductionContext exposes it
 * as the LagerBewegungen set and applies LagerBewegungenDbConfiguration to it, where keys and
 * relationships are mapped. That context turns off foreign-key discovery by name, so an ID column
 * such as LagerID or ArtID is tied to its navigation property only by that configuration. Values
 * are stored as given; the class derives, converts and checks nothing.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production;

/// <summary>
/// Datenbankklasse für Lager Bewegungen
/// </summary>
public class LagerBewegungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID,
    IEntityWithUpdateCnt
{
    /// <summary>
    /// ID and FirmaID are the members this class supplies for IEntityWithID and IEntityWithFirmaID;
    /// how the key is formed is set in the configuration, not here.
    /// </summary>
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string LagerID { get; set; }
    /// <summary>
    /// Like the other int, double, decimal and bool columns here, these cannot hold a database
    /// NULL, so EF Core throws when it reads a row whose column is NULL.
    /// </summary>
    public int Position { get; set; }
    public int PositionZusatz { get; set; }
    public string LagerSchabID { get; set; }
    public int Buchung { get; set; }
    public int Richtung { get; set; }
    public int Vorzeichen { get; set; }
    public string DepotID { get; set; }
    public string Stellplatz { get; set; }
    public string GegenDepotID { get; set; }
    public string GegenStellplatz { get; set; }
    public string ArtID { get; set; }
    public string ArtMatrixID { get; set; }
    public string StuID { get; set; }
    public string MassIDVPK1 { get; set; }
    /// <summary>
    /// Quantities such as MengeVPK1, Menge, Gewicht and Volumen are double, while factors and
    /// amounts are decimal, so C# will not multiply MengeVPK1 by UmrechnungVPK1 until one side is
    /// cast explicitly.
    /// </summary>
    public double MengeVPK1 { get; set; }
    public decimal UmrechnungVPK1 { get; set; }
    public string MassIDVPK2 { get; set; }
    public double MengeVPK2 { get; set; }
    public decimal UmrechnungVPK2 { get; set; }
    public string MassID { get; set; }
    public double Menge { get; set; }
    public int StueckMengeArt { get; set; }
    public decimal StueckMengeFaktor { get; set; }
    public int PreisMass { get; set; }
    public int PreisEinheit { get; set; }
    public decimal PreisOW { get; set; }
    public decimal PreisHW { get; set; }
    public decimal GesamtPreisOW { get; set; }
    public decimal GesamtPreisHW { get; set; }
    public decimal BearbeitOW { get; set; }
    public decimal BearbeitHW { get; set; }
    public decimal GesamtBearbeitOW { get; set; }
    public decimal GesamtBearbeitHW { get; set; }
    public double ZeilenRabatt1 { get; set; }
    public double ZeilenRabatt2 { get; set; }
    public double ZeilenRabatt3 { get; set; }
    public double ZeilenRabatt4 { get; set; }
    public double ZeilenRabatt5 { get; set; }
    public decimal ZeilenRabattAbsOW { get; set; }
    public decimal ZeilenRabattAbsHW { get; set; }
    public int WarenRabatt { get; set; }
    public string HerkunftPreisID { get; set; }
    public string HerkunftRabattID { get; set; }
    public string HerkunftBearbPreisID { get; set; }
    public decimal StatistikFaktor { get; set; }
    /// <summary>
    /// The dates and UpdateCnt are nullable, so a row whose columns were never written reads back
    /// as null rather than a default; this class never assigns them.
    /// </summary>
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public string PreisAktID { get; set; }
    public decimal GesamtNettoOW { get; set; }
    public decimal GesamtNettoHW { get; set; }
    public decimal GesamtBearbNettoOW { get; set; }
    public decimal GesamtBearbNettoHW { get; set; }
    public bool FremdeWare { get; set; }
    public int ProdAktuell { get; set; }
    public int HerkunftPreis { get; set; }
    public int HerkunftRabatt { get; set; }
    public string HerkunftBearbeitID { get; set; }
    public int HerkunftBearbeit { get; set; }
    public string BJahr { get; set; }
    public int PreisEbene { get; set; }
    public int GewichtEinheit { get; set; }
    public double Gewicht { get; set; }
    public double GewichtTara { get; set; }
    public int VolumenEinheit { get; set; }
    public double Volumen { get; set; }
    public string StplID { get; set; }
    public string GegenStplID { get; set; }
    public string KontoID { get; set; }
    public string KoaID { get; set; }
    public string KoeID { get; set; }
    public string VtsID { get; set; }
    public string AenderIndex { get; set; }
    public string AufBewID { get; set; }
    public string AufStuID { get; set; }
    /// <summary>
    /// Datum, KW and KWJahr are stored separately; nothing here derives the week fields from the
    /// date, so whoever writes one has to set the others to match.
    /// </summary>
    public DateTime? Datum { get; set; }
    public int KW { get; set; }
    public int KWJahr { get; set; }
    public string Bemerkung { get; set; }
    public string ZktrID { get; set; }
    public string FKID { get; set; }
    public string PrjID { get; set; }
    public long RscRepNummer { get; set; }
    public string PSPDetID { get; set; }
    public bool PreisAktSelZeilen { get; set; }
    public decimal? CreateTyp { get; set; }
    public string ProdStuID { get; set; }
    public string ProdID { get; set; }
    /// <summary>
    /// Ten generic slots each of bool, decimal, string and DateTime? follow; this class gives them
    /// no meaning, and their use depends on the code that reads them.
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
    // Navigation properties
    public virtual LagerDb Lager { get; set; }
    /// <summary>
    /// Navigation properties are virtual so EF Core can override them when lazy-loading or
    /// change-tracking proxies are on; without proxies they stay null until loaded with Include or
    /// explicit loading.
    /// </summary>
    public virtual ArtikelDb Artikel { get; set; }
    /// <summary>
    /// Three navigations share the type MasseinheitenDb, for MassIDVPK1, MassIDVPK2 and MassID, so
    /// convention cannot tell them apart and the configuration has to bind each one to its own
    /// column.
    /// </summary>
    public virtual MasseinheitenDb Masseinheiten_MassIDVPK1 { get; set; }
    public virtual MasseinheitenDb Masseinheiten_MassIDVPK2 { get; set; }
    public virtual MasseinheitenDb Masseinheiten { get; set; }
    public virtual StellplaetzeDb Stellplaetze { get; set; }
    /// <summary>
    /// This navigation and Stellplaetze both point at StellplaetzeDb; the name matches GegenStplID,
    /// but only the configuration makes that link.
    /// </summary>
    public virtual StellplaetzeDb Stellplaetze_GegenStplID { get; set; }
    public virtual ProduktionenStuecklistenDb ProduktionenStuecklisten { get; set; }
    public virtual ProduktionenDb Produktionen { get; set; }
}
