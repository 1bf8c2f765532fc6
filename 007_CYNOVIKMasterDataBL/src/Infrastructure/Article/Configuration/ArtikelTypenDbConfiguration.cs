/*
 * Maps the article type entity onto ARTIKELTYPEN for EF Core. It declares Char ID columns,
 * ArtTyp-prefixed column names for the type's settings, a concurrency token and a link to the
 * classification entity. That link reuses the primary key itself as the foreign key.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration;

public class ArtikelTypenDbConfiguration : IEntityTypeConfiguration<ArtikelTypenDb>
{
    public void Configure(EntityTypeBuilder<ArtikelTypenDb> builder)
    {
        builder.ToTable("ARTIKELTYPEN");

        builder.HasKey(q => q.ID);

        // The key is stored in the KlaID column, not in an ArtTyp-prefixed column. The value
        // generator only supplies a value when the ID is left at its default.
        builder.Property(q => q.ID).HasColumnName("KlaID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.ArtikelTyp).HasColumnName("ArtTypArtikelTyp");

        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AufVaterSNbuchen).HasColumnName("ArtTypAufVaterSNbuchen");
        builder.Property(q => q.SNHerstellerPflichtImEK).HasColumnName("ArtTypSNHerstellerPflichtImEK");
        builder.Property(q => q.SNBarcodeKontrollziffer).HasColumnName("ArtTypSNBarcodeKontrollziffer");
        builder.Property(q => q.SNBarcodeLaenge).HasColumnName("ArtTypSNBarcodeLaenge");
        builder.Property(q => q.SNBarcodeBasis).HasColumnName("ArtTypSNBarcodeBasis");
        builder.Property(q => q.StuecklisteAnlegen).HasColumnName("ArtTypStuecklisteAnlegen");
        // EF Core uses this column name verbatim in SQL, so the spelling SNGenenerateMakro must
        // match the database column exactly.
        builder.Property(q => q.SNGenenerateMakro).HasColumnName("ArtTypSNGenenerateMakro").HasColumnType("Varchar2").HasMaxLength(4000);


        // HasForeignKey on ID makes the primary key double as the foreign key, so each row's ID
        // must equal an existing KlassifizierungenDb key. Because WithMany() has no navigation,
        // KlassifizierungenDb has no collection back to article types.
        builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen)
            .WithMany().HasForeignKey(q => q.ID);
    }
}
