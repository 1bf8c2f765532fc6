/*
 * Maps the ZusatzkostentraegerDb entity onto the ZUSATZKOSTENTRAEGER table for EF Core. It sets
 * the key, renames properties to their prefixed columns, fixes Char and Varchar2 widths and marks
 * UpdateCnt as a concurrency token. Configure runs only when a model builder applies this class,
 * and properties not mentioned keep their conventional names and types.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class ZusatzkostentraegerDbConfiguration 
    : IEntityTypeConfiguration<ZusatzkostentraegerDb>
{
    public void Configure(EntityTypeBuilder<ZusatzkostentraegerDb> builder)
    {
        builder.ToTable("ZUSATZKOSTENTRAEGER");
        builder.HasKey(e => e.ID);

        // ID maps to column ZktrID; RadixNewIdValueGenerator supplies the value when an entity is
        // added with the key still null, so an ID assigned beforehand is kept.
        builder.Property(e => e.ID)
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasColumnName("ZktrID")
            .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(e => e.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        // Char is fixed-width in Oracle, so a shorter value reads back right-padded: a 5-character
        // Kode in this 12-wide column returns with 7 trailing spaces.
        builder.Property(e => e.Kode)
            .HasColumnType("Char")
            .HasMaxLength(12)
            .HasColumnName("ZktrKode");

        builder.Property(e => e.Typ)
            .HasColumnName("ZktrTyp");

        builder.Property(e => e.Bezeichnung1)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("ZKtrBezeichnung1");

        builder.Property(e => e.Bezeichnung2)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("ZKtrBezeichnung2");

        builder.Property(e => e.Bezeichnung3)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("ZKtrBezeichnung3");

        builder.Property(e => e.Bemerkung)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("ZktrBemerkung");

        builder.Property(e => e.Gesperrt)
            .HasColumnName("ZKtrGesperrt");

        builder.Property(e => e.Inaktiv)
            .HasColumnName("ZktrInAktiv");

        // As a concurrency token, the UpdateCnt value EF read is added to the WHERE clause of each
        // UPDATE and DELETE; if no row matches, SaveChanges throws DbUpdateConcurrencyException.
        // EF does not increment the value itself.
        builder.Property(e => e.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(e => e.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.BewegungsArt)
            .HasColumnName("ZktrBewegungsArt");
    }
}
