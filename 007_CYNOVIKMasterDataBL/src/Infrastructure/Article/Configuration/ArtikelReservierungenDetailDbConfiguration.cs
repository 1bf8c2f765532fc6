/*
 * Maps the reservation detail entity onto the ARTIKELRESERVIERUNGENDETAIL table for Entity
 * Framework Core. Configure sets the key, the column names and types, a concurrency token and
 * foreign keys to the article and depot entities. EF Core calls it while building the model, not
 * once per query. Quantity and date properties get ArtResDet-prefixed column names. The ID
 * references keep their property names and only get fixed-length Char types.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration;

public class ArtikelReservierungenDetailDbConfiguration : IEntityTypeConfiguration<ArtikelReservierungenDetailDb>
{
    public void Configure(EntityTypeBuilder<ArtikelReservierungenDetailDb> builder)
    {
        builder.ToTable("ARTIKELRESERVIERUNGENDETAIL");

        builder.HasKey(q => q.ID);

        // The key column is ArtResDetID. When an entity is added while its ID still holds the
        // default value, EF Core fills the ID from RadixNewIdValueGenerator, so callers do not
        // have to assign one.
        builder.Property(q => q.ID).HasColumnName("ArtResDetID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // A property with no HasColumnName keeps its property name as the column name by
        // convention. Only the type and length are fixed here: Char(3) for FirmaID and Char(14)
        // for the other ID references.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.DepotID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AufBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.BestBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AufMenge).HasColumnName("ArtResDetAufMenge");
        builder.Property(q => q.AufMengeAus).HasColumnName("ArtResDetAufMengeAus");
        builder.Property(q => q.BestMenge).HasColumnName("ArtResDetBestMenge");
        builder.Property(q => q.BestMengeEin).HasColumnName("ArtResDetBestMengeEin");
        builder.Property(q => q.ProdAusMenge).HasColumnName("ArtResDetProdAusMenge");
        builder.Property(q => q.ProdAusMengeAus).HasColumnName("ArtResDetProdAusMengeAus");
        builder.Property(q => q.ProdEinMenge).HasColumnName("ArtResDetProdEinMenge");
        builder.Property(q => q.ProdEinMengeEin).HasColumnName("ArtResDetProdEinMengeEin");
        builder.Property(q => q.LagerMenge).HasColumnName("ArtResDetLagerMenge");

        // UpdateCnt is added to the WHERE clause of every UPDATE and DELETE for this entity. If
        // the stored value differs from the one that was loaded, no row matches and SaveChanges
        // throws DbUpdateConcurrencyException instead of overwriting the row.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ProdID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ProdStuID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.AufDatum).HasColumnName("ArtResDetAufDatum");
        builder.Property(q => q.BestDatum).HasColumnName("ArtResDetBestDatum");
        builder.Property(q => q.ProdAusDatum).HasColumnName("ArtResDetProdAusDatum");
        builder.Property(q => q.ProdEinDatum).HasColumnName("ArtResDetProdEinDatum");
        builder.Property(q => q.AufStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.FixeVerbindung).HasColumnName("ArtResDetFixeVerbindung");
        builder.Property(q => q.BestStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AusBestBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AusBestStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ZuschnittProdID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ZuschnittProdStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VerbProdID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VerbProdStuID).HasColumnType("Char").HasMaxLength(14);


        // WithMany() with no argument declares the relationship without a collection on ArtikelDb.
        // Artikel can therefore be reached from a detail row, but ArtikelDb has no navigation back
        // to its details.
        builder.HasOne<ArtikelDb>(q => q.Artikel)
            .WithMany().HasForeignKey(q => q.ArtID);

        // DepotID works the same way for DepotsDb, and DepotsDb also gets no inverse collection.
        builder.HasOne<DepotsDb>(q => q.Depots)
            .WithMany().HasForeignKey(q => q.DepotID);
    }
}
