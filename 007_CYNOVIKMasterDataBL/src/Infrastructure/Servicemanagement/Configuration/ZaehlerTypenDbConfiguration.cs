/*
 * Maps the ZaehlerTypenDb entity onto the ZAEHLERTYPEN table for Entity Framework Core. EF calls
 * Configure once while it builds its model, so nothing here runs per query. The calls only
 * describe the table name, the key and its generator, column names and widths, a concurrency token
 * and two references. Every column name set here must match the existing table, because EF puts
 * these names into the SQL it generates.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class ZaehlerTypenDbConfiguration : IEntityTypeConfiguration<ZaehlerTypenDb>
{
    public void Configure(EntityTypeBuilder<ZaehlerTypenDb> builder)
    {
        builder
            .ToTable("ZAEHLERTYPEN");

        builder
            .HasKey(x => x.ID);

        // The key lives in column ZaehlTypID, up to 14 characters wide. When an entity is added
        // with ID still null, EF asks RadixNewIdValueGenerator for a value, so callers need not
        // set it. The foreign-key columns below use the same 14-character width.
        builder
            .Property(x => x.ID)
            .HasValueGenerator<RadixNewIdValueGenerator>()
            .HasColumnType("Char")
            .HasColumnName("ZaehlTypID")
            .HasMaxLength(14);

        // The company key is only 3 characters wide, unlike the 14-character keys in the rest of
        // this mapping.
        builder
            .Property(x => x.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder
            .Property(x => x.Kode)
            .HasColumnType("Char")
            .HasColumnName("ZaehlTypKode")
            .HasMaxLength(10);

        builder
            .Property(x => x.TxtID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder
            .Property(x => x.ZaehlTypArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder
            .Property(x => x.Bemerkung)
            .HasColumnType("Varchar2")
            .HasColumnName("ZaehlTypBemerkung")
            .HasMaxLength(500);

        builder
            .Property(x => x.Gesperrt)
            .HasColumnName("ZaehlTypGesperrt");

        builder
            .Property(x => x.Inaktiv)
            .HasColumnName("ZaehlTypInAktiv");

        // EF adds the original UpdateCnt value to the WHERE clause of its updates and deletes. If
        // no row matches, SaveChanges throws DbUpdateConcurrencyException. EF does not change the
        // value itself here.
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
            .Property(x => x.Dezimalstellen)
            .HasColumnName("ZaehlTypDezimalstellen");

        builder
            .Property(x => x.ZaehlTypArtIDPauschal)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder
            .Property(x => x.Art)
            .HasColumnName("ZaehlTypArt");

        builder
            .Property(x => x.Faktor)
            .HasColumnName("ZaehlTypFaktor");
                       
        builder
            .Property(x => x.Folge)
            .HasColumnName("ZaehlTypFolge");

        builder
            .Property(x => x.Farbe)
            .HasColumnName("ZaehlTypFarbe");
                       
        builder
            .Property(x => x.AnzeigeMonitoring)
            .HasColumnName("ZaehlTypAnzeigeMonitoring");
                       
        builder
            .Property(x => x.InaktivInSNStatistik)
            .HasColumnName("ZaehlTypInaktivInSNStatistik");

        builder
            .Property(x => x.BerechnungFormel)
            .HasColumnType("Varchar2")
            .HasColumnName("ZaehlTypBerechnungFormel")
            .HasMaxLength(4000);

        builder
            .Property(x => x.ArtManualMapping)
            .HasColumnType("Varchar2")
            .HasColumnName("ZaehlTypArtManualMapping")
            .HasMaxLength(100);

        // ZaehlTypArtID and ZaehlTypArtIDPauschal give two separate references with no collection
        // on the other side. Each one is tied to its own foreign key, so the two do not get mixed
        // up.
        builder
            .HasOne(q => q.Artikel_ZaehlTypArtID)
            .WithMany()
            .HasForeignKey(q => q.ZaehlTypArtID);

        builder
            .HasOne(q => q.Artikel_ZaehlTypArtIDPauschal)
            .WithMany()
            .HasForeignKey(q => q.ZaehlTypArtIDPauschal);
    }
}
