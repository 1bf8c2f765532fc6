/*
 * Maps one row of the VKLieferscheineBewegungen table to an Entity Framework Core entity: scalar
 * properties become columns, and the virtual reference properties are navigations to other entity
 * classes. The class holds no logic. Values come from whatever code loads or saves it through a
 * DbContext, and the data annotations alone fix the table name, key, column sizes and which
 * collection on the other entity each navigation pairs with. Each row hangs off one
 * VKLieferscheineDb through the required VKLieferscheine navigation. Value-type properties without
 * ? map to NOT NULL columns by convention, so only the ?-typed ones can hold database NULL.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    /// <summary>
    /// The table name is fixed by this attribute, so renaming the class leaves the mapping on
    /// VKLieferscheineBewegungen.
    /// </summary>
    [Table("VKLieferscheineBewegungen")]
    public class VKLieferscheineBewegungenDb : IEntityWithCreateUpdateModify, IEntityWithUpdateCnt, IEntityWithFirmaID, IEntityWithID
    {
        /// <summary>
        /// Sole primary key. EF Core generates key values by convention for numeric and Guid keys
        /// but not for strings, so code that adds a new row has to assign ID itself. A value longer
        /// than 32 characters exceeds the column size.
        /// </summary>
        [Key]
        [StringLength(32)]
        public String ID { get; set; }
        /// <summary>
        /// StringLength(32) sets the maximum length EF Core uses for the column and for validation.
        /// It recurs on most key-like strings in this class, while free text gets 256 or 4000 and
        /// the user columns get 50.
        /// </summary>
        [StringLength(32)]
        public String FirmaID { get; set; }
        [StringLength(32)]
        public String VKLfsID { get; set; }
        
        /// <summary>
        /// [Required] on a navigation makes this relationship required in the EF Core model, so its
        /// foreign key can't be null, and unless configured otherwise deleting the parent
        /// VKLieferscheineDb cascades to its rows here. InverseProperty names the collection on
        /// VKLieferscheineDb that holds the other end. This matters because
        /// VKLieferscheine_VKLfsIDAbgerechnUeMenge further down points at the same class.
        /// </summary>
        [Required, InverseProperty("VKLieferscheineBewegungen")]
        public virtual VKLieferscheineDb VKLieferscheine { get; set; }
        
        /// <summary>
        /// Plain Int32 columns are NOT NULL, and a newly constructed object carries 0 until code
        /// sets a value.
        /// </summary>
        public Int32 Position { get; set; }
        public Int32 MatrixPosition { get; set; }
        [StringLength(32)]
        public String AufID { get; set; }

        /// <summary>
        /// Declared without InverseProperty, so EF Core has to match this navigation to its other
        /// end by convention. If AuftraegeDb offers more than one candidate, that pairing can't be
        /// inferred.
        /// </summary>
        public virtual AuftraegeDb Auftraege { get; set; }
        [StringLength(32)]
        public String AufBewID { get; set; }

        /// <summary>
        /// Like Auftraege, this reference relies on convention to find its inverse. No [ForeignKey]
        /// attribute in this class ties it to the AufBewID string above.
        /// </summary>
        public virtual AuftraegeBewegungenDb AuftraegeBewegungen { get; set; }
        [StringLength(32)]
        public String LadelisteBewID { get; set; }
        [StringLength(32)]
        public String LagerBewID { get; set; }
        [StringLength(32)]
        public String DepotID { get; set; }
        [StringLength(32)]
        public String Stellplatz { get; set; }
        [StringLength(32)]
        public String GegenDepotID { get; set; }
        [StringLength(32)]
        public String GegenStellplatz { get; set; }
        [StringLength(32)]
        public String ArtID { get; set; }

        /// <summary>
        /// One of two navigations to ArtikelDb. This one has no InverseProperty, while
        /// Artikel_HauptMatrixArtID further down names one, and that attribute on the second is
        /// what keeps the two apart.
        /// </summary>
        public virtual ArtikelDb Artikel { get; set; }
        [StringLength(32)]
        public String ArtMatrixID { get; set; }
        [StringLength(32)]
        public String StuID { get; set; }
        [StringLength(32)]
        public String KunArtikelNummer { get; set; }
        [StringLength(32)]
        public String LiefArtikelNummer { get; set; }
        [StringLength(4000)]
        public String ZeilenText { get; set; }
        [StringLength(32)]
        public String MatrixText { get; set; }
        [StringLength(32)]
        public String MassIDVPK1 { get; set; }
        
        /// <summary>
        /// Six navigations in this class target MasseinheitenDb. Each carries a distinct
        /// InverseProperty name, which EF Core needs to tell the relationships apart, so any added
        /// one needs its own name and a matching collection on MasseinheitenDb.
        /// </summary>
        [InverseProperty("VKLieferscheineBewegungen_MassIDVPK1")]
        public virtual MasseinheitenDb Masseinheiten_MassIDVPK1 { get; set; }
        /// <summary>
        /// Quantities here are Double while the UmrechnungVPK factors are Decimal. C# has no
        /// implicit conversion between the two, so code combining them casts one side, e.g.
        /// (decimal)MengeVPK1 * UmrechnungVPK1.
        /// </summary>
        public Double MengeVPK1 { get; set; }
        public Double LagerMengeVPK1 { get; set; }
        public Decimal UmrechnungVPK1 { get; set; }
        [StringLength(32)]
        public String MassIDVPK2 { get; set; }
        
        [InverseProperty("VKLieferscheineBewegungen_MassIDVPK2")]
        public virtual MasseinheitenDb Masseinheiten_MassIDVPK2 { get; set; }
        public Double MengeVPK2 { get; set; }
        public Double LagerMengeVPK2 { get; set; }
        public Decimal UmrechnungVPK2 { get; set; }
        [StringLength(32)]
        public String MassID { get; set; }
        
        [InverseProperty("VKLieferscheineBewegungen")]
        public virtual MasseinheitenDb Masseinheiten { get; set; }
        /// <summary>
        /// Menge and LagerMenge use the same Double type as the VPK1 and VPK2 pairs above. The
        /// class stores each value independently and derives none from another.
        /// </summary>
        public Double Menge { get; set; }
        public Double LagerMenge { get; set; }
        /// <summary>
        /// PreisMass and PreisEinheit are stored as plain Int32 with no enum type or range check in
        /// this class, so any integer is accepted.
        /// </summary>
        public Int32 PreisMass { get; set; }
        public Int32 PreisEinheit { get; set; }
        /// <summary>
        /// Money columns use Decimal, which avoids the binary rounding of Double. Each amount comes
        /// as an OW and an HW column, and nothing here keeps the pair in step.
        /// </summary>
        public Decimal PreisOW { get; set; }
        public Decimal PreisHW { get; set; }
        public Decimal PreisInklOW { get; set; }
        public Decimal PreisInklHW { get; set; }
        /// <summary>
        /// Boolean columns are NOT NULL and default to false on a new object.
        /// </summary>
        public Boolean PreisEingabeInkl { get; set; }
        public Decimal GesamtPreisOW { get; set; }
        public Decimal GesamtPreisHW { get; set; }
        public Decimal GesamtPreisInklOW { get; set; }
        public Decimal GesamtPreisInklHW { get; set; }
        public Boolean PreisIstGesamtpreis { get; set; }
        /// <summary>
        /// The five ZeilenRabatt values are Double, whereas the absolute ZeilenRabattAbs amounts
        /// below are Decimal like the other money columns.
        /// </summary>
        public Double ZeilenRabatt1 { get; set; }
        public Double ZeilenRabatt2 { get; set; }
        public Double ZeilenRabatt3 { get; set; }
        public Double ZeilenRabatt4 { get; set; }
        public Double ZeilenRabatt5 { get; set; }
        public Decimal ZeilenRabattAbsOW { get; set; }
        public Decimal ZeilenRabattAbsHW { get; set; }
        public Int32 WarenRabatt { get; set; }
        public Decimal LizenzrechteOW { get; set; }
        public Decimal LizenzrechteHW { get; set; }
        [StringLength(32)]
        public String MwStID { get; set; }
        
        /// <summary>
        /// InverseProperty names the VKLieferscheineBewegungen collection on MwStKodesDb as the
        /// other end of this reference.
        /// </summary>
        [InverseProperty("VKLieferscheineBewegungen")]
        public virtual MwStKodesDb MwStKodes { get; set; }
        [StringLength(32)]
        public String HerkunftPreisID { get; set; }
        [StringLength(32)]
        public String HerkunftRabattID { get; set; }
        [StringLength(32)]
        public String KontoID { get; set; }
        
        /// <summary>
        /// Konten and Konten_SkontoKontoID both point at KontenDb, and their different
        /// InverseProperty names keep them as two separate relationships.
        /// </summary>
        [InverseProperty("VKLieferscheineBewegungen")]
        public virtual KontenDb Konten { get; set; }
        public Double ProvisionProzent { get; set; }
        public Decimal ProvisionAbsOW { get; set; }
        public Int32 AnzahlKolli { get; set; }
        public Double Gewicht { get; set; }
        public Double Volumen { get; set; }
        public Int32 SummenFeld { get; set; }
        public Boolean Editierbar { get; set; }
        public Boolean Drucken { get; set; }
        public Boolean Uebertragen { get; set; }
        [StringLength(32)]
        public String Bemerkung { get; set; }
        public Decimal StatistikFaktor { get; set; }
        /// <summary>
        /// The bookkeeping columns from UpdateCnt to UpdateUser are nullable or strings, so a row
        /// can be stored with none of them set. The user columns allow 50 characters rather than
        /// 32.
        /// </summary>
        public Nullable<Int64> UpdateCnt { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<DateTime> UpdateDate { get; set; }
        public Nullable<DateTime> ModifyDate { get; set; }
        [StringLength(50)]
        public String CreateUser { get; set; }
        [StringLength(50)]
        public String UpdateUser { get; set; }
        /// <summary>
        /// Gewicht and Volumen above are Double. These Int32 columns sit apart from them, and the
        /// class performs no unit conversion.
        /// </summary>
        public Int32 GewichtEinheit { get; set; }
        public Int32 VolumenEinheit { get; set; }
        [StringLength(32)]
        public String PreisAktID { get; set; }
        public Decimal GesamtNettoOW { get; set; }
        public Decimal GesamtNettoHW { get; set; }
        public Boolean FremdeWare { get; set; }
        public Int32 HerkunftPreis { get; set; }
        public Int32 HerkunftRabatt { get; set; }
        [StringLength(32)]
        public String BestID { get; set; }
        [StringLength(32)]
        public String BestBewID { get; set; }
        [StringLength(32)]
        public String HerkunftVertrProvID { get; set; }
        public Int32 HerkunftProvision { get; set; }
        public Double ProvisionProzentGV { get; set; }
        public Int32 Gliederung1 { get; set; }
        public Int32 Gliederung2 { get; set; }
        public Int32 Gliederung3 { get; set; }
        public Decimal EKPreisOW { get; set; }
        public Decimal EKPreisHW { get; set; }
        public Int32 EKPreisSuche { get; set; }
        public Int32 EKPreisProzTyp { get; set; }
        public Double EKPreisProzent { get; set; }
        public Decimal EKPreisAbsAufOW { get; set; }
        public Int32 EKPreisAnwendung { get; set; }
        /// <summary>
        /// At 256 characters this remark column is wider than the 32-character Bemerkung above.
        /// </summary>
        [StringLength(256)]
        public String EKPreisBemerkung { get; set; }
        public Boolean DruckenGliederung { get; set; }
        public Boolean DruckenPreis { get; set; }
        public Boolean Summe { get; set; }
        [StringLength(32)]
        public String KoaID { get; set; }
        [StringLength(32)]
        public String KoeID { get; set; }

        /// <summary>
        /// Reference without InverseProperty. KoaID and KoeID above are two independent string
        /// columns.
        /// </summary>
        public virtual KostenebenenDb Kostenebenen { get; set; }
        [StringLength(32)]
        public String VtsID { get; set; }
        [StringLength(32)]
        public String KundeGarGrpID { get; set; }
        public Double GewichtTara { get; set; }
        /// <summary>
        /// Same 4000-character limit as ZeilenText. The class stores both texts and does not derive
        /// one from the other.
        /// </summary>
        [StringLength(4000)]
        public String ZeilenTextNoHTML { get; set; }
        /// <summary>
        /// The explicit column name equals the property name, so the mapping is unchanged today,
        /// but the column keeps this name if the property is renamed.
        /// </summary>
        [Column("ProvisionsListe")]
        public Int32 ProvisionsListe { get; set; }
        [StringLength(32)]
        public String TckID { get; set; }
        [StringLength(32)]
        public String AktID { get; set; }
        public Int32 PreisEbene { get; set; }
        public Boolean LadeListeOhneLager { get; set; }
        [StringLength(32)]
        public String StplID { get; set; }
        [StringLength(32)]
        public String GegenStplID { get; set; }
        public Int32 VerArbPosition { get; set; }
        public Int32 ImportPosition { get; set; }
        [StringLength(32)]
        public String MitArbID { get; set; }

        /// <summary>
        /// Reference to MitarbeiterDb, matched to its inverse by convention since no
        /// InverseProperty is given.
        /// </summary>
        public virtual MitarbeiterDb Mitarbeiter { get; set; }
        public Int32 KommStatus { get; set; }
        [StringLength(32)]
        public String PrjID { get; set; }
        /// <summary>
        /// Option1 to Option5 and NumOption1 to NumOption5 are NOT NULL. By contrast, Option6 to
        /// Option10 and NumOption6 to NumOption10 further down are nullable, so code reading the
        /// later ones must handle null.
        /// </summary>
        public Boolean Option1 { get; set; }
        public Boolean Option2 { get; set; }
        public Boolean Option3 { get; set; }
        public Boolean Option4 { get; set; }
        public Boolean Option5 { get; set; }
        /// <summary>
        /// Lower-case decimal is the same type as Decimal. No precision or scale is set by an
        /// attribute here, so the column takes whatever the model configuration or provider default
        /// gives.
        /// </summary>
        public decimal NumOption1 { get; set; }
        public decimal NumOption2 { get; set; }
        public decimal NumOption3 { get; set; }
        public decimal NumOption4 { get; set; }
        public decimal NumOption5 { get; set; }
        /// <summary>
        /// Each StrOption column allows 256 characters.
        /// </summary>
        [StringLength(256)]
        public String StrOption1 { get; set; }
        [StringLength(256)]
        public String StrOption2 { get; set; }
        [StringLength(256)]
        public String StrOption3 { get; set; }
        [StringLength(256)]
        public String StrOption4 { get; set; }
        [StringLength(256)]
        public String StrOption5 { get; set; }
        public Int32 Status { get; set; }
        [StringLength(32)]
        public String ZktrID { get; set; }

        /// <summary>
        /// Reference to ZusatzkostentraegerDb, matched by convention since no InverseProperty is
        /// given.
        /// </summary>
        public virtual ZusatzkostentraegerDb Zusatzkostentraeger { get; set; }
        /// <summary>
        /// Lower-case double is the same type as Double. The three KorrMenge columns follow the
        /// same VPK1, VPK2 and plain pattern as the Menge columns and are NOT NULL.
        /// </summary>
        public double KorrMengeVPK1 { get; set; }
        public double KorrMengeVPK2 { get; set; }
        public double KorrMenge { get; set; }
        [StringLength(32)]
        public String PreisSchlID { get; set; }
        [StringLength(32)]
        public String VertrID { get; set; }

        /// <summary>
        /// Vertreter has no InverseProperty while Vertreter_VertrID2 names one, so the two
        /// references to VertreterDb stay separate relationships.
        /// </summary>
        public virtual VertreterDb Vertreter { get; set; }
        [StringLength(32)]
        public String SMVertrID { get; set; }
        [StringLength(32)]
        public String SMVertrBewID { get; set; }
        /// <summary>
        /// The Zuschlag percentages-style values are Double, while the Zuschlag OW and HW amounts
        /// below are Decimal.
        /// </summary>
        public Double Zuschlag1 { get; set; }
        public Double Zuschlag2 { get; set; }
        public Decimal Zuschlag1OW { get; set; }
        public Decimal Zuschlag2OW { get; set; }
        public Decimal Zuschlag1HW { get; set; }
        public Decimal Zuschlag2HW { get; set; }
        [StringLength(32)]
        public String SMVertrZTID { get; set; }
        public Decimal StdEKPreisOW { get; set; }
        public Decimal StdEKPreisHW { get; set; }
        [StringLength(32)]
        public String VaterSNID { get; set; }

        /// <summary>
        /// Reference to SeriennummernDb without InverseProperty, so its inverse is found by
        /// convention.
        /// </summary>
        public virtual SeriennummernDb Seriennummern_VaterSNID { get; set; }
        public Decimal LagerBetrOW { get; set; }
        public Decimal LagerBetrHW { get; set; }
        public Double ZMenge { get; set; }
        [StringLength(32)]
        public String RAufID { get; set; }
        [StringLength(32)]
        public String RAufBewID { get; set; }
        /// <summary>
        /// VerpackArt allows 4000 characters, as wide as the line text columns.
        /// </summary>
        [StringLength(4000)]
        public String VerpackArt { get; set; }
        [StringLength(32)]
        public String TeuZuID { get; set; }
        public Int32 TeuZuMengenEinheit { get; set; }
        [StringLength(32)]
        public String VKLfsBewTeuZuMassID { get; set; }
        
        /// <summary>
        /// Fourth of the six MasseinheitenDb references. Its InverseProperty name must stay unique
        /// among them.
        /// </summary>
        [InverseProperty("VKLieferscheineBewegungen_VKLfsBewTeuZuMassID")]
        public virtual MasseinheitenDb Masseinheiten_VKLfsBewTeuZuMassID { get; set; }
        /// <summary>
        /// The TeuZu columns come as weights (Double), TeuZuGewichtEinheit and TeuZuMengenEinheit
        /// (Int32) and OW/HW amounts (Decimal). The TeuZu2 and TeuZu3 groups below repeat this set.
        /// </summary>
        public Double TeuZuEinzelGewicht { get; set; }
        public Double TeuZuGesamtGewicht { get; set; }
        public Int32 TeuZuGewichtEinheit { get; set; }
        public Decimal TeuZuBasEinzelPreisOW { get; set; }
        public Decimal TeuZuBasEinzelPreisHW { get; set; }
        public Decimal TeuZuBasGesamtPreisOW { get; set; }
        public Decimal TeuZuBasGesamtPreisHW { get; set; }
        public Decimal TeuZuEinzelPreisOW { get; set; }
        public Decimal TeuZuEinzelPreisHW { get; set; }
        public Decimal TeuZuGesamtPreisOW { get; set; }
        public Decimal TeuZuGesamtPreisHW { get; set; }
        public Decimal TeuZuDiffGesamtOW { get; set; }
        public Decimal TeuZuDiffGesamtHW { get; set; }
        [StringLength(32)]
        public String GratiswareRelationID { get; set; }
        /// <summary>
        /// The RVerguetungProz values are Double, while the single RVerguetungAbsOW amount is
        /// Decimal.
        /// </summary>
        public Double RVerguetungProz1 { get; set; }
        public Double RVerguetungProz2 { get; set; }
        public Double RVerguetungProz3 { get; set; }
        public Double RVerguetungProz4 { get; set; }
        public Double RVerguetungProz5 { get; set; }
        public Decimal RVerguetungAbsOW { get; set; }
        /// <summary>
        /// The PreisGrpRabatt values are Double and NOT NULL.
        /// </summary>
        public Double PreisGrpRabatt1 { get; set; }
        public Double PreisGrpRabatt2 { get; set; }
        public Double PreisGrpRabatt3 { get; set; }
        [StringLength(32)]
        public String HerkunftPreisGrpRabattID { get; set; }
        [StringLength(32)]
        public String PreisAktIDPreisGrpRabatt { get; set; }
        /// <summary>
        /// The DatumOption columns are nullable DateTime, so a row may leave any of them empty.
        /// </summary>
        public Nullable<DateTime> DatumOption1 { get; set; }
        public Nullable<DateTime> DatumOption2 { get; set; }
        public Nullable<DateTime> DatumOption3 { get; set; }
        public Nullable<DateTime> DatumOption4 { get; set; }
        public Nullable<DateTime> DatumOption5 { get; set; }
        public Nullable<DateTime> AbgrenzDatumVon { get; set; }
        public Nullable<DateTime> AbgrenzDatumBis { get; set; }
        [StringLength(32)]
        public String SMVertrEinVerID { get; set; }
        /// <summary>
        /// TeuZuNotMengenEinheit and TeuZuNotPreisHW belong to the first TeuZu group although they
        /// are declared apart from it.
        /// </summary>
        public Int32 TeuZuNotMengenEinheit { get; set; }
        public Decimal TeuZuNotPreisHW { get; set; }
        [StringLength(32)]
        public String PSPDetID { get; set; }
        [StringLength(32)]
        public String Gliederung { get; set; }
        [StringLength(32)]
        public String BestBewID2 { get; set; }
        [StringLength(32)]
        public String BestStuID2 { get; set; }
        [StringLength(32)]
        public String TeuZuID2 { get; set; }
        [StringLength(32)]
        public String TeuZuID3 { get; set; }
        /// <summary>
        /// The TeuZu2 columns repeat the TeuZu set but are declared in alphabetical order.
        /// Declaration order affects only the column order when EF Core creates the table, not the
        /// mapping.
        /// </summary>
        public Decimal TeuZu2BasEinzelPreisHW { get; set; }
        public Decimal TeuZu2BasEinzelPreisOW { get; set; }
        public Decimal TeuZu2BasGesamtPreisHW { get; set; }
        public Decimal TeuZu2BasGesamtPreisOW { get; set; }
        public Decimal TeuZu2DiffGesamtHW { get; set; }
        public Decimal TeuZu2DiffGesamtOW { get; set; }
        public Double TeuZu2EinzelGewicht { get; set; }
        public Decimal TeuZu2EinzelPreisHW { get; set; }
        public Decimal TeuZu2EinzelPreisOW { get; set; }
        public Double TeuZu2GesamtGewicht { get; set; }
        public Decimal TeuZu2GesamtPreisHW { get; set; }
        public Decimal TeuZu2GesamtPreisOW { get; set; }
        public Int32 TeuZu2GewichtEinheit { get; set; }
        [StringLength(32)]
        public String VKLfsBewTeuZu2MassID { get; set; }
        /// <summary>
        /// Fifth MasseinheitenDb reference, kept apart from the others by its own InverseProperty
        /// name.
        /// </summary>
        [InverseProperty("VKLieferscheineBewegungen_VKLfsBewTeuZu2MassID")]
        public virtual MasseinheitenDb Masseinheiten_VKLfsBewTeuZu2MassID { get; set; }
        public Int32 TeuZu2MengenEinheit { get; set; }
        public Int32 TeuZu2NotMengenEinheit { get; set; }
        public Decimal TeuZu2NotPreisHW { get; set; }
        /// <summary>
        /// The TeuZu3 columns repeat the TeuZu2 set one for one.
        /// </summary>
        public Decimal TeuZu3BasEinzelPreisHW { get; set; }
        public Decimal TeuZu3BasEinzelPreisOW { get; set; }
        public Decimal TeuZu3BasGesamtPreisHW { get; set; }
        public Decimal TeuZu3BasGesamtPreisOW { get; set; }
        public Decimal TeuZu3DiffGesamtHW { get; set; }
        public Decimal TeuZu3DiffGesamtOW { get; set; }
        public Double TeuZu3EinzelGewicht { get; set; }
        public Decimal TeuZu3EinzelPreisHW { get; set; }
        public Decimal TeuZu3EinzelPreisOW { get; set; }
        public Double TeuZu3GesamtGewicht { get; set; }
        public Decimal TeuZu3GesamtPreisHW { get; set; }
        public Decimal TeuZu3GesamtPreisOW { get; set; }
        public Int32 TeuZu3GewichtEinheit { get; set; }
        [StringLength(32)]
        public String VKLfsBewTeuZu3MassID { get; set; }
        /// <summary>
        /// Sixth MasseinheitenDb reference, again with its own InverseProperty name.
        /// </summary>
        [InverseProperty("VKLieferscheineBewegungen_VKLfsBewTeuZu3MassID")]
        public virtual MasseinheitenDb Masseinheiten_VKLfsBewTeuZu3MassID { get; set; }
        public Int32 TeuZu3MengenEinheit { get; set; }
        public Int32 TeuZu3NotMengenEinheit { get; set; }
        public Decimal TeuZu3NotPreisHW { get; set; }
        [StringLength(32)]
        public String KonfigurationSNKunID { get; set; }
        /// <summary>
        /// Reference to KundenDb with its own InverseProperty name.
        /// </summary>
        [InverseProperty("VKLieferscheineBewegungen_KonfigurationSNKunID")]
        public virtual KundenDb Kunden_KonfigurationSNKunID { get; set; }
        [StringLength(32)]
        public String IcID { get; set; }
        /// <summary>
        /// A second provision set that follows the same pattern as HerkunftProvision,
        /// HerkunftVertrProvID, VertrID, ProvisionAbsOW and ProvisionProzent.
        /// </summary>
        public Int32 HerkunftProvision2 { get; set; }
        [StringLength(32)]
        public String HerkunftVertrProvID2 { get; set; }
        [StringLength(32)]
        public String VertrID2 { get; set; }
        [InverseProperty("VKLieferscheineBewegungen_VertrID2")]
        public virtual VertreterDb Vertreter_VertrID2 { get; set; }
        public Decimal ProvisionAbsOW2 { get; set; }
        public Double ProvisionProzent2 { get; set; }
        /// <summary>
        /// Laenge and Breite are whole numbers stored as Int64, unlike the Double weight and volume
        /// columns.
        /// </summary>
        public Int64 Laenge { get; set; }
        public Int64 Breite { get; set; }
        /// <summary>
        /// Boolean? has three states, and null is distinct from false. A check like
        /// LagerAusgangManuell == true therefore treats null the same as false.
        /// </summary>
        public Boolean? LagerAusgangManuell { get; set; }
        [StringLength(32)]
        public String GruppierungsID { get; set; }
        public Int32? GruppierungsTyp { get; set; }
        [StringLength(32)]
        public String HauptMatrixArtID { get; set; }

        /// <summary>
        /// Second ArtikelDb reference. Its InverseProperty name separates it from the Artikel
        /// navigation.
        /// </summary>
        [InverseProperty("VKLieferscheineBewegungen_HauptMatrixArtID")]
        public virtual ArtikelDb Artikel_HauptMatrixArtID { get; set; }
        [StringLength(32)]
        public String SkontoKontoID { get; set; }

        [InverseProperty("VKLieferscheineBewegungen_SkontoKontoID")]
        public virtual KontenDb Konten_SkontoKontoID { get; set; }


        /// <summary>
        /// NOT NULL Int64, so a new object carries 0 until a value is set.
        /// </summary>
        public Int64 LadelistenPaketNr { get; set; }
        public Boolean? TonerEingebaut { get; set; }

        /// <summary>
        /// Nullable counterparts to Option1 to Option5. A row can leave these unset, whereas the
        /// first five always hold a value.
        /// </summary>
        public Boolean? Option6 { get; set; }
        public Boolean? Option7 { get; set; }
        public Boolean? Option8 { get; set; }
        public Boolean? Option9 { get; set; }
        public Boolean? Option10 { get; set; }
        public Decimal? NumOption6 { get; set; }
        public Decimal? NumOption7 { get; set; }
        public Decimal? NumOption8 { get; set; }
        public Decimal? NumOption9 { get; set; }
        public Decimal? NumOption10 { get; set; }
        [StringLength(256)]
        public String StrOption6 { get; set; }
        [StringLength(256)]
        public String StrOption7 { get; set; }
        [StringLength(256)]
        public String StrOption8 { get; set; }
        [StringLength(256)]
        public String StrOption9 { get; set; }
        [StringLength(256)]
        public String StrOption10 { get; set; }
        public Nullable<DateTime> DatumOption6 { get; set; }
        public Nullable<DateTime> DatumOption7 { get; set; }
        public Nullable<DateTime> DatumOption8 { get; set; }
        public Nullable<DateTime> DatumOption9 { get; set; }
        public Nullable<DateTime> DatumOption10 { get; set; }
        [StringLength(32)]
        public String PSPDetKalkID { get; set; }
        public Boolean? Montagepreise { get; set; }
        [StringLength(32)]
        public String VaterSNIDMehrfach { get; set; }
        [StringLength(32)]
        public String VertrKunPrBewID { get; set; }
        /// <summary>
        /// The PreisZuschlag, LiefProvision, Transport and Verpackung amounts are nullable Decimal,
        /// so sums over them need null handling, e.g. (TransportKostenOW ?? 0m).
        /// </summary>
        public Decimal? PreisZuschlag1OW { get; set; }
        public Decimal? PreisZuschlag2OW { get; set; }
        public Decimal? PreisZuschlag3OW { get; set; }
        public Decimal? PreisZuschlag1HW { get; set; }
        public Decimal? PreisZuschlag2HW { get; set; }
        public Decimal? PreisZuschlag3HW { get; set; }
        public Decimal? LiefProvisionOW { get; set; }
        public Decimal? LiefProvisionHW { get; set; }
        public Decimal? TransportKostenOW { get; set; }
        public Decimal? TransportKostenHW { get; set; }
        public Decimal? TransportErloeseOW { get; set; }
        public Decimal? TransportErloeseHW { get; set; }
        public Decimal? VerpackungKostenOW { get; set; }
        public Decimal? VerpackungKostenHW { get; set; }
        public Decimal? VerpackungErloeseOW { get; set; }
        public Decimal? VerpackungErloeseHW { get; set; }
        /// <summary>
        /// Nullable Int32, so it is absent rather than 0 when not set.
        /// </summary>
        public Int32? Satztyp { get; set; }
        [StringLength(32)]
        public String SMVertrIDAbrechnUeMenge { get; set; }
        [StringLength(32)]
        public String VKLfsIDAbgerechnUeMenge { get; set; }
        [StringLength(32)]
        public String VKRecIDAbgerechnUeMenge { get; set; }
        public Boolean? AbgerechnUeMenge { get; set; }

        /// <summary>
        /// Second reference to VKLieferscheineDb besides the required VKLieferscheine parent. The
        /// distinct InverseProperty name keeps EF Core from merging the two, and unlike the parent
        /// link this one carries no [Required].
        /// </summary>
        [InverseProperty("VKLieferscheineBewegungen_VKLfsIDAbgerechnUeMenge")]
        public virtual VKLieferscheineDb VKLieferscheine_VKLfsIDAbgerechnUeMenge { get; set; }

        /// <summary>
        /// Reference to VKRechnungenDb, paired with its collection through the InverseProperty
        /// name.
        /// </summary>
        [InverseProperty("VKLieferscheineBewegungen_VKRecIDAbgerechnUeMenge")]
        public virtual VKRechnungenDb VKRechnungen_VKRecIDAbgerechnUeMenge { get; set; }


        [StringLength(32)]
        public String TransferDepotID { get; set; }
        public Double? LiefProvisionProz { get; set; }

        [StringLength(32)]
        public String PrjID2 { get; set; }
        public Boolean? NichtZuFakturieren { get; set; }
        /// <summary>
        /// AppInfo allows 4000 characters, the widest limit used in this class.
        /// </summary>
        [StringLength(4000)]
        public String AppInfo { get; set; }
        public DateTime? AbrechnungDatumVon { get; set; }
        public DateTime? AbrechnungDatumBis { get; set; }
        /// <summary>
        /// The Zaehler values are nullable Double and the Zaehler dates are nullable DateTime, so
        /// any of them may be missing on a row.
        /// </summary>
        public Double? ZaehlerStart { get; set; }
        public Double? ZaehlerEnde { get; set; }
        public DateTime? ZaehlerStartDatum { get; set; }
        public DateTime? ZaehlerEndeDatum { get; set; }
        public Double? ZaehlerVerbrauch { get; set; }
        public Double? ZaehlerInklMenge { get; set; }
        public Double? ZaehlerAnzMonate { get; set; }
        [StringLength(32)]
        public String ZaehlTypID { get; set; }
        [StringLength(32)]
        public String PoolSMVertrID { get; set; }
        public Boolean? ZaehlerAbrechnKomp { get; set; }
        [StringLength(32)]
        public String SonderPrBewIDEK { get; set; }
        [StringLength(32)]
        public String SonderPrBewIDVK { get; set; }
        public DateTime? BerechnungVon { get; set; }
        public DateTime? BerechnungBis { get; set; }
        [StringLength(32)]
        public String ServiceKode { get; set; }
        /// <summary>
        /// SMVertrAktTyp and SMVertrAufteilAkt are NOT NULL Int32, unlike the nullable SMVertr
        /// values that follow.
        /// </summary>
        public Int32 SMVertrAktTyp { get; set; }
        public Int32 SMVertrAufteilAkt { get; set; }
        [StringLength(32)]
        public String SMVertrAufteilBemerk { get; set; }
        [StringLength(32)]
        public String SMVertrIDPacketArt { get; set; }
        public Boolean? SMVertrBewTagesPreis { get; set; }
        public Int32? SMVertrBewPreisAnzeinHeiten { get; set; }
        public Int32? SMVertrArtPerioden { get; set; }
        /// <summary>
        /// Lower-case bool is Boolean. This column is NOT NULL, unlike the Boolean? flags around
        /// it.
        /// </summary>
        public bool VaterSNAutomatisch { get; set; }
        /// <summary>
        /// The column name is given in the same upper-case spelling as the property, which fixes it
        /// even if the property is renamed.
        /// </summary>
        [Column("SMVERTRAGIDSNSTATISTIK")]
        [StringLength(32)]
        public String SMVERTRAGIDSNSTATISTIK { get; set; }
        /// <summary>
        /// [Unicode(false)] maps this column as non-Unicode text, for example varchar on SQL
        /// Server. It is the only string property in the class with that setting, and the rest use
        /// the provider's Unicode default.
        /// </summary>
        [StringLength(32)]
        [Unicode(false)]
        public String ProdStuID { get; set; }
    }
}
