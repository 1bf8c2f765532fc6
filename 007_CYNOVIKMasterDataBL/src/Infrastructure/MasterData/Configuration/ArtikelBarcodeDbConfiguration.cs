/*
 * Maps the article barcode entity onto the ARTIKELBARCODE table for Entity Framework Core when the
 * model is built: key, renamed columns, fixed-width Char columns with lengths, a concurrency
 * token, and references to article and unit-of-measure rows.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class ArtikelBarcodeDbConfiguration : IEntityTypeConfiguration<ArtikelBarcodeDb>
{
    public void Configure(EntityTypeBuilder<ArtikelBarcodeDb> builder)
    {
        builder.ToTable("ARTIKELBARCODE");

        // The anonymous object has one member, so this is a single-column key on ID.
        builder.HasKey(x => new
        {
            x.ID
        });

        // New rows get their ArtBarcID from RadixNewIdValueGenerator instead of from the database.
        builder.Property(e => e.ID)
            .HasColumnName("ArtBarcID").HasColumnType("Char").HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(e => e.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(e => e.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(e => e.Barcode).HasColumnName("ArtBarcBarcode")
            .HasColumnType("Char").HasMaxLength(20);
        builder.Property(e => e.Position).HasColumnName("ArtBarcPosition");
        // EF puts the loaded UpdateCnt into the WHERE clause of UPDATE and DELETE, so a row
        // changed meanwhile matches nothing and SaveChanges throws DbUpdateConcurrencyException.
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
        builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(e => e.ArtMassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(e => e.Inaktiv).HasColumnName("ArtBarcInaktiv");
        builder.Property(e => e.BarcodeTyp).HasColumnName("ArtBarcBarcodeTyp");
        builder.Property(e => e.BarcodeDezimalstellen).HasColumnName("ArtBarcBarcodeDezimalstellen");

        // WithMany() without an argument leaves ArtikelDb without a collection of its barcodes;
        // ArtID holds the link.
        builder.HasOne<ArtikelDb>(q => q.Artikel)
            .WithMany()
            .HasForeignKey(q => q.ArtID);

        // ArtMassID links to the unit row the same way, with no collection on that side.
        builder.HasOne<ArtikelMasseinheitenDb>(q => q.ArtikelMasseinheiten)
            .WithMany()
            .HasForeignKey(q => q.ArtMassID);
    }
}
