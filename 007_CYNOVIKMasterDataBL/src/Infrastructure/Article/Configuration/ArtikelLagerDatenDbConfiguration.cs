/*
 * Maps ArtikelLagerDatenDb onto table ARTIKELLAGERDATEN, holding dates, prices and a supplier ID
 * for the Ek, Vk and Ba entries of one article, each with a V-prefixed twin. It sets the generated
 * key, the UpdateCnt concurrency check and links to Artikel and LagerBewegungen.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class ArtikelLagerDatenDbConfiguration : IEntityTypeConfiguration<ArtikelLagerDatenDb>
    {
        public void Configure(EntityTypeBuilder<ArtikelLagerDatenDb> builder)
        {
            builder.ToTable("ARTIKELLAGERDATEN");

            builder.HasKey(c => new { c.ID });

            builder.Property(b => b.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtLagDatID").HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(b => b.FirmaID).HasColumnType("Char").HasMaxLength(3);

            // The property is spelled Artid here, and the relationship below uses that same
            // spelling as its foreign key.
            builder.Property(b => b.Artid).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);

            // Each date, price and supplier field comes in a pair, the plain one and its
            // V-prefixed twin, and every member maps to a column with the ArtLagDat prefix.
            builder.Property(b => b.LetzterEkDatum).HasColumnName("ArtLagDatLetzterEkDatum");

            builder.Property(b => b.VLetzterEkDatum).HasColumnName("ArtLagDatVLetzterEkDatum");

            builder.Property(b => b.LetzterEkPreis).HasColumnName("ArtLagDatLetzterEkPreis");

            builder.Property(b => b.VLetzterEkPreis).HasColumnName("ArtLagDatVLetzterEkPreis");

            // LetzterEkLiefID and VLetzterEkLiefID are Char 14 columns with no relationship
            // configured, so EF neither joins them to a supplier entity nor creates a foreign key
            // for them.
            builder.Property(b => b.LetzterEkLiefID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtLagDatletzterEkLiefID");

            builder.Property(b => b.VLetzterEkLiefID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtLagDatVLetzterEkLiefID");

            builder.Property(b => b.LetzterVkDatum).HasColumnName("ArtLagDatLetzterVkDatum");

            builder.Property(b => b.VLetzterVkDatum).HasColumnName("ArtLagDatVLetzterVkDatum");

            builder.Property(b => b.LetzterVkPreis).HasColumnName("ArtLagDatLetzterVkPreis");

            builder.Property(b => b.VLetzterVkPreis).HasColumnName("ArtLagDatVLetzterVkPreis");

            builder.Property(b => b.LetzterBaDatum).HasColumnName("ArtLagDatLetzterBaDatum");

            builder.Property(b => b.VLetzterBaDatum).HasColumnName("ArtLagDatVLetzterBaDatum");

            builder.Property(b => b.LetzterBaPreis).HasColumnName("ArtLagDatLetzterBaPreis");

            builder.Property(b => b.VLetzterBaPreis).HasColumnName("ArtLagDatVLetzterBaPreis");

            // UpdateCnt's original value must still match in the database at save time, otherwise
            // SaveChanges throws DbUpdateConcurrencyException.
            builder.Property(b => b.UpdateCnt).IsConcurrencyToken();

            builder.Property(b => b.CreateUser).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.LagerBewID).HasColumnType("Char").HasMaxLength(14);

            // The navigation is named Artikel_Artid, and WithMany() leaves Artikel without a
            // collection of these rows; LagerBewID links each row to one LagerBewegungen entry.
            builder.HasOne(q => q.Artikel_Artid).WithMany().HasForeignKey(q => q.Artid);
            builder.HasOne(q => q.LagerBewegungen).WithMany().HasForeignKey(q => q.LagerBewID);
        }
    }
}
