/*
 * Maps one row of a purchase line table for Entity Framework Core. Data-annotation attributes fix
 * each column's key, length and SQL type, and the navigation properties at the end bind the row to
 * its required EKRechnungenDb header, an EKLieferscheineDb, orders, articles and six
 * MasseinheitenDb units. The class holds no logic: amounts are decimal columns, while quantities,
 * weights and the rebate-style rates are double. Nothing here fills the nullable audit columns,
 * and ZeilenTextNoHTML is the only property that is not persisted.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase;

/// <summary>
/// Every 32-character ID column gets its maximum length from StringLength, which EF Core writes
/// into the schema. EF Core does not check that length itself before saving, so an over-long value
/// is only rejected when the database receives it.
/// </summary>
public class EKRechnungenBewegungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    /// <summary>
    /// Primary key. The null! initializer only silences the nullable warning, so a new instance
    /// starts with ID null. EF Core does not generate values for string keys by convention, so the
    /// caller must assign a key before adding the entity.
    /// </summary>
    [Key]
    [StringLength(32)]
    public string ID { get; set; } = null!;
    [StringLength(32)]
    public string? FirmaID { get; set; }
    /// <summary>
    /// Foreign key named by the ForeignKey attribute on EKRechnungen below. As a non-nullable
    /// string it maps to a NOT NULL column, so every line must carry the ID of its header before it
    /// is saved.
    /// </summary>
    [StringLength(32)]
    public string EKRecID { get; set; } = null!;
    /// <summary>
    /// Position and MatrixPosition default to 0 and carry no index or uniqueness attribute. Any
    /// numbering or ordering rule must therefore be kept by whatever code writes them.
    /// </summary>
    public int Position { get; set; }
    public int MatrixPosition { get; set; }
    /// <summary>
    /// EKLfsBewID, BestID, BestBewID and ArtID each back a navigation below. The other optional ID
    /// columns, such as LagerBewID, DepotID, Stellplatz or StuID, have no navigation in this class,
    /// so EF Core treats them as plain strings and loads nothing through them.
    /// </summary>
    [StringLength(32)]
    public string? EKLfsBewID { get; set; }
    [StringLength(32)]
    public string? BestID { get; set; }
    [StringLength(32)]
    public string? BestBewID { get; set; }
    [StringLength(32)]
    public string? LagerBewID { get; set; }
    [StringLength(32)]
    public string? DepotID { get; set; }
    [StringLength(32)]
    public string? Stellplatz { get; set; }
    [StringLength(32)]
    public string? GegenDepotID { get; set; }
    [StringLength(32)]
    public string? GegenStellplatz { get; set; }
    [StringLength(32)]
    public string? ArtID { get; set; }
    [StringLength(32)]
    public string? ArtMatrixID { get; set; }
    [StringLength(32)]
    public string? StuID { get; set; }
    [StringLength(128)]
    public string? LiefArtikelNummer { get; set; }
    /// <summary>
    /// With no StringLength, ZeilenText and MatrixText map to the provider's unbounded string type,
    /// unlike the capped columns around them.
    /// </summary>
    public string? ZeilenText { get; set; }
    public string? MatrixText { get; set; }
    [StringLength(32)]
    public string? MassIDVPK1 { get; set; }
    /// <summary>
    /// Quantities are double while conversion factors and prices are decimal. C# has no implicit
    /// conversion between the two, so an expression such as MengeVPK1 * UmrechnungVPK1 only
    /// compiles once one side is cast, e.g. (decimal)MengeVPK1.
    /// </summary>
    public double MengeVPK1 { get; set; }
    public double LagerMengeVPK1 { get; set; }
    /// <summary>
    /// decimal(38, 18) keeps 18 digits after the point and 20 before it. A C# decimal carries only
    /// 28 to 29 significant digits, so values are exact only while they stay within that smaller
    /// range.
    /// </summary>
    [Column(TypeName = "decimal(38, 18)")]
    public decimal UmrechnungVPK1 { get; set; }
    [StringLength(32)]
    public string? MassIDVPK2 { get; set; }
    public double MengeVPK2 { get; set; }
    public double LagerMengeVPK2 { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal UmrechnungVPK2 { get; set; }
    /// <summary>
    /// MassID is the third unit reference next to MassIDVPK1 and MassIDVPK2; each of the three has
    /// its own MasseinheitenDb navigation below.
    /// </summary>
    [StringLength(32)]
    public string? MassID { get; set; }
    public double Menge { get; set; }
    public double LagerMenge { get; set; }
    public int PreisMass { get; set; }
    public int PreisEinheit { get; set; }
    /// <summary>
    /// Most amounts come as OW and HW pairs stored in separate columns. Nothing in this class
    /// derives one from the other, so code that changes one value must write its partner itself.
    /// </summary>
    [Column(TypeName = "decimal(38, 18)")]
    public decimal PreisOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal PreisHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal BearbeitOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal BearbeitHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal PreisInklOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal PreisInklHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal BearbeitInklOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal BearbeitInklHW { get; set; }
    /// <summary>
    /// PreisEingabeInkl is stored beside both the plain and the Inkl prices, and nothing here keeps
    /// those columns consistent with the flag.
    /// </summary>
    public bool PreisEingabeInkl { get; set; }
    /// <summary>
    /// The Gesamt columns are stored values and are not computed from Menge and the single prices
    /// in this class. They stay consistent only if the code that changes a quantity or a price
    /// rewrites them too.
    /// </summary>
    [Column(TypeName = "decimal(38, 18)")]
    public decimal GesamtPreisOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal GesamtPreisHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal GesamtBearbeitOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal GesamtBearbeitHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal GesamtPreisInklOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal GesamtPreisInklHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal GesamtBearbeitInklOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal GesamtBearbeitInklHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal GesamtNettoOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal GesamtNettoHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal GesamtBearbNettoOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal GesamtBearbNettoHW { get; set; }
    public bool PreisIstGesamtpreis { get; set; }
    /// <summary>
    /// The five ZeilenRabatt values are independent double columns with no range attribute, so any
    /// double, including a negative one, is accepted. This class holds no rule for combining them.
    /// </summary>
    public double ZeilenRabatt1 { get; set; }
    public double ZeilenRabatt2 { get; set; }
    public double ZeilenRabatt3 { get; set; }
    public double ZeilenRabatt4 { get; set; }
    public double ZeilenRabatt5 { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ZeilenRabattAbsOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ZeilenRabattAbsHW { get; set; }
    public int WarenRabatt { get; set; }
    [StringLength(32)]
    public string? MwStID { get; set; }
    [StringLength(32)]
    public string? HerkunftPreisID { get; set; }
    [StringLength(32)]
    public string? HerkunftBearbeitID { get; set; }
    [StringLength(32)]
    public string? HerkunftRabattID { get; set; }
    /// <summary>
    /// HerkunftPreis, HerkunftBearbeit and HerkunftRabatt are plain ints beside their string ID
    /// columns. No enum type limits them, so any int is stored as given.
    /// </summary>
    public int HerkunftPreis { get; set; }
    public int HerkunftBearbeit { get; set; }
    public int HerkunftRabatt { get; set; }
    [StringLength(32)]
    public string? PreisAktID { get; set; }
    [StringLength(32)]
    public string? KontoID { get; set; }
    public int AnzahlKolli { get; set; }
    public int GewichtEinheit { get; set; }
    public int VolumenEinheit { get; set; }
    public double Gewicht { get; set; }
    public double Volumen { get; set; }
    public int SummenFeld { get; set; }
    /// <summary>
    /// These flags default to false on a new instance, and the database receives false unless a
    /// caller sets them.
    /// </summary>
    public bool Editierbar { get; set; }
    public bool Drucken { get; set; }
    public bool Uebertragen { get; set; }
    /// <summary>
    /// Bemerkung1 and Bemerkung2 have no length cap and map to the unbounded string type.
    /// </summary>
    public string? Bemerkung1 { get; set; }
    public string? Bemerkung2 { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal StatistikFaktor { get; set; }
    /// <summary>
    /// The audit columns and UpdateCnt are nullable and stay null on a new instance until some code
    /// assigns them. UpdateCnt carries no concurrency attribute in this class.
    /// </summary>
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    [StringLength(32)]
    public string? CreateUser { get; set; }
    [StringLength(32)]
    public string? UpdateUser { get; set; }
    /// <summary>
    /// Non-nullable, so it maps to a NOT NULL column. Every saved line must carry an EKLfsID even
    /// though the EKLieferscheine navigation that uses it is declared nullable.
    /// </summary>
    [StringLength(32)]
    public string EKLfsID { get; set; } = null!;
    [StringLength(32)]
    public string? FKID { get; set; }
    [StringLength(32)]
    public string? KoaID { get; set; }
    [StringLength(32)]
    public string? KoeID { get; set; }
    [StringLength(32)]
    public string? VtsID { get; set; }
    [StringLength(32)]
    public string? HerstellerGarGrpID { get; set; }
    [StringLength(32)]
    public string? LieferantGarGrpID { get; set; }
    /// <summary>
    /// NotMapped keeps this out of the schema. EF Core neither saves it nor fills it on query, so
    /// it is null on every loaded entity until code sets it.
    /// </summary>
    [NotMapped]
    public string? ZeilenTextNoHTML { get; set; }
    public int PreisEbene { get; set; }
    [StringLength(32)]
    public string? StplID { get; set; }
    [StringLength(32)]
    public string? GegenStplID { get; set; }
    public bool IstBearbeitung { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal MaterialOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal MaterialHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal GesamtMaterialOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal GesamtMaterialHW { get; set; }
    public int ImportPosition { get; set; }
    [StringLength(32)]
    public string? DokGruppeID { get; set; }
    /// <summary>
    /// Option, NumOption, StrOption and DatumOption form generic slots of bool, decimal,
    /// 64-character string and nullable date, five of each here and five more further down. This
    /// class gives them no meaning of their own.
    /// </summary>
    public bool Option1 { get; set; }
    public bool Option2 { get; set; }
    public bool Option3 { get; set; }
    public bool Option4 { get; set; }
    public bool Option5 { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal NumOption1 { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal NumOption2 { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal NumOption3 { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal NumOption4 { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal NumOption5 { get; set; }
    /// <summary>
    /// StrOption values are capped at 64 characters, half the width of the 128-character text
    /// columns.
    /// </summary>
    [StringLength(64)]
    public string? StrOption1 { get; set; }
    [StringLength(64)]
    public string? StrOption2 { get; set; }
    [StringLength(64)]
    public string? StrOption3 { get; set; }
    [StringLength(64)]
    public string? StrOption4 { get; set; }
    [StringLength(64)]
    public string? StrOption5 { get; set; }
    [StringLength(32)]
    public string? PrjID { get; set; }
    [StringLength(32)]
    public string? ZktrID { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal LagerBetrOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal LagerBetrHW { get; set; }
    public int HerkunftProvision { get; set; }
    public double ProvisionProzent { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ProvisionAbsOW { get; set; }
    [StringLength(32)]
    public string? MitArbID { get; set; }
    [StringLength(32)]
    public string? VaterSNID { get; set; }
    [StringLength(32)]
    public string? ReservSNID { get; set; }
    public int KommStatus { get; set; }
    public double JahresPraemie { get; set; }
    public double ExtraPraemie1 { get; set; }
    public double ExtraPraemie2 { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal JahresPraemieOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ExtraPraemie1OW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ExtraPraemie2OW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal JahresPraemieHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ExtraPraemie1HW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ExtraPraemie2HW { get; set; }
    [StringLength(32)]
    public string? VKLfsID { get; set; }
    [StringLength(32)]
    public string? VKLfsBewID { get; set; }
    /// <summary>
    /// A second set of five rebate-style doubles, stored separately from ZeilenRabatt1 to 5 and
    /// just as unconstrained.
    /// </summary>
    public double ZusZeilenRabatt1 { get; set; }
    public double ZusZeilenRabatt2 { get; set; }
    public double ZusZeilenRabatt3 { get; set; }
    public double ZusZeilenRabatt4 { get; set; }
    public double ZusZeilenRabatt5 { get; set; }
    public double ExtraPraemie1a { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ExtraPraemieAbs1OW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ExtraPraemieAbs1HW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ExtraPraemieAbs1aOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ExtraPraemieAbs1aHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ExtraPraemieAbs2OW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ExtraPraemieAbs2HW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ZRabattAbsVPK1OW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ZRabattAbsVPK1HW { get; set; }
    /// <summary>
    /// TeuZu data comes in three parallel groups. Group one uses TeuZuID and EKRecBewTeuZuMassID,
    /// while groups two and three use TeuZuID2/TeuZuID3 and the TeuZu2/TeuZu3 columns. Each group
    /// has its own unit ID with a MasseinheitenDb navigation, double weights and decimal prices.
    /// </summary>
    [StringLength(32)]
    public string? TeuZuID { get; set; }
    public int TeuZuMengenEinheit { get; set; }
    [StringLength(32)]
    public string? EKRecBewTeuZuMassID { get; set; }
    public double TeuZuEinzelGewicht { get; set; }
    public double TeuZuGesamtGewicht { get; set; }
    public int TeuZuGewichtEinheit { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZuEinzelPreisOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZuEinzelPreisHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZuDiffGesamtOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZuDiffGesamtHW { get; set; }
    public long RscRepNummer { get; set; }
    public DateTime? DatumOption1 { get; set; }
    public DateTime? DatumOption2 { get; set; }
    public DateTime? DatumOption3 { get; set; }
    public DateTime? DatumOption4 { get; set; }
    public DateTime? DatumOption5 { get; set; }
    /// <summary>
    /// The Von and Bis dates are separate nullable columns with no check that Von precedes Bis. The
    /// same holds for the Abrechnung and Berechnung pairs further down.
    /// </summary>
    public DateTime? AbgrenzDatumVon { get; set; }
    public DateTime? AbgrenzDatumBis { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZuNotPreisHW { get; set; }
    [StringLength(32)]
    public string? PSPDetID { get; set; }
    public bool PreisAktSelZeilen { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZu2DiffGesamtHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZu2DiffGesamtOW { get; set; }
    public double TeuZu2EinzelGewicht { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZu2EinzelPreisHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZu2EinzelPreisOW { get; set; }
    public double TeuZu2GesamtGewicht { get; set; }
    public int TeuZu2GewichtEinheit { get; set; }
    [StringLength(32)]
    public string? EKRecBewTeuZu2MassID { get; set; }
    public int TeuZu2MengenEinheit { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZu2NotPreisHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZu3DiffGesamtHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZu3DiffGesamtOW { get; set; }
    public double TeuZu3EinzelGewicht { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZu3EinzelPreisHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZu3EinzelPreisOW { get; set; }
    public double TeuZu3GesamtGewicht { get; set; }
    public int TeuZu3GewichtEinheit { get; set; }
    [StringLength(32)]
    public string? EKRecBewTeuZu3MassID { get; set; }
    public int TeuZu3MengenEinheit { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal TeuZu3NotPreisHW { get; set; }
    /// <summary>
    /// The IDs for the second and third TeuZu groups put their number at the end, unlike the
    /// TeuZu2/TeuZu3 prefix their other columns use.
    /// </summary>
    [StringLength(32)]
    public string? TeuZuID2 { get; set; }
    [StringLength(32)]
    public string? TeuZuID3 { get; set; }
    [StringLength(128)]
    public string? Zeichnung { get; set; }
    public DateTime? ZeichnungAenderung { get; set; }
    [StringLength(32)]
    public string? HauptMatrixArtID { get; set; }
    public bool Option6 { get; set; }
    public bool Option7 { get; set; }
    public bool Option8 { get; set; }
    public bool Option9 { get; set; }
    public bool Option10 { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal NumOption6 { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal NumOption7 { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal NumOption8 { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal NumOption9 { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal NumOption10 { get; set; }
    [StringLength(64)]
    public string? StrOption6 { get; set; }
    [StringLength(64)]
    public string? StrOption7 { get; set; }
    [StringLength(64)]
    public string? StrOption8 { get; set; }
    [StringLength(64)]
    public string? StrOption9 { get; set; }
    [StringLength(64)]
    public string? StrOption10 { get; set; }
    public DateTime? DatumOption6 { get; set; }
    public DateTime? DatumOption7 { get; set; }
    public DateTime? DatumOption8 { get; set; }
    public DateTime? DatumOption9 { get; set; }
    public DateTime? DatumOption10 { get; set; }
    [StringLength(128)]
    public string? ArtNumDetID { get; set; }
    [StringLength(32)]
    public string? VertrKunPrBewID { get; set; }
    [StringLength(32)]
    public string? SonderprID { get; set; }
    [StringLength(32)]
    public string? VKRecBewIDSonderpreis { get; set; }
    public int Satztyp { get; set; }
    [StringLength(32)]
    public string? AbschlagzID { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal AbschlagzBetragOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal AbschlagzBetragHW { get; set; }
    public bool WareNichtErh { get; set; }
    [StringLength(32)]
    public string? PrjID2 { get; set; }
    /// <summary>
    /// Laenge and Breite are long, so they hold whole numbers only; a fractional value must be
    /// scaled or rounded before it is stored.
    /// </summary>
    public long Laenge { get; set; }
    public long Breite { get; set; }
    [StringLength(32)]
    public string? SonderPrBewIDEK { get; set; }
    public double ExtraPraemie1b { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ExtraPraemieAbs1bOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ExtraPraemieAbs1bHW { get; set; }
    public DateTime? AbrechnungDatumVon { get; set; }
    public DateTime? AbrechnungDatumBis { get; set; }
    public DateTime? BerechnungVon { get; set; }
    public DateTime? BerechnungBis { get; set; }
    [StringLength(64)]
    public string? ServiceKode { get; set; }
    public int SMvertrAktTyp { get; set; }
    public int SMVertrAufteilAkt { get; set; }
    public string? SMVertrAufteilBemerk { get; set; }
    /// <summary>
    /// These SM columns are nullable, so null is stored as its own state, distinct from false or 0.
    /// </summary>
    public bool? SMVertraBewTagesPreis { get; set; }
    public int? SMVertrBewPreisAnzeinh { get; set; }
    public int? SMVertrArtPerioden { get; set; }
    /// <summary>
    /// The property name maps to a column of exactly this uppercase name by convention.
    /// </summary>
    [StringLength(32)]
    public string? SMVERTRAGIDSNSTATISTIK { get; set; }
    public double JahresPraemie2 { get; set; }

    /// <summary>
    /// ForeignKey names the EKRecID property and InverseProperty names the collection on
    /// EKRechnungenDb, both as plain strings. Renaming either property without updating these
    /// strings breaks the model when EF Core builds it.
    /// </summary>
    [ForeignKey("EKRecID")]
    [InverseProperty("EKRechnungenBewegungen")]
    public virtual EKRechnungenDb EKRechnungen { get; set; } = null!;

    [ForeignKey("EKLfsBewID")]
    [InverseProperty("EKRechnungenBewegungen")]
    public virtual EKLieferscheineBewegungenDb? EKLieferscheineBewegungen { get; set; }

    [ForeignKey("BestID")]
    [InverseProperty("EKRechnungenBewegungen")]
    public virtual BestellungenDb? Bestellungen { get; set; }

    [ForeignKey("BestBewID")]
    [InverseProperty("EKRechnungenBewegungen")]
    public virtual BestellungenBewegungenDb? BestellungenBewegungen { get; set; }

    [ForeignKey("ArtID")]
    [InverseProperty("EKRechnungenBewegungen")]
    public virtual ArtikelDb? Artikel { get; set; }

    /// <summary>
    /// Six navigations here target MasseinheitenDb. EF Core cannot pair several relationships
    /// between the same two types by convention, so each carries a distinct InverseProperty name
    /// that must match a collection on MasseinheitenDb.
    /// </summary>
    [ForeignKey("MassIDVPK1")]
    [InverseProperty("EKRechnungenBewegungenMasseinheitenVPK1")]
    public virtual MasseinheitenDb? Masseinheiten_MassIDVPK1 { get; set; }

    [ForeignKey("MassIDVPK2")]
    [InverseProperty("EKRechnungenBewegungenMasseinheitenVPK2")]
    public virtual MasseinheitenDb? Masseinheiten_MassIDVPK2 { get; set; }

    [ForeignKey("MassID")]
    [InverseProperty("EKRechnungenBewegungenMasseinheiten")]
    public virtual MasseinheitenDb? Masseinheiten { get; set; }

    [ForeignKey("EKLfsID")]
    [InverseProperty("EKRechnungenBewegungen")]
    public virtual EKLieferscheineDb? EKLieferscheine { get; set; } = null!;

    [ForeignKey("EKRecBewTeuZuMassID")]
    [InverseProperty("EKRechnungenBewegungenTeuZuMassID")]
    public virtual MasseinheitenDb? Masseinheiten_EKRecBewTeuZuMassID { get; set; }

    [ForeignKey("EKRecBewTeuZu2MassID")]
    [InverseProperty("EKRechnungenBewegungenTeuZu2MassID")]
    public virtual MasseinheitenDb? Masseinheiten_EKRecBewTeuZu2MassID { get; set; }

    [ForeignKey("EKRecBewTeuZu3MassID")]
    [InverseProperty("EKRechnungenBewegungenTeuZu3MassID")]
    public virtual MasseinheitenDb? Masseinheiten_EKRecBewTeuZu3MassID { get; set; }

    /// <summary>
    /// This is the second ArtikelDb navigation next to Artikel. Its separate InverseProperty name
    /// keeps HauptMatrixArtID from being confused with ArtID.
    /// </summary>
    [ForeignKey("HauptMatrixArtID")]
    [InverseProperty("EKRechnungenBewegungenHauptMatrixArt")]
    public virtual ArtikelDb? Artikel_HauptMatrixArtID { get; set; }
}
