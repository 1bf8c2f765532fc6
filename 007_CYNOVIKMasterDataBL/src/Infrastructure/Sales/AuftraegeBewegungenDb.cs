/*
 * Maps one row of the table am_AuftraegeBewegungen to an Entity Framework Core entity through the
 * [Table] attribute. Each property is read from or written to a column, and the class implements
 * four entity interfaces from JalraRo.Core.BL.EntityFrameworkCore.Interfaces. It has no
 * constructor and no logic, so any value a property is not given keeps its C# default. That means
 * null for the nullable members, 0 or false for numbers and booleans, and null for strings
 * declared with null!. The virtual navigation properties at the end point to related entities such
 * as AuftraegeDb, ArtikelDb and several MasseinheitenDb rows.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales;

// am_AuftraegeBewegungen

[Table("am_AuftraegeBewegungen")]
public class AuftraegeBewegungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    #region Properties
    /// <summary>
    /// ID becomes the primary key by EF Core's key convention, which matches a property named Id
    /// without regard to case. It is declared non-nullable but starts as null, so a new instance
    /// has to be given a value before it is saved.
    /// </summary>
    public string ID { get; set; } = null!;
    /// <summary>
    /// Declared as a non-nullable string, so EF Core treats the column as required. The null!
    /// initializer only silences the compiler; an unset FirmaID is still null at runtime.
    /// </summary>
    public string FirmaID { get; set; } = null!;
    /// <summary>
    /// AufID does not match EF Core's naming convention for the Auftraege navigation below
    /// (AuftraegeID or AuftraegeDbID). The two are linked only if that mapping is configured
    /// explicitly.
    /// </summary>
    public string AufID { get; set; } = null!;
    /// <summary>
    /// Position and MatrixPosition are plain ints that default to 0, so an unset row and an
    /// explicit position 0 look the same.
    /// </summary>
    public int Position { get; set; }
    public int MatrixPosition { get; set; }
    /// <summary>
    /// Erledigt is an int, not a bool, so any integer can be stored and the class does not limit
    /// its range.
    /// </summary>
    public int Erledigt { get; set; }
    public DateTime? SortierDatum { get; set; }
    public string? DokZustandID { get; set; }
    public string? DepotID { get; set; }
    public string? Stellplatz { get; set; }
    public string? GegenDepotID { get; set; }
    public string? GegenStellplatz { get; set; }
    public string? ArtID { get; set; }
    public string? ArtMatrixID { get; set; }
    public string? StuID { get; set; }
    public string? KunArtikelNummer { get; set; }
    public string? ZeilenText { get; set; }
    public string? MatrixText { get; set; }
    public string? MassIDVPK1 { get; set; }
    /// <summary>
    /// The Menge fields are double while the Umrechnung fields are decimal, and C# has no implicit
    /// conversion between the two. For example, MengeVPK1 2.5 times UmrechnungVPK1 12 must be
    /// written as (decimal)MengeVPK1 * UmrechnungVPK1, which gives 30m.
    /// </summary>
    public double MengeVPK1 { get; set; }
    public double LagerMengeVPK1 { get; set; }
    public decimal UmrechnungVPK1 { get; set; }
    public string? MassIDVPK2 { get; set; }
    public double MengeVPK2 { get; set; }
    public double LagerMengeVPK2 { get; set; }
    public decimal UmrechnungVPK2 { get; set; }
    /// <summary>
    /// Unlike MassIDVPK1 and MassIDVPK2, MassID is non-nullable, so EF Core maps it as a required
    /// column. A row saved without it fails the required check.
    /// </summary>
    public string MassID { get; set; } = null!;
    public double Menge { get; set; }
    public double LagerMenge { get; set; }
    public double MengeGeliefert { get; set; }
    public int PreisMass { get; set; }
    public int PreisEinheit { get; set; }
    /// <summary>
    /// Every price and amount field ending in OW or HW is decimal, while quantities and percentages
    /// such as Menge, ZeilenRabatt and ProvisionProzent are double. Mixing the two in one
    /// expression needs an explicit cast.
    /// </summary>
    public decimal PreisOW { get; set; }
    public decimal PreisHW { get; set; }
    public decimal PreisInklOW { get; set; }
    public decimal PreisInklHW { get; set; }
    public bool PreisEingabeInkl { get; set; }
    public decimal GesamtPreisOW { get; set; }
    public decimal GesamtPreisHW { get; set; }
    public decimal GesamtPreisInklOW { get; set; }
    public decimal GesamtPreisInklHW { get; set; }
    public bool PreisIstGesamtpreis { get; set; }
    /// <summary>
    /// The five row discounts are doubles. No range or validation attribute is declared, so
    /// negative values or values above 100 are stored as given.
    /// </summary>
    public double ZeilenRabatt1 { get; set; }
    public double ZeilenRabatt2 { get; set; }
    public double ZeilenRabatt3 { get; set; }
    public double ZeilenRabatt4 { get; set; }
    public double ZeilenRabatt5 { get; set; }
    public decimal ZeilenRabattAbsOW { get; set; }
    public decimal ZeilenRabattAbsHW { get; set; }
    public int WarenRabatt { get; set; }
    public decimal LizenzrechteOW { get; set; }
    public decimal LizenzrechteHW { get; set; }
    public string MwStID { get; set; } = null!;
    public string? HerkunftPreisID { get; set; }
    public string? HerkunftRabattID { get; set; }
    public string PreisAktID { get; set; } = null!;
    /// <summary>
    /// Each date block pairs a nullable DateTime with non-nullable KW, KWJahr and Tage ints. A
    /// fresh instance therefore has a null date next to week 0 and year 0, and nothing here keeps
    /// the date and the week fields consistent with each other.
    /// </summary>
    public DateTime? WunschTerminDatum { get; set; }
    public int WunschTerminKW { get; set; }
    public int WunschTerminKWJahr { get; set; }
    public int WunschTerminTage { get; set; }
    public DateTime? BestaetigtTerminDatum { get; set; }
    public int BestaetigtTerminKW { get; set; }
    public int BestaetigtTerminKWJahr { get; set; }
    public int BestaetigtTerminTage { get; set; }
    public DateTime? TerminDatum { get; set; }
    public int TerminKW { get; set; }
    public int TerminKWJahr { get; set; }
    public int TerminTage { get; set; }
    public string? KontoID { get; set; }
    public double ProvisionProzent { get; set; }
    public decimal ProvisionAbsOW { get; set; }
    public int AnzahlKolli { get; set; }
    public int GewichtEinheit { get; set; }
    public int VolumenEinheit { get; set; }
    public double Gewicht { get; set; }
    public int SummenFeld { get; set; }
    public bool Editierbar { get; set; }
    public bool Drucken { get; set; }
    public bool Uebertragen { get; set; }
    public string? Bemerkung { get; set; }
    public decimal StatistikFaktor { get; set; }
    public double Volumen { get; set; }
    /// <summary>
    /// CreateDate, UpdateDate, ModifyDate, CreateUser and UpdateUser are all nullable, and this
    /// class never sets them itself.
    /// </summary>
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    /// <summary>
    /// UpdateCnt is a nullable long and starts as null, not 0, on a new instance.
    /// </summary>
    public long? UpdateCnt { get; set; }
    public string? CreateUser { get; set; }
    public string? UpdateUser { get; set; }
    public decimal GesamtNettoOW { get; set; }
    public decimal GesamtNettoHW { get; set; }
    public bool AufDokZustandErledigt { get; set; }
    public int HerkunftPreis { get; set; }
    public int HerkunftRabatt { get; set; }
    /// <summary>
    /// BestBewID, KoaID, VtsID, KundeGarGrpID, StplID, MitArbID and IcID are non-nullable strings,
    /// so EF Core maps each one as a required column. Each must be assigned before saving, next to
    /// the many optional ID columns around them.
    /// </summary>
    public string BestBewID { get; set; } = null!;
    public string? HerkunftVertrProvID { get; set; }
    public int HerkunftProvision { get; set; }
    public double ProvisionProzentGV { get; set; }
    public string? AngBewID { get; set; }
    public string? BestID { get; set; }
    public string? AngID { get; set; }
    public int Gliederung1 { get; set; }
    public int Gliederung2 { get; set; }
    public int Gliederung3 { get; set; }
    public decimal EKPreisOW { get; set; }
    public decimal EKPreisHW { get; set; }
    public int EKPreisSuche { get; set; }
    public int EKPreisProzTyp { get; set; }
    public double EKPreisProzent { get; set; }
    public decimal EKPreisAbsAufOW { get; set; }
    public int EKPreisAnwendung { get; set; }
    public string? EKPreisBemerkung { get; set; }
    public bool DruckenGliederung { get; set; }
    public bool DruckenPreis { get; set; }
    public bool Summe { get; set; }
    public string KoaID { get; set; } = null!;
    public string? KoeID { get; set; }
    public string VtsID { get; set; } = null!;
    public string KundeGarGrpID { get; set; } = null!;
    public double GewichtTara { get; set; }
    public string? ZeilenTextNoHTML { get; set; }
    public int ProvisionsListe { get; set; }
    public double KommMengeVPK1 { get; set; }
    public double KommMengeVPK2 { get; set; }
    public double KommMenge { get; set; }
    public int PreisEbene { get; set; }
    public double MengeLadeliste { get; set; }
    public string StplID { get; set; } = null!;
    public string? GegenStplID { get; set; }
    public int VerArbPosition { get; set; }
    public string? RAufBewID { get; set; }
    public bool ArtResDurchfuehren { get; set; }
    public int ImportPosition { get; set; }
    public string MitArbID { get; set; } = null!;
    public bool DruckenAuftrag { get; set; }
    public string IcID { get; set; } = null!;
    /// <summary>
    /// Option1 to Option5 are non-nullable bools that default to false. Option6 to Option10 further
    /// down are bool?, so the two groups behave differently when read.
    /// </summary>
    public bool Option1 { get; set; }
    public bool Option2 { get; set; }
    public bool Option3 { get; set; }
    public bool Option4 { get; set; }
    public bool Option5 { get; set; }
    public decimal NumOption1 { get; set; }
    public decimal NumOption2 { get; set; }
    public decimal NumOption3 { get; set; }
    public decimal NumOption4 { get; set; }
    public decimal NumOption5 { get; set; }
    public string? StrOption1 { get; set; }
    public string? StrOption2 { get; set; }
    public string? StrOption3 { get; set; }
    public string? StrOption4 { get; set; }
    public string? StrOption5 { get; set; }
    public int AufDokZustandStatus { get; set; }
    public int DokZustandStatus { get; set; }
    public string? ZktrID { get; set; }
    public string? PreisSchlID { get; set; }
    public string? VertrID { get; set; }
    public double Zuschlag1 { get; set; }
    public double Zuschlag2 { get; set; }
    public decimal Zuschlag1OW { get; set; }
    public decimal Zuschlag2OW { get; set; }
    public decimal Zuschlag1HW { get; set; }
    public decimal Zuschlag2HW { get; set; }
    public decimal StdEKPreisOW { get; set; }
    public decimal StdEKPreisHW { get; set; }
    public string? VaterSNID { get; set; }
    public string? SMVertrID { get; set; }
    public string? RAufID { get; set; }
    public string? PrjID { get; set; }
    public string? TeuZuID { get; set; }
    public int TeuZuMengenEinheit { get; set; }
    public string? AufBewTeuZuMassID { get; set; }
    public double TeuZuEinzelGewicht { get; set; }
    public double TeuZuGesamtGewicht { get; set; }
    public int TeuZuGewichtEinheit { get; set; }
    public decimal TeuZuBasEinzelPreisOW { get; set; }
    public decimal TeuZuBasEinzelPreisHW { get; set; }
    public decimal TeuZuBasGesamtPreisOW { get; set; }
    public decimal TeuZuBasGesamtPreisHW { get; set; }
    public decimal TeuZuEinzelPreisOW { get; set; }
    public decimal TeuZuEinzelPreisHW { get; set; }
    public decimal TeuZuGesamtPreisOW { get; set; }
    public decimal TeuZuGesamtPreisHW { get; set; }
    public decimal TeuZuDiffGesamtOW { get; set; }
    public decimal TeuZuDiffGesamtHW { get; set; }
    public string? VerpackArt { get; set; }
    public string? GratiswareRelationID { get; set; }
    public double RVerguetungProz1 { get; set; }
    public double RVerguetungProz2 { get; set; }
    public double RVerguetungProz3 { get; set; }
    public double RVerguetungProz4 { get; set; }
    public double RVerguetungProz5 { get; set; }
    public decimal RVerguetungAbsOW { get; set; }
    public double PreisGrpRabatt1 { get; set; }
    public double PreisGrpRabatt2 { get; set; }
    public double PreisGrpRabatt3 { get; set; }
    public string? HerkunftPreisGrpRabattID { get; set; }
    public string? PreisAktIDPreisGrpRabatt { get; set; }
    public DateTime? DatumOption1 { get; set; }
    public DateTime? DatumOption2 { get; set; }
    public DateTime? DatumOption3 { get; set; }
    public DateTime? DatumOption4 { get; set; }
    public DateTime? DatumOption5 { get; set; }
    public DateTime? AbgrenzDatumVon { get; set; }
    public DateTime? AbgrenzDatumBis { get; set; }
    public string? AnfID { get; set; }
    public string? AnfBewID { get; set; }
    public int TeuZuNotMengenEinheit { get; set; }
    public decimal TeuZuNotPreisHW { get; set; }
    public string? FKID { get; set; }
    public string? PSPDetID { get; set; }
    public string? Gliederung { get; set; }
    public DateTime? KundenTerminDatum { get; set; }
    public int KundenTerminKW { get; set; }
    public int KundenTerminKWJahr { get; set; }
    public string? DokGruppeID { get; set; }
    public string? LiefKZusAdrid { get; set; }
    public bool ZeileNotwendig { get; set; }
    public decimal TeuZu2BasEinzelPreisHW { get; set; }
    public decimal TeuZu2BasEinzelPreisOW { get; set; }
    public decimal TeuZu2BasGesamtPreisHW { get; set; }
    public decimal TeuZu2BasGesamtPreisOW { get; set; }
    public decimal TeuZu2DiffGesamtHW { get; set; }
    public decimal TeuZu2DiffGesamtOW { get; set; }
    public double TeuZu2EinzelGewicht { get; set; }
    public decimal TeuZu2EinzelPreisHW { get; set; }
    public decimal TeuZu2EinzelPreisOW { get; set; }
    public double TeuZu2GesamtGewicht { get; set; }
    public decimal TeuZu2GesamtPreisHW { get; set; }
    public decimal TeuZu2GesamtPreisOW { get; set; }
    public int TeuZu2GewichtEinheit { get; set; }
    public string? AufBewTeuZu2MassID { get; set; }
    public int TeuZu2MengenEinheit { get; set; }
    public int TeuZu2NotMengenEinheit { get; set; }
    public decimal TeuZu2NotPreisHW { get; set; }
    public decimal TeuZu3BasEinzelPreisHW { get; set; }
    public decimal TeuZu3BasEinzelPreisOW { get; set; }
    public decimal TeuZu3BasGesamtPreisHW { get; set; }
    public decimal TeuZu3BasGesamtPreisOW { get; set; }
    public decimal TeuZu3DiffGesamtHW { get; set; }
    public decimal TeuZu3DiffGesamtOW { get; set; }
    public double TeuZu3EinzelGewicht { get; set; }
    public decimal TeuZu3EinzelPreisHW { get; set; }
    public decimal TeuZu3EinzelPreisOW { get; set; }
    public double TeuZu3GesamtGewicht { get; set; }
    public decimal TeuZu3GesamtPreisHW { get; set; }
    public decimal TeuZu3GesamtPreisOW { get; set; }
    public int TeuZu3GewichtEinheit { get; set; }
    public string? AufBewTeuZu3MassID { get; set; }
    public int TeuZu3MengenEinheit { get; set; }
    public int TeuZu3NotMengenEinheit { get; set; }
    public decimal TeuZu3NotPreisHW { get; set; }
    public string? TeuZuID2 { get; set; }
    public string? TeuZuID3 { get; set; }
    public string? KonfigurationSNKunID { get; set; }
    public decimal ProvisionAbsOW2 { get; set; }
    public double ProvisionProzent2 { get; set; }
    public int HerkunftProvision2 { get; set; }
    public string? HerkunftVertrProvID2 { get; set; }
    public string? VertrID2 { get; set; }
    /// <summary>
    /// Laenge and Breite are long integers, not the double used for Gewicht and Volumen, so
    /// fractional values cannot be stored in them.
    /// </summary>
    public long Laenge { get; set; }
    public long Breite { get; set; }
    public bool? LagerAusgangManuell { get; set; }
    public bool? NotCheckKonfigurationStl { get; set; }
    public string? GruppierungsID { get; set; }
    public int? GruppierungsTyp { get; set; }
    public string? GruppierungLieferung { get; set; }
    public DateTime? Produktionsbeginn { get; set; }
    public string? HauptMatrixArtID { get; set; }
    public string? LieferungAdrID { get; set; }
    public string? HinweisVerpackung { get; set; }
    public string? AkkontoRecbewID { get; set; }
    public string? SkontoKontoID { get; set; }
    public bool? TonerEingebaut { get; set; }
    /// <summary>
    /// Because these are bool?, a test like if (row.Option6) does not compile. It must be written
    /// as row.Option6 == true, or with ?? false, and null is then treated as not set.
    /// </summary>
    public bool? Option6 { get; set; }
    public bool? Option7 { get; set; }
    public bool? Option8 { get; set; }
    public bool? Option9 { get; set; }
    public bool? Option10 { get; set; }
    /// <summary>
    /// The nullable decimals lift arithmetic to null. For example, NumOption6 = 5m plus NumOption7
    /// = null gives null, not 5m, unless ?? 0m is applied first.
    /// </summary>
    public decimal? NumOption6 { get; set; }
    public decimal? NumOption7 { get; set; }
    public decimal? NumOption8 { get; set; }
    public decimal? NumOption9 { get; set; }
    public decimal? NumOption10 { get; set; }
    public string? StrOption6 { get; set; }
    public string? StrOption7 { get; set; }
    public string? StrOption8 { get; set; }
    public string? StrOption9 { get; set; }
    public string? StrOption10 { get; set; }
    public DateTime? DatumOption6 { get; set; }
    public DateTime? DatumOption7 { get; set; }
    public DateTime? DatumOption8 { get; set; }
    public DateTime? DatumOption9 { get; set; }
    public DateTime? DatumOption10 { get; set; }
    public string? PSPDetKalkID { get; set; }
    public bool? Montagepreise { get; set; }
    public string? VaterSNIDMehrfach { get; set; }
    public string? VaterSNZeilenverknuepfung { get; set; }
    /// <summary>
    /// The three PreisZuschlag amounts are decimal?, while the older Zuschlag1OW and Zuschlag2OW
    /// fields above are non-nullable decimals. Sums over both groups need null handling for this
    /// one.
    /// </summary>
    public decimal? PreisZuschlag1OW { get; set; }
    public decimal? PreisZuschlag2OW { get; set; }
    public decimal? PreisZuschlag3OW { get; set; }
    public decimal? PreisZuschlag1HW { get; set; }
    public decimal? PreisZuschlag2HW { get; set; }
    public decimal? PreisZuschlag3HW { get; set; }
    public decimal? LiefProvisionOW { get; set; }
    public decimal? LiefProvisionHW { get; set; }
    /// <summary>
    /// Satztyp is a nullable int, so a row with no value is distinct from one holding 0.
    /// </summary>
    public int? Satztyp { get; set; }
    public string? SMVertrIDAbrechnUeMenge { get; set; }
    public double? LiefProvisionProz { get; set; }
    public bool? LieferungKomplett { get; set; }
    public string? PrjID2 { get; set; }
    public decimal? Preis3GOW { get; set; }
    /// <summary>
    /// ZeilenRabatt3G1 to 3G5 are double? and are separate from the non-nullable ZeilenRabatt1 to 5
    /// declared above.
    /// </summary>
    public double? ZeilenRabatt3G1 { get; set; }
    public double? ZeilenRabatt3G2 { get; set; }
    public double? ZeilenRabatt3G3 { get; set; }
    public double? ZeilenRabatt3G4 { get; set; }
    public double? ZeilenRabatt3G5 { get; set; }
    public string? AppInfo { get; set; }
    public string? ZusatzGruppierung { get; set; }
    public string? SonderPrBewIDEK { get; set; }
    public string? SonderPrBewIDVK { get; set; }
    public string? SMVertrIDPacketArt { get; set; }
    #endregion

    #region Navigation
    /// <summary>
    /// The navigations are virtual, which EF Core's lazy-loading proxies need to override them.
    /// Without lazy loading or an Include, they stay null after a query even when the matching ID
    /// column is set.
    /// </summary>
    public virtual AuftraegeDb? Auftraege { get; set; }
    public virtual DokumenteZustaendeDb? DokumenteZustaende { get; set; }
    public virtual ArtikelDb? Artikel { get; set; }
    /// <summary>
    /// Six navigations target MasseinheitenDb. With more than one reference to the same type, EF
    /// Core cannot pair them with MassIDVPK1, MassIDVPK2, MassID and the TeuZu MassID columns by
    /// convention alone. The suffix after the underscore repeats the column name each one sits
    /// beside.
    /// </summary>
    public virtual MasseinheitenDb? Masseinheiten_MassIDVPK1 { get; set; }
    public virtual MasseinheitenDb? Masseinheiten_MassIDVPK2 { get; set; }
    public virtual MasseinheitenDb? Masseinheiten { get; set; }
    public virtual MwStKodesDb? MwStKodes { get; set; }
    public virtual KontenDb? Konten { get; set; }
    public virtual AngeboteBewegungenDb? AngeboteBewegungen { get; set; }
    public virtual AngeboteDb? Angebote { get; set; }
    public virtual KostenebenenDb? Kostenebenen { get; set; }
    public virtual MitarbeiterDb? Mitarbeiter { get; set; }
    public virtual ZusatzkostentraegerDb? Zusatzkostentraeger { get; set; }
    /// <summary>
    /// Vertreter and Vertreter_VertrID2 both target VertreterDb, as do Konten and
    /// Konten_SkontoKontoID for KontenDb. Each pair needs an explicit mapping to stay apart.
    /// </summary>
    public virtual VertreterDb? Vertreter { get; set; }
    public virtual SeriennummernDb? Seriennummern_VaterSNID { get; set; }
    public virtual MasseinheitenDb? Masseinheiten_AufBewTeuZuMassID { get; set; }
    public virtual DokumenteGruppenDb? DokumenteGruppen { get; set; }
    public virtual KundenZusatzAdressenDb? KundenZusatzAdressen_LiefKZusAdrid { get; set; }
    public virtual MasseinheitenDb? Masseinheiten_AufBewTeuZu2MassID { get; set; }
    public virtual MasseinheitenDb? Masseinheiten_AufBewTeuZu3MassID { get; set; }
    public virtual KundenDb? Kunden_KonfigurationSNKunID { get; set; }
    public virtual VertreterDb? Vertreter_VertrID2 { get; set; }
    public virtual ArtikelDb? Artikel_HauptMatrixArtID { get; set; }
    public virtual AdressenDb? Adressen_LieferungAdrID { get; set; }
    public virtual KontenDb? Konten_SkontoKontoID { get; set; }
    #endregion
}
