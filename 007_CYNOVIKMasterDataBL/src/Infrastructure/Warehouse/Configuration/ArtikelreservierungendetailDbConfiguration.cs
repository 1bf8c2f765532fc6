/*
 * Maps the article reservation detail entity onto the ARTIKELRESERVIERUNGENDETAIL table for Entity
 * Framework Core, setting its key, column names and CHAR lengths. The key is generated on insert,
 * and UpdateCnt guards against lost updates. DepotID is the foreign key to a DEPOTS row, reached
 * through the Depots navigation, with no collection leading back from the depot side.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration;

public class ArtikelReservierungenDetailDbConfiguration : IEntityTypeConfiguration<ArtikelReservierungenDetailDb>
{
  public void Configure(EntityTypeBuilder<ArtikelReservierungenDetailDb> builder)
  {
    builder.ToTable("ARTIKELRESERVIERUNGENDETAIL");
    builder.HasKey(id => id.ID);
    // The key column is ArtResDetID, a fixed CHAR(14). When an entity is added with its key still
    // at the default value, EF Core asks RadixNewIdValueGenerator for the value, so callers need
    // not assign one.
    builder.Property(x => x.ID).HasColumnName("ArtResDetID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
    // FirmaID is three characters wide, while the other ID references here are 14, matching
    // 14-character keys such as DEPOTS.DepotID that DepotID points at.
    builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
    builder.Property(x => x.ArtID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.DepotID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.AufBewID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.BestBewID).HasColumnType("Char").HasMaxLength(14);

    // Quantity and date properties keep short names in code but map to columns prefixed ArtResDet.
    // ID properties without HasColumnName keep the column name EF Core derives from the property.
    builder.Property(x => x.AufMenge).HasColumnName("ArtResDetAufMenge");
    builder.Property(x => x.AufMengeAus).HasColumnName("ArtResDetAufMengeAus");
    builder.Property(x => x.BestMenge).HasColumnName("ArtResDetBestMenge");
    builder.Property(x => x.BestMengeEin).HasColumnName("ArtResDetBestMengeEin");
    builder.Property(x => x.ProdAusMenge).HasColumnName("ArtResDetProdAusMenge");
    builder.Property(x => x.ProdAusMengeAus).HasColumnName("ArtResDetProdAusMengeAus");
    builder.Property(x => x.ProdEinMenge).HasColumnName("ArtResDetProdEinMenge");
    builder.Property(x => x.ProdEinMengeEin).HasColumnName("ArtResDetProdEinMengeEin");
    builder.Property(x => x.LagerMenge).HasColumnName("ArtResDetLagerMenge");


    // The original UpdateCnt value goes into the WHERE clause of each UPDATE and DELETE. If
    // another writer changed it, no row matches and SaveChanges throws
    // DbUpdateConcurrencyException. This mapping does not change the counter by itself.
    builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
    builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.ProdID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.ProdStuID).HasColumnType("Char").HasMaxLength(14);

    builder.Property(x => x.AufDatum).HasColumnName("ArtResDetAufDatum");
    builder.Property(x => x.BestDatum).HasColumnName("ArtResDetBestDatum");
    builder.Property(x => x.ProdAusDatum).HasColumnName("ArtResDetProdAusDatum");
    builder.Property(x => x.ProdEinDatum).HasColumnName("ArtResDetProdEinDatum");

    builder.Property(x => x.AufStuID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.FixeVerbindung).HasColumnName("ArtResDetFixeVerbindung");
    builder.Property(x => x.BestStuID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.AusBestBewID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.AusBestStuID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.ZuschnittProdID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.ZuschnittProdStuID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.VerbProdID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.VerbProdStuID).HasColumnType("Char").HasMaxLength(14);

    //Foreign Key Navigation Configuration
    builder.HasOne(q => q.Depots).WithMany().HasForeignKey(x => x.DepotID);
  }
}
