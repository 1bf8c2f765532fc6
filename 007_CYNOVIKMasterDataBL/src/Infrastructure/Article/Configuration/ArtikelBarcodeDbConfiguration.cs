/*
 * Maps the ArtikelBarcodeDb entity onto the ARTIKELBARCODE table for Entity Framework Core. Column
 * names, Char sizes, key generation and the concurrency token follow the same pattern as the other
 * article configurations. Each barcode row links to an article and to a unit-of-measure row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration;

public class ArtikelBarcodeDbConfiguration : IEntityTypeConfiguration<ArtikelBarcodeDb>
{
    public void Configure(EntityTypeBuilder<ArtikelBarcodeDb> builder)
    {
        builder.ToTable("ARTIKELBARCODE");
        builder.HasKey(e => e.ID);

        // The key is filled by RadixNewIdValueGenerator when a new entity is added with ID at its
        // default.
        builder.Property(e => e.ID)
        .HasColumnName("ArtBarcID")
        .HasColumnType("Char")
        .HasMaxLength(14)
        .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(e => e.FirmaID)
        .HasColumnType("Char")
        .HasMaxLength(3);

        builder.Property(e => e.ArtID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.ArtMatrixID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        // The barcode is stored in a Char(20) column.
        builder.Property(e => e.Barcode)
        .HasColumnName("ArtBarcBarcode")
        .HasColumnType("Char")
        .HasMaxLength(20);

        builder.Property(e => e.Position)
        .HasColumnName("ArtBarcPosition");

        // UpdateCnt guards updates and deletes. A stale value matches no row and raises
        // DbUpdateConcurrencyException.
        builder.Property(e => e.UpdateCnt)
        .IsConcurrencyToken();

        builder.Property(e => e.CreateUser)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.UpdateUser)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.ArtMassID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.Inaktiv)
        .HasColumnName("ArtBarcInaktiv");

        builder.Property(e => e.BarcodeTyp)
        .HasColumnName("ArtBarcBarcodeTyp");

        builder.Property(e => e.BarcodeDezimalstellen)
        .HasColumnName("ArtBarcBarcodeDezimalstellen");

        // The two foreign keys point to different principals, ArtikelDb through ArtID and
        // ArtikelMasseinheitenDb through ArtMassID, and neither has an inverse collection.
        builder.HasOne<ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        builder.HasOne<ArtikelMasseinheitenDb>(q => q.ArtikelMasseinheiten).WithMany().HasForeignKey(q => q.ArtMassID);
    }
}
