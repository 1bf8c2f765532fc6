/*
 * Maps the article reservation detail entity onto the ARTIKELRESERVIERUNGENDETAIL table for Entity
 * Framework Core, which calls Configure while building its model. The method sets the key and its
 * value generator, fixes Char column types and lengths for the ID and user columns, and gives
 * quantity, date and link flag properties column names with the ArtResDet prefix. It also marks
 * the update counter as a concurrency token and links each detail row to an article, an order
 * movement and an order bill of materials entry.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

/// <summary>
/// Die <b>ArtikelReservierungenDetail-Configuration-Klasse</b> implementiert
/// <see cref="IEntityTypeConfiguration{TEntity}"/>{<see cref="ArtikelReservierungenDetailDb"/>}
/// und beschreibt die Datenbank-Struktur der <see cref="ArtikelReservierungenDetailDb"/> Objekten.
/// </summary>
public class ArtikelReservierungenDetailDbConfiguration : IEntityTypeConfiguration<ArtikelReservierungenDetailDb>
{
    /// <summary>
    /// Beschreibung der Datenbank-Struktur für die Entity ArtikelReservierungenDetail.
    /// </summary>
    /// <param name="builder">
    /// DatenbankSchema Defintion für die EntityKlassen <see cref="ArtikelReservierungenDetailDb"/>.
    /// </param>
    public void Configure(EntityTypeBuilder<ArtikelReservierungenDetailDb> builder)
    {
        // The explicit table name replaces the name EF Core would otherwise derive by convention.
        builder.ToTable("ARTIKELRESERVIERUNGENDETAIL");

        builder.HasKey(t => t.ID);
        // The key is stored in the column ArtResDetID as fixed-length Char(14). When an entity is
        // added with a default key, EF Core asks RadixNewIdValueGenerator for its value.
        builder.Property(t => t.ID).HasColumnName("ArtResDetID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // The company ID is Char(3), unlike the other IDs, which are Char(14).
        builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(t => t.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.DepotID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.AufBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.BestBewID).HasColumnType("Char").HasMaxLength(14);
        // Quantity, date and flag properties get prefixed column names. Properties configured
        // without a column name keep a column named like the property.
        builder.Property(t => t.AufMenge).HasColumnName("ArtResDetAufMenge");
        builder.Property(t => t.AufMengeAus).HasColumnName("ArtResDetAufMengeAus");
        builder.Property(t => t.BestMenge).HasColumnName("ArtResDetBestMenge");
        builder.Property(t => t.BestMengeEin).HasColumnName("ArtResDetBestMengeEin");
        builder.Property(t => t.ProdAusMenge).HasColumnName("ArtResDetProdAusMenge");
        builder.Property(t => t.ProdAusMengeAus).HasColumnName("ArtResDetProdAusMengeAus");
        builder.Property(t => t.ProdEinMenge).HasColumnName("ArtResDetProdEinMenge");
        builder.Property(t => t.ProdEinMengeEin).HasColumnName("ArtResDetProdEinMengeEin");
        builder.Property(t => t.LagerMenge).HasColumnName("ArtResDetLagerMenge");
        // EF Core puts the original UpdateCnt value into the WHERE clause of UPDATE and DELETE. If
        // no row matches, SaveChanges throws DbUpdateConcurrencyException. EF Core does not change
        // the counter itself.
        builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
        builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.ProdID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.ProdStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.AufDatum).HasColumnName("ArtResDetAufDatum");
        builder.Property(t => t.BestDatum).HasColumnName("ArtResDetBestDatum");
        builder.Property(t => t.ProdAusDatum).HasColumnName("ArtResDetProdAusDatum");
        builder.Property(t => t.ProdEinDatum).HasColumnName("ArtResDetProdEinDatum");
        builder.Property(t => t.AufStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.FixeVerbindung).HasColumnName("ArtResDetFixeVerbindung");
        builder.Property(t => t.BestStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.AusBestBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.AusBestStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.ZuschnittProdID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.ZuschnittProdStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.VerbProdID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(t => t.VerbProdStuID).HasColumnType("Char").HasMaxLength(14);
        // WithMany() without an argument adds no collection on the article side. ArtID, AufBewID
        // and AufStuID serve as foreign keys for these three relations.
        builder.HasOne<ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        builder.HasOne<AuftraegeBewegungenDb>(q => q.AuftraegeBewegungen).WithMany().HasForeignKey(q => q.AufBewID);
        builder.HasOne<AuftraegeStuecklistenDb>(q => q.AuftraegeStuecklisten).WithMany().HasForeignKey(q => q.AufStuID);
    }
}
