/*
 * Maps the ArtikelReservierungenDb entity onto the ARTIKELRESERVIERUNGEN table for Entity
 * Framework Core. It follows the same pattern as the article-number mapping: a generated CHAR(14)
 * key, ArtRes-prefixed column names for the quantity and date fields, UpdateCnt as the concurrency
 * token, and one-way links to Artikel and Depots.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class ArtikelReservierungenDbConfiguration : IEntityTypeConfiguration<ArtikelReservierungenDb>
    {
        public void Configure(EntityTypeBuilder<ArtikelReservierungenDb> builder)
        {
            builder.ToTable("ARTIKELRESERVIERUNGEN");

            builder
            .HasKey("ID");
            // The key column ArtResID is filled by RadixNewIdValueGenerator when an entity is
            // added without a key value. Values longer than 14 characters fail in the database.
            builder
            .Property("ID")
            .HasColumnName("ArtResID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();
            builder
            .Property(x => x.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);
            builder
            .Property(x => x.ArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.ArtMatrixID)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.DepotID)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.Datum)
            .HasColumnName("ArtResDatum");
            builder
            .Property(x => x.AufMenge)
            .HasColumnName("ArtResAufMenge");
            builder
            .Property(x => x.BestMenge)
            .HasColumnName("ArtResBestMenge");
            builder
            .Property(x => x.ProdAusMenge)
            .HasColumnName("ArtResProdAusMenge");
            builder
            .Property(x => x.ProdEinMenge)
            .HasColumnName("ArtResProdEinMenge");
            // A stale UpdateCnt makes the UPDATE or DELETE match no row, so SaveChanges throws
            // DbUpdateConcurrencyException.
            builder
            .Property(x => x.UpdateCnt)
            .IsConcurrencyToken();
            builder
            .Property(x => x.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.BestMengeFrei)
            .HasColumnName("ArtResBestMengeFrei");
            builder
            .Property(x => x.ProdEinMengeFrei)
            .HasColumnName("ArtResProdEinMengeFrei");
            
            // Both links are one-way. Artikel and Depots get no collection of reservations, and
            // ArtID and DepotID are the foreign keys.
            builder
                .HasOne(q => q.Artikel)
                .WithMany()
                .HasForeignKey(x => x.ArtID)
                ;
                
            builder
                .HasOne(q => q.Depots)
                .WithMany()
                .HasForeignKey(x => x.DepotID)
                ;
                
        }
    }
}
