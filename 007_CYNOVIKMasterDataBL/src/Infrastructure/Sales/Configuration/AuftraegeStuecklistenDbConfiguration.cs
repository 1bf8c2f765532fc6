/*
 * Maps the AuftraegeStuecklistenDb entity onto the AUFTRAEGESTUECKLISTEN table for Entity
 * Framework Core. Configure sets the table name and a single-column key whose values come from
 * RadixNewIdValueGenerator. It gives fixed-width Char types to the ID-like columns and Varchar2
 * types and lengths to the text columns, and renames most scalar properties to columns prefixed
 * with "AufStu". It marks UpdateCnt as the optimistic concurrency token and declares six
 * many-to-one relationships through explicit foreign keys. Properties not named here follow EF
 * conventions, so their column names equal their property names.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

/// <summary>
/// EF Core calls Configure once while it builds the model, when this configuration is applied to
/// the model builder, not on each query.
/// </summary>
public class AuftraegeStuecklistenDbConfiguration : IEntityTypeConfiguration<AuftraegeStuecklistenDb>
{
    public void Configure(EntityTypeBuilder<AuftraegeStuecklistenDb> builder)
    {
        // The table name is given explicitly, so it does not depend on the entity class name or on
        // any naming convention.
        builder.ToTable("AUFTRAEGESTUECKLISTEN");

        // The anonymous object holds one member, so the key is the single ID column. Adding a
        // member to it would turn the key into a composite key.
        builder.HasKey(q => new
        {
            q.ID
        });

        // The key is stored as a 14-character Char column named AufStuID. RadixNewIdValueGenerator
        // assigns its value when an entity is added with ID still at its default, so new rows need
        // no ID set by the caller. Most foreign-key columns below use the same Char(14) shape, so
        // their values line up with keys of this form.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnName("AufStuID");
        // FirmaID is only 3 characters wide, unlike the 14-character IDs around it. Values longer
        // than 3 characters are rejected by the database, not by EF.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.AufBewID).HasColumnType("Char").HasMaxLength(14);
        // Where no column type is given, as here, the provider picks the database type from the
        // property's CLR type, and only the column name is overridden.
        builder.Property(q => q.Position).HasColumnName("AufStuPosition");
        builder.Property(q => q.LagerSchabID).HasColumnType("Char").HasMaxLength(14);
        // No relationship is configured for DepotID, ArtMatrixID or StuID in this file, so here
        // they map as plain columns without navigations.
        builder.Property(q => q.DepotID).HasColumnType("Char").HasMaxLength(14);
        // Varchar2 columns hold variable-length text. HasMaxLength(20) sets the column size, and
        // EF itself does not check the length when saving.
        builder.Property(q => q.Stellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AufStuStellplatz");
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.StuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MassIDVPK1).HasColumnType("Char").HasMaxLength(14);
        // The VPK1 and VPK2 groups each map a unit ID, quantity, stock quantity and conversion
        // column with matching suffixes. A change to one group usually has a counterpart in the
        // other.
        builder.Property(q => q.MengeVPK1).HasColumnName("AufStuMengeVPK1");
        builder.Property(q => q.LagerMengeVPK1).HasColumnName("AufStuLagerMengeVPK1");
        builder.Property(q => q.UmrechnungVPK1).HasColumnName("AufStuUmrechnungVPK1");
        builder.Property(q => q.MassIDVPK2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MengeVPK2).HasColumnName("AufStuMengeVPK2");
        builder.Property(q => q.LagerMengeVPK2).HasColumnName("AufStuLagerMengeVPK2");
        builder.Property(q => q.UmrechnungVPK2).HasColumnName("AufStuUmrechnungVPK2");
        builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Menge).HasColumnName("AufStuMenge");
        builder.Property(q => q.LagerMenge).HasColumnName("AufStuLagerMenge");
        builder.Property(q => q.MengeGeliefert).HasColumnName("AufStuMengeGeliefert");
        builder.Property(q => q.MengeArt).HasColumnName("AufStuMengeArt");
        builder.Property(q => q.MengeFaktor).HasColumnName("AufStuMengeFaktor");
        builder.Property(q => q.PreisMass).HasColumnName("AufStuPreisMass");
        builder.Property(q => q.PreisEinheit).HasColumnName("AufStuPreisEinheit");
        builder.Property(q => q.PreisOW).HasColumnName("AufStuPreisOW");
        builder.Property(q => q.PreisHW).HasColumnName("AufStuPreisHW");
        builder.Property(q => q.GesamtPreisOW).HasColumnName("AufStuGesamtPreisOW");
        builder.Property(q => q.GesamtPreisHW).HasColumnName("AufStuGesamtPreisHW");
        builder.Property(q => q.ZeilenRabatt1).HasColumnName("AufStuZeilenRabatt1");
        builder.Property(q => q.ZeilenRabatt2).HasColumnName("AufStuZeilenRabatt2");
        builder.Property(q => q.ZeilenRabatt3).HasColumnName("AufStuZeilenRabatt3");
        builder.Property(q => q.ZeilenRabatt4).HasColumnName("AufStuZeilenRabatt4");
        builder.Property(q => q.ZeilenRabatt5).HasColumnName("AufStuZeilenRabatt5");
        builder.Property(q => q.ZeilenRabattAbsOW).HasColumnName("AufStuZeilenRabattAbsOW");
        builder.Property(q => q.ZeilenRabattAbsHW).HasColumnName("AufStuZeilenRabattAbsHW");
        builder.Property(q => q.WarenRabatt).HasColumnName("AufStuWarenRabatt");
        builder.Property(q => q.HerkunftPreisID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerkunftRabattID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisAktID).HasColumnType("Char").HasMaxLength(14);
        // EF adds the original UpdateCnt value to the WHERE clause of each UPDATE and DELETE. If
        // no row matches, SaveChanges throws DbUpdateConcurrencyException. EF does not change a
        // plain concurrency token itself, so conflicts are only detected if the value is changed
        // on every update.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        // CreateUser and UpdateUser keep their property names as column names, unlike the prefixed
        // columns around them.
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SortierDatum).HasColumnName("AufStuSortierDatum");
        builder.Property(q => q.EKPreisOW).HasColumnName("AufStuEKPreisOW");
        builder.Property(q => q.EKPreisHW).HasColumnName("AufStuEKPreisHW");
        builder.Property(q => q.EKPreisSuche).HasColumnName("AufStuEKPreisSuche");
        builder.Property(q => q.EKPreisProzTyp).HasColumnName("AufStuEKPreisProzTyp");
        builder.Property(q => q.EKPreisProzent).HasColumnName("AufStuEKPreisProzent");
        builder.Property(q => q.EKPreisAbsAufOW).HasColumnName("AufStuEKPreisAbsAufOW");
        builder.Property(q => q.EKPreisAnwendung).HasColumnName("AufStuEKPreisAnwendung");
        builder.Property(q => q.EKPreisBemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AufStuEKPreisBemerkung");
        builder.Property(q => q.LagerBuchung).HasColumnName("AufStuLagerBuchung");
        builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AufStuBemerkung");
        builder.Property(q => q.Erledigt).HasColumnName("AufStuErledigt");
        builder.Property(q => q.StplID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtResDurchfuehren).HasColumnName("AufStuArtResDurchfuehren");
        builder.Property(q => q.BestID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.BestBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Option1).HasColumnName("AufStuOption1");
        builder.Property(q => q.Option2).HasColumnName("AufStuOption2");
        builder.Property(q => q.Option3).HasColumnName("AufStuOption3");
        builder.Property(q => q.Option4).HasColumnName("AufStuOption4");
        builder.Property(q => q.Option5).HasColumnName("AufStuOption5");
        builder.Property(q => q.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.StdEKPreisOW).HasColumnName("AufStuStdEKPreisOW");
        builder.Property(q => q.StdEKPreisHW).HasColumnName("AufStuStdEKPreisHW");
        builder.Property(q => q.StandardZeile).HasColumnName("AufStuStandardZeile");
        builder.Property(q => q.AnfID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AnfBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.DokZustandStatus).HasColumnName("AufStuDokZustandStatus");
        builder.Property(q => q.FrageID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AufpreisProz).HasColumnName("AufStuAufpreisProz");
        builder.Property(q => q.Laenge).HasColumnName("AufStuLaenge");
        builder.Property(q => q.Breite).HasColumnName("AufStuBreite");
        builder.Property(q => q.LagerAusgangManuell).HasColumnName("AufStuLagerAusgangManuell");
        builder.Property(q => q.Markiert).HasColumnName("AufStuMarkiert");
        builder.Property(q => q.Typ).HasColumnName("AufStuTyp");
        builder.Property(q => q.FrageStuDetIDs).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AufStuFrageStuDetIDs");
        builder.Property(q => q.TonerEingebaut).HasColumnName("AufStuTonerEingebaut");
        builder.Property(q => q.KommMengeVPK1).HasColumnName("AufStuKommMengeVPK1").HasColumnName("AufStuKommMengeVPK1");
        builder.Property(q => q.KommMengeVPK2).HasColumnName("AufStuKommMengeVPK2").HasColumnName("AufStuKommMengeVPK2");
        builder.Property(q => q.KommMenge).HasColumnName("AufStuKommMenge").HasColumnName("AufStuKommMenge");
        // ZeilenText and ZeilenTextNoHTML both allow 4000 characters, so a value that fits one
        // column also fits the other.
        builder.Property(q => q.ZeilenText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AufStuZeilenText");
        builder.Property(q => q.ZeilenTextNoHTML).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AufStuZeilenTextNoHTML");
        builder.Property(q => q.MitArbZeitVgID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MitArbZeitVgIDVorg).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SonderPrBewIDEK).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SonderPrBewIDVK).HasColumnType("Char").HasMaxLength(14);

        // WithMany() is called without a navigation, so the principal side has no collection back
        // to these rows. Whether the relationship is required, and so which delete behaviour EF
        // applies by convention, follows from whether AufBewID is nullable.
        builder.HasOne(q => q.AuftraegeBewegungen)
            .WithMany()
            .HasForeignKey(q => q.AufBewID);

        builder.HasOne(q => q.LagerSchablonen)
            .WithMany()
            .HasForeignKey(q => q.LagerSchabID);

        builder.HasOne(q => q.Artikel)
            .WithMany()
            .HasForeignKey(q => q.ArtID);

        // Each of the three unit-ID columns gets its own relationship with an explicit foreign
        // key. This pairs every navigation with its column directly, so the pairing does not rest
        // on how EF would match names by convention.
        builder.HasOne(q => q.Masseinheiten_MassIDVPK1)
            .WithMany()
            .HasForeignKey(q => q.MassIDVPK1);

        builder.HasOne(q => q.Masseinheiten_MassIDVPK2)
            .WithMany()
            .HasForeignKey(q => q.MassIDVPK2);

        builder.HasOne(q => q.Masseinheiten)
            .WithMany()
            .HasForeignKey(q => q.MassID);
    }
}
