/*
 * Maps the link entity onto the DOKUMENTEVERKNUEPFUNGEN table for EF Core, setting key generation,
 * fixed-width column types, optimistic concurrency and its two document references through DokID1
 * and DokID2.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration;

public class DokumenteVerknuepfungenDbConfiguration : IEntityTypeConfiguration<DokumenteVerknuepfungenDb>
{
    public void Configure(EntityTypeBuilder<DokumenteVerknuepfungenDb> builder)
    {
        builder.ToTable("DOKUMENTEVERKNUEPFUNGEN");

        builder.HasKey(p => p.ID);

        // The key is stored in column DokVerknuepfID, and RadixNewIdValueGenerator supplies it for
        // newly added rows whose ID is unset.
        builder.Property(p => p.ID)
            .HasColumnName("DokVerknuepfID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // FirmaID allows only 3 characters, while the other ID columns allow 14.
        builder.Property(p => p.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(p => p.DokID1)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(p => p.DokID2)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // EF Core adds the loaded UpdateCnt to the WHERE clause of updates and deletes, so if
        // another writer changed the row, nothing matches and SaveChanges throws
        // DbUpdateConcurrencyException.
        builder.Property(p => p.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(p => p.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(p => p.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(p => p.PrjID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(p => p.ArbSchID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(p => p.SMVertrID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(p => p.VKChnID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(p => p.KmpID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(p => p.SMVertrID2)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // These are two independent relationships to the document type. WithMany() without an
        // argument leaves the document side with no collection of links.
        builder.HasOne(q => q.Dokumente_DokID1).WithMany().HasForeignKey(q => q.DokID1);
        builder.HasOne(q => q.Dokumente_DokID2).WithMany().HasForeignKey(q => q.DokID2);
    }
}
