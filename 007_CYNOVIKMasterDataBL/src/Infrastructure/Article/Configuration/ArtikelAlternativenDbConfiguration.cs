/*
 * Maps the ArtikelAlternativenDb entity onto the ARTIKELALTERNATIVEN table for Entity Framework
 * Core. EF calls Configure while building the model, and the settings decide column names,
 * database types and lengths, key generation and optimistic concurrency. Properties without
 * HasColumnName keep a column named after the property by convention. Each row links two articles,
 * each through its own foreign key into ArtikelDb.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration;

public class ArtikelAlternativenDbConfiguration : IEntityTypeConfiguration<ArtikelAlternativenDb>
{
    public void Configure(EntityTypeBuilder<ArtikelAlternativenDb> builder)
    {
        builder.ToTable("ARTIKELALTERNATIVEN");
        builder.HasKey(e => e.ID);

        // EF runs RadixNewIdValueGenerator only for an added entity whose ID still holds its CLR
        // default. That gives the row its key before the insert, so the generated value has to fit
        // the 14-character Char column.
        builder.Property(e => e.ID)
        .HasColumnName("ArtAltID")
        .HasColumnType("Char")
        .HasMaxLength(14)
        .HasValueGenerator<RadixNewIdValueGenerator>();

        // Without HasColumnName, FirmaID and the other ID columns below keep their property names,
        // so renaming one of these properties renames the column EF expects.
        builder.Property(e => e.FirmaID)
        .HasColumnType("Char")
        .HasMaxLength(3);

        builder.Property(e => e.ArtID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.ArtMatrixID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.ArtAltArtID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.ArtAltArtMatrixID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        // No column type is set for this property or the option columns below, so the provider
        // picks one from the property's CLR type.
        builder.Property(e => e.ErsatzArtikel)
        .HasColumnName("ArtAltErsatzArtikel");

        builder.Property(e => e.Bemerkung)
        .HasColumnName("ArtAltBemerkung")
        .HasColumnType("Varchar2")
        .HasMaxLength(500);

        // EF adds the original UpdateCnt value to the WHERE clause of each UPDATE and DELETE. If
        // another writer changed the row first, no row matches and SaveChanges throws
        // DbUpdateConcurrencyException.
        builder.Property(e => e.UpdateCnt)
        .IsConcurrencyToken();

        builder.Property(e => e.CreateUser)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.UpdateUser)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.Typ)
        .HasColumnName("ArtAltTyp");

        builder.Property(e => e.Folge)
        .HasColumnName("ArtAltFolge");

        builder.Property(e => e.FaktorStartLaufzeit)
        .HasColumnName("ArtAltFaktorStartLaufzeit");

        builder.Property(e => e.FaktorDispo)
        .HasColumnName("ArtAltFaktorDispo");

        builder.Property(e => e.AutoVorschlagVK)
        .HasColumnName("ArtAltAutoVorschlagVK");

        builder.Property(e => e.FaktorVorschlagVK)
        .HasColumnName("ArtAltFaktorVorschlagVK");

        builder.Property(e => e.StandardToner)
        .HasColumnName("ArtAltStandardToner");

        builder.Property(e => e.Option1)
        .HasColumnName("ArtAltOption1");

        builder.Property(e => e.Option2)
        .HasColumnName("ArtAltOption2");

        builder.Property(e => e.Option3)
        .HasColumnName("ArtAltOption3");

        builder.Property(e => e.Option4)
        .HasColumnName("ArtAltOption4");

        builder.Property(e => e.Option5)
        .HasColumnName("ArtAltOption5");

        builder.Property(e => e.NumOption1)
        .HasColumnName("ArtAltNumOption1");

        builder.Property(e => e.NumOption2)
        .HasColumnName("ArtAltNumOption2");

        builder.Property(e => e.NumOption3)
        .HasColumnName("ArtAltNumOption3");

        builder.Property(e => e.NumOption4)
        .HasColumnName("ArtAltNumOption4");

        builder.Property(e => e.NumOption5)
        .HasColumnName("ArtAltNumOption5");

        // The five StrOption columns use Varchar2(500), which is variable length, unlike the
        // fixed-size Char ID columns.
        builder.Property(e => e.StrOption1)
        .HasColumnName("ArtAltStrOption1")
        .HasColumnType("Varchar2")
        .HasMaxLength(500);

        builder.Property(e => e.StrOption2)
        .HasColumnName("ArtAltStrOption2")
        .HasColumnType("Varchar2")
        .HasMaxLength(500);

        builder.Property(e => e.StrOption3)
        .HasColumnName("ArtAltStrOption3")
        .HasColumnType("Varchar2")
        .HasMaxLength(500);

        builder.Property(e => e.StrOption4)
        .HasColumnName("ArtAltStrOption4")
        .HasColumnType("Varchar2")
        .HasMaxLength(500);

        builder.Property(e => e.StrOption5)
        .HasColumnName("ArtAltStrOption5")
        .HasColumnType("Varchar2")
        .HasMaxLength(500);

        builder.Property(e => e.DatumOption1)
        .HasColumnName("ArtAltDatumOption1");

        builder.Property(e => e.DatumOption2)
        .HasColumnName("ArtAltDatumOption2");

        builder.Property(e => e.DatumOption3)
        .HasColumnName("ArtAltDatumOption3");

        builder.Property(e => e.DatumOption4)
        .HasColumnName("ArtAltDatumOption4");

        builder.Property(e => e.DatumOption5)
        .HasColumnName("ArtAltDatumOption5");

        // Both relationships have the same principal type and no inverse navigation. They must be
        // declared one by one so each navigation binds to its own key: Artikel through ArtID, and
        // Artikel_ArtAltArtID through ArtAltArtID.
        builder.HasOne<ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        builder.HasOne<ArtikelDb>(q => q.Artikel_ArtAltArtID).WithMany().HasForeignKey(q => q.ArtAltArtID);
    }
}
