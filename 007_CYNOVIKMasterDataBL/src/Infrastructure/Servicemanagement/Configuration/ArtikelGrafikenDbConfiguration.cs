/*
 * Maps ArtikelGrafikenDb onto the ARTIKELGRAFIKEN table for Entity Framework Core, which calls
 * Configure once while it builds the model. The mapping sets a generated key, fixed-width Char
 * columns, an UpdateCnt concurrency token and a many-to-one link to ArtikelDb through ArtID.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class ArtikelGrafikenDbConfiguration : IEntityTypeConfiguration<ArtikelGrafikenDb>
{
    public void Configure(EntityTypeBuilder<ArtikelGrafikenDb> builder)
    {
        builder.ToTable("ARTIKELGRAFIKEN");
        builder.HasKey(nameof(ArtikelGrafikenDb.ID));
        builder.Property(nameof(ArtikelGrafikenDb.ArtID)).HasColumnType("Char").HasMaxLength(14);
        // The CLR property ID lives in column ArtGrafID, and RadixNewIdValueGenerator fills it
        // when an entity is added with the key still unset.
        builder.Property(nameof(ArtikelGrafikenDb.ID)).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtGrafID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(nameof(ArtikelGrafikenDb.GrafDefID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(ArtikelGrafikenDb.GrafikID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(ArtikelGrafikenDb.FirmaID)).HasColumnType("Char").HasMaxLength(3);
        // EF Core adds the loaded UpdateCnt to the WHERE clause of each UPDATE and DELETE, so a
        // row changed elsewhere in the meantime raises a concurrency exception.
        builder.Property(nameof(ArtikelGrafikenDb.UpdateCnt)).IsConcurrencyToken();
        builder.Property(nameof(ArtikelGrafikenDb.CreateUser)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(ArtikelGrafikenDb.UpdateUser)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(ArtikelGrafikenDb.ArtMatrixID)).HasColumnType("Char").HasMaxLength(14);
        builder.HasOne<ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
    }
}
