/*
 * Maps ArtikelLagerDatenDb onto the ARTIKELLAGERDATEN table for Entity Framework Core. A row
 * belongs to a FirmaID, an Artid and an ArtMatrixID. It holds Letzter and VLetzter date and price
 * columns for Ek, Vk and Ba, plus Letzter and VLetzter supplier IDs for Ek. Configure moves these
 * onto ArtLagDat-prefixed columns, fixes Char widths for every ID, and ties Artid to Artikel_Artid
 * through a one-way relationship.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class ArtikelLagerDatenDbConfiguration : IEntityTypeConfiguration<ArtikelLagerDatenDb>
    {
        public void Configure(EntityTypeBuilder<ArtikelLagerDatenDb> builder)
        {
            builder.ToTable("ARTIKELLAGERDATEN");

            builder.HasKey(q => q.ID);

            // RadixNewIdValueGenerator fills an unset ID when the entity is added. The key is
            // stored as Char(14) in ArtLagDatID.
            builder.Property(q => q.ID).HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>().HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtLagDatID");
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.Artid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
            // These date and price properties get only a column name. Their store type is left to
            // the provider's default for each property's CLR type.
            builder.Property(q => q.LetzterEkDatum).HasColumnName("ArtLagDatLetzterEkDatum");
            builder.Property(q => q.VLetzterEkDatum).HasColumnName("ArtLagDatVLetzterEkDatum");
            builder.Property(q => q.LetzterEkPreis).HasColumnName("ArtLagDatLetzterEkPreis");
            builder.Property(q => q.VLetzterEkPreis).HasColumnName("ArtLagDatVLetzterEkPreis");
            // The supplier IDs share the Char(14) width of the other key columns. No relationship
            // is configured for them, so EF Core treats them as plain values.
            builder.Property(q => q.LetzterEkLiefID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtLagDatletzterEkLiefID");
            builder.Property(q => q.VLetzterEkLiefID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtLagDatVLetzterEkLiefID");
            builder.Property(q => q.LetzterVkDatum).HasColumnName("ArtLagDatLetzterVkDatum");
            builder.Property(q => q.VLetzterVkDatum).HasColumnName("ArtLagDatVLetzterVkDatum");
            builder.Property(q => q.LetzterVkPreis).HasColumnName("ArtLagDatLetzterVkPreis");
            builder.Property(q => q.VLetzterVkPreis).HasColumnName("ArtLagDatVLetzterVkPreis");
            builder.Property(q => q.LetzterBaDatum).HasColumnName("ArtLagDatLetzterBaDatum");
            builder.Property(q => q.VLetzterBaDatum).HasColumnName("ArtLagDatVLetzterBaDatum");
            builder.Property(q => q.LetzterBaPreis).HasColumnName("ArtLagDatLetzterBaPreis");
            builder.Property(q => q.VLetzterBaPreis).HasColumnName("ArtLagDatVLetzterBaPreis");
            // UpdateCnt is checked in the WHERE clause of updates and deletes. A stale value makes
            // SaveChanges throw DbUpdateConcurrencyException instead of overwriting another
            // writer's change.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            // LagerBewID has a width but no relationship, so it stays a plain column.
            builder.Property(q => q.LagerBewID).HasColumnType("Char").HasMaxLength(14);

            //Relation
            builder
                .HasOne(q => q.Artikel_Artid)
                .WithMany()
                .HasForeignKey(q => q.Artid);
        }
    }
}
