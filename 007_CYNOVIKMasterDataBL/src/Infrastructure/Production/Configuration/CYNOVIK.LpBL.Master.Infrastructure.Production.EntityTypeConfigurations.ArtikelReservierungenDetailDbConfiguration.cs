/*
 * Maps ArtikelReservierungenDetailDb onto the ARTIKELRESERVIERUNGENDETAIL table for Entity
 * Framework Core. EF Core calls Configure while it builds the model. The method sets the key and
 * its generator, fixed-width Char columns for the ID-like properties, and ArtResDet-prefixed
 * column names for the quantity, date and FixeVerbindung properties. It also sets a concurrency
 * token and seven one-way links to other entities. Properties that are not renamed here keep their
 * own names as column names, by EF Core convention.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration
{
  public class ArtikelReservierungenDetailDbConfiguration : IEntityTypeConfiguration<ArtikelReservierungenDetailDb>
  {
    public void Configure(EntityTypeBuilder<ArtikelReservierungenDetailDb> builder)
    {
      builder.ToTable("ARTIKELRESERVIERUNGENDETAIL");

      // The key is named by the string "ID", and the next block renames its column. So the key is
      // stored in ArtResDetID, not in a column called ID.
      builder.HasKey("ID");

      // On insert, EF Core asks RadixNewIdValueGenerator for a value while ID is still unset, so
      // callers need not assign one. Whatever the generator yields must fit the 14-character Char
      // column.
      builder
        .Property("ID")
        .HasColumnType("Char")
        .HasMaxLength(14)
        .HasColumnName("ArtResDetID")
        .HasValueGenerator<RadixNewIdValueGenerator>();

      // FirmaID is the only ID-like property here limited to 3 characters; every other one allows
      // 14.
      builder
        .Property("FirmaID")
        .HasColumnType("Char")
        .HasMaxLength(3);

      builder
        .Property("ArtID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("ArtMatrixID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("DepotID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("AufBewID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("BestBewID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      // The properties from here through LagerMenge set no column type, so their store types
      // follow the entity's CLR types; only their column names gain the ArtResDet prefix.
      builder
        .Property("AufMenge")
        .HasColumnName("ArtResDetAufMenge");

      builder
        .Property("AufMengeAus")
        .HasColumnName("ArtResDetAufMengeAus");

      builder
        .Property("BestMenge")
        .HasColumnName("ArtResDetBestMenge");

      builder
        .Property("BestMengeEin")
        .HasColumnName("ArtResDetBestMengeEin");

      builder
        .Property("ProdAusMenge")
        .HasColumnName("ArtResDetProdAusMenge");

      builder
        .Property("ProdAusMengeAus")
        .HasColumnName("ArtResDetProdAusMengeAus");

      builder
        .Property("ProdEinMenge")
        .HasColumnName("ArtResDetProdEinMenge");

      builder
        .Property("ProdEinMengeEin")
        .HasColumnName("ArtResDetProdEinMengeEin");

      builder
        .Property("LagerMenge")
        .HasColumnName("ArtResDetLagerMenge");

      // EF Core puts the UpdateCnt value it loaded into the WHERE clause of each UPDATE and DELETE
      // for this row. If the stored value differs by then, no row matches and SaveChanges throws
      // DbUpdateConcurrencyException.
      builder
        .Property("UpdateCnt")
        .IsConcurrencyToken();

      builder
        .Property("CreateUser")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("UpdateUser")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("ProdID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("ProdStuID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("AufDatum")
        .HasColumnName("ArtResDetAufDatum");

      builder
        .Property("BestDatum")
        .HasColumnName("ArtResDetBestDatum");

      builder
        .Property("ProdAusDatum")
        .HasColumnName("ArtResDetProdAusDatum");

      builder
        .Property("ProdEinDatum")
        .HasColumnName("ArtResDetProdEinDatum");

      builder
        .Property("AufStuID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("FixeVerbindung")
        .HasColumnName("ArtResDetFixeVerbindung");

      builder
        .Property("BestStuID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("AusBestBewID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("AusBestStuID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("ZuschnittProdID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("ZuschnittProdStuID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("VerbProdID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      builder
        .Property("VerbProdStuID")
        .HasColumnType("Char")
        .HasMaxLength(14);

      // Each link below is one-way: WithMany() with no argument gives the target entity no
      // collection pointing back at these rows.
      builder
        .HasOne(q => q.Artikel)
        .WithMany()
        .HasForeignKey(q => q.ArtID);

      builder
        .HasOne(q => q.Produktionen)
        .WithMany()
        .HasForeignKey(q => q.ProdID);

      builder
        .HasOne(q => q.ProduktionenStuecklisten)
        .WithMany()
        .HasForeignKey(q => q.ProdStuID);

      // Each navigation is tied to its own FK column. So ZuschnittProdID and VerbProdID form
      // relationships separate from ProdID, even where the navigations point at the same entity
      // type.
      builder
        .HasOne(q => q.Produktionen_ZuschnittProdID)
        .WithMany()
        .HasForeignKey(q => q.ZuschnittProdID);

      builder
        .HasOne(q => q.ProduktionenStuecklisten_ZuschnittProdStuID)
        .WithMany()
        .HasForeignKey(q => q.ZuschnittProdStuID);

      builder
        .HasOne(q => q.Produktionen_VerbProdID)
        .WithMany()
        .HasForeignKey(q => q.VerbProdID);

      builder
        .HasOne(q => q.ProduktionenStuecklisten_VerbProdStuID)
        .WithMany()
        .HasForeignKey(q => q.VerbProdStuID);
    }
  }
}
