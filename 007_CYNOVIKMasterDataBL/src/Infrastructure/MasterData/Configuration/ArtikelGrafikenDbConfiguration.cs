/*
 * Maps ArtikelGrafikenDb onto its table for Entity Framework Core. It sets a generated
 * 14-character key, identifier column lengths and UpdateCnt as the concurrency token, plus a
 * many-to-one link to Artikel through ArtID.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class ArtikelGrafikenDbConfiguration : IEntityTypeConfiguration<ArtikelGrafikenDb>
{
    public void Configure(EntityTypeBuilder<ArtikelGrafikenDb> builder)
    {
        builder.ToTable(DbConstants.TableName.ARTIKELGRAFIKEN);
        builder.HasKey(q => q.ID);

        builder.Property(q => q.ArtID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        // GrafDefID, GrafikID and ArtMatrixID get no relationship here, and only ArtID is modelled
        // as a foreign key.
        builder.Property(q => q.GrafDefID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        builder.Property(q => q.GrafikID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        builder.Property(q => q.FirmaID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(3);

        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();

        builder.Property(q => q.CreateUser).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        builder.Property(q => q.UpdateUser).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        // The key is configured after the other properties, which is harmless because the builder
        // only records metadata. ID lives in column ArtGrafID and is filled by the value generator
        // when an entity is added with ID at its default value.
        builder.Property(q => q.ID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14).HasColumnName("ArtGrafID").
            HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(q => q.ArtMatrixID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
    }
}
