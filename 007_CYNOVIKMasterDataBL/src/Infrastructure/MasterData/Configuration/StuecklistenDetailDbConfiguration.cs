/*
 * Maps the entity StuecklistenDetailDb onto the Oracle table STUECKLISTENDETAIL for Entity
 * Framework Core. EF Core calls Configure while it builds the model. Each builder call adds to
 * that model: the table and key, column names, Oracle store types and lengths, a concurrency
 * token, and ten many-to-one links to other entities. Every read, insert and update of these rows
 * goes through the resulting mapping, so a column name or type here must match the real table or
 * those statements fail.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;



/// <summary>
/// Holds no state, so a single instance can configure the entity type whenever the model is built.
/// </summary>
public class StuecklistenDetailDbConfiguration : IEntityTypeConfiguration<StuecklistenDetailDb>
{
    
	public void Configure(EntityTypeBuilder<StuecklistenDetailDb> builder)
	{

        // Every property configured below maps to a column of this single table.
        builder.ToTable("STUECKLISTENDETAIL");
        // ID is the only primary key column. EF Core tracks each loaded row by it, so one context
        // cannot track two instances that share an ID.
        builder.HasKey(c => c.ID);
        
        // The key is a fixed 14-character Char column named StuDetID. When a new entity is added
        // with ID still at its default, EF Core asks RadixNewIdValueGenerator for a value, so
        // callers need not set it. The other 14-character Char columns below have the same width,
        // and most of them serve as foreign keys in the relationships at the end.
        builder.Property(c => c.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("StuDetID").HasValueGenerator<RadixNewIdValueGenerator>();
        // FirmaID is three characters wide. Properties without HasColumnName, like this one, keep
        // the column name EF Core derives by convention from the property name.
        builder.Property(c => c.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(c => c.StuID).HasColumnType("Char").HasMaxLength(14);
        // Scalar properties such as Position get only a column name here, so their store type
        // comes from the CLR type through the provider's defaults.
        builder.Property(c => c.Position).HasColumnName("StuDetPosition");
        builder.Property(c => c.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
        // The quantity fields come in three sets. VPK1 and VPK2 each pair a unit ID (MassIDVPK1,
        // MassIDVPK2) with a Menge and an Umrechnung value, and MassID with Menge forms the third
        // set. Each unit ID has its own navigation further down.
        builder.Property(c => c.MassIDVPK1).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.MengeVPK1).HasColumnName("StuDetMengeVPK1");
        builder.Property(c => c.UmrechnungVPK1).HasColumnName("StuDetUmrechnungVPK1");
        builder.Property(c => c.MassIDVPK2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.MengeVPK2).HasColumnName("StuDetMengeVPK2");
        builder.Property(c => c.UmrechnungVPK2).HasColumnName("StuDetUmrechnungVPK2");
        builder.Property(c => c.MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.Menge).HasColumnName("StuDetMenge");
        builder.Property(c => c.MengeArt).HasColumnName("StuDetMengeArt");
        builder.Property(c => c.ExplosionVorschlag).HasColumnName("StuDetExplosionVorschlag");
        builder.Property(c => c.PreisFaktor).HasColumnName("StuDetPreisFaktor");
        builder.Property(c => c.GewichtFaktor).HasColumnName("StuDetGewichtFaktor");
        // Varchar2 columns hold bounded text. Zeichnung, Abmessung and Profil allow 20 characters,
        // the StrOption fields and MengenFormel allow 500, and each Bemerkung field allows 4000,
        // the usual Oracle Varchar2 ceiling.
        builder.Property(c => c.Zeichnung).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("StuDetZeichnung");
        builder.Property(c => c.Abmessung).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("StuDetAbmessung");
        builder.Property(c => c.Profil).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("StuDetProfil");
        builder.Property(c => c.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("StuDetBemerkung");
        // UpdateCnt is a concurrency token. EF Core puts its originally read value into the WHERE
        // clause of each UPDATE and DELETE for the row. If another writer has changed it and no
        // row matches, SaveChanges throws DbUpdateConcurrencyException instead of overwriting the
        // other change.
        builder.Property(c => c.UpdateCnt).IsConcurrencyToken();
        builder.Property(c => c.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.Reihenfolge).HasColumnName("StuDetReihenfolge");
        builder.Property(c => c.Bemerkung2).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("StuDetBemerkung2");
        builder.Property(c => c.MengeFaktor).HasColumnName("StuDetMengeFaktor");
        builder.Property(c => c.Bemerkung3).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("StuDetBemerkung3");
        builder.Property(c => c.Bemerkung4).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("StuDetBemerkung4");
        builder.Property(c => c.UebernahmeSN).HasColumnName("StuDetUebernahmeSN");
        builder.Property(c => c.StplID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.Snid).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.ZeilenRabatt1).HasColumnName("StuDetZeilenRabatt1");
        builder.Property(c => c.ZeilenRabatt2).HasColumnName("StuDetZeilenRabatt2");
        builder.Property(c => c.ZeilenRabatt3).HasColumnName("StuDetZeilenRabatt3");
        builder.Property(c => c.ZeilenRabatt4).HasColumnName("StuDetZeilenRabatt4");
        builder.Property(c => c.ZeilenRabatt5).HasColumnName("StuDetZeilenRabatt5");
        builder.Property(c => c.WarenRabatt).HasColumnName("StuDetWarenRabatt");
        builder.Property(c => c.FixeZeile).HasColumnName("StuDetFixeZeile");
        builder.Property(c => c.MengeNetto).HasColumnName("StuDetMengeNetto");
        builder.Property(c => c.AusschussProz).HasColumnName("StuDetAusschussProz");
        builder.Property(c => c.FrageID).HasColumnType("Char").HasMaxLength(14);
        // Clob columns take text with no length limit set here. FrageFilter, ArtikelFilter and
        // EigFilter use this type, unlike the bounded Varchar2 fields.
        builder.Property(c => c.FrageFilter).HasColumnType("Clob").HasColumnName("StuDetFrageFilter");
        builder.Property(c => c.FrageVorschlag).HasColumnName("StuDetFrageVorschlag");
        // The five-slot groups NumOption, Option, StrOption and DatumOption each map one property
        // per slot to a StuDet-prefixed column. Only the StrOption slots get an explicit type and
        // length.
        builder.Property(c => c.NumOption1).HasColumnName("StuDetNumOption1");
        builder.Property(c => c.NumOption2).HasColumnName("StuDetNumOption2");
        builder.Property(c => c.NumOption3).HasColumnName("StuDetNumOption3");
        builder.Property(c => c.NumOption4).HasColumnName("StuDetNumOption4");
        builder.Property(c => c.NumOption5).HasColumnName("StuDetNumOption5");
        builder.Property(c => c.AufpreisProz).HasColumnName("StuDetAufpreisProz");
        builder.Property(c => c.StplIDProduktion).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.Option1).HasColumnName("StuDetOption1");
        builder.Property(c => c.Option2).HasColumnName("StuDetOption2");
        builder.Property(c => c.Option3).HasColumnName("StuDetOption3");
        builder.Property(c => c.Option4).HasColumnName("StuDetOption4");
        builder.Property(c => c.Option5).HasColumnName("StuDetOption5");
        builder.Property(c => c.StrOption1).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("StuDetStrOption1");
        builder.Property(c => c.StrOption2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("StuDetStrOption2");
        builder.Property(c => c.StrOption3).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("StuDetStrOption3");
        builder.Property(c => c.StrOption4).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("StuDetStrOption4");
        builder.Property(c => c.StrOption5).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("StuDetStrOption5");
        builder.Property(c => c.DatumOption1).HasColumnName("StuDetDatumOption1");
        builder.Property(c => c.DatumOption2).HasColumnName("StuDetDatumOption2");
        builder.Property(c => c.DatumOption3).HasColumnName("StuDetDatumOption3");
        builder.Property(c => c.DatumOption4).HasColumnName("StuDetDatumOption4");
        builder.Property(c => c.DatumOption5).HasColumnName("StuDetDatumOption5");
        builder.Property(c => c.Typ).HasColumnName("StuDetTyp");
        // VaterStuDetID is mapped here only as a 14-character column; this method configures no
        // navigation for it.
        builder.Property(c => c.VaterStuDetID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.PreisGewichtBerechnen).HasColumnName("StuDetPreisGewichtBerechnen");
        builder.Property(c => c.MengenRundungsArt).HasColumnName("StuDetMengenRundungsArt");
        builder.Property(c => c.MengenFormel).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("StuDetMengenFormel");
        builder.Property(c => c.ArtikelFilter).HasColumnType("Clob").HasColumnName("StuDetArtikelFilter");
        builder.Property(c => c.ArtikelFilterAutoExec).HasColumnName("StuDetArtikelFilterAutoExec");
        builder.Property(c => c.EigFilter).HasColumnType("Clob").HasColumnName("StuDetEigFilter");
        builder.Property(c => c.MitArbZeitVgID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.MitArbZeitVgIDVorg).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.Provisorisch).HasColumnName("StuDetProvisorisch");
        builder.Property(c => c.FrageFilterAusschluss).HasColumnName("StuDetFrageFilterAusschluss");
        builder.Property(c => c.FrageFKonfigNichtBerueck).HasColumnName("StuDetFrageFKonfigNichtBerueck");
        // Each relationship below is many-to-one: a detail row points to one principal through the
        // named foreign key. WithMany() with no argument gives the principal no collection back to
        // its details. Whether a link is required depends on the nullability of the foreign-key
        // property, which this method does not set.
        builder.HasOne<StuecklistenDb>(q => q.Stuecklisten).WithMany().HasForeignKey(q => q.StuID);
        builder.HasOne<ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        // MasseinheitenDb is referenced three times here. StellplaetzeDb and
        // MitarbeiterZeitenVorgaengeDb are referenced twice each. Every such link names its own
        // navigation and foreign key, so EF Core keeps them as separate relationships rather than
        // merging them into one.
        builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_MassIDVPK1).WithMany().HasForeignKey(q => q.MassIDVPK1);
        builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_MassIDVPK2).WithMany().HasForeignKey(q => q.MassIDVPK2);
        builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
        builder.HasOne<StellplaetzeDb>(q => q.Stellplaetze).WithMany().HasForeignKey(q => q.StplID);
        builder.HasOne<SeriennummernDb>(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
        builder.HasOne<StellplaetzeDb>(q => q.Stellplaetze_StplIDProduktion).WithMany().HasForeignKey(q => q.StplIDProduktion);
        builder.HasOne<MitarbeiterZeitenVorgaengeDb>(q => q.MitarbeiterZeitenVorgaenge).WithMany().HasForeignKey(q => q.MitArbZeitVgID);
        builder.HasOne<MitarbeiterZeitenVorgaengeDb>(q => q.MitarbeiterZeitenVorgaenge_MitArbZeitVgIDVorg).WithMany().HasForeignKey(q => q.MitArbZeitVgIDVorg);

	}

}
