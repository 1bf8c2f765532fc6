/*
 * Maps ArtikelGrafikenDb onto table ARTIKELGRAFIKEN, giving the key, Char lengths and a
 * concurrency check on UpdateCnt, and links ArtID to Artikel and GrafDefID to GrafikDefinitionen.
 * GrafikID gets no relationship and stays a plain column.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class ArtikelGrafikenDbConfiguration : IEntityTypeConfiguration<ArtikelGrafikenDb>
    {
        public void Configure(EntityTypeBuilder<ArtikelGrafikenDb> builder)
        {
            builder.ToTable("ARTIKELGRAFIKEN");

            builder.HasKey(c => new { c.ID });

            builder.Property(b => b.ArtID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.GrafDefID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.GrafikID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.FirmaID).HasColumnType("Char").HasMaxLength(3);

            builder.Property(b => b.UpdateCnt).IsConcurrencyToken();

            builder.Property(b => b.CreateUser).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);

            // Configured last, yet the order of these calls does not change the model; ID lives in
            // ArtGrafID, and new entities with a default ID get one from RadixNewIdValueGenerator.
            builder.Property(b => b.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtGrafID").HasValueGenerator<RadixNewIdValueGenerator>();

            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            builder.HasOne(q => q.GrafikDefinitionen).WithMany().HasForeignKey(q => q.GrafDefID);
        }
    }
}
