/*
 * Maps the MitarbSpesenArtenDb entity onto the MITARBSPESENARTEN table for EF Core, setting the
 * key, column names, Oracle column types and lengths, a concurrency token and three foreign-key
 * relationships. EF Core calls Configure while it builds the model. Properties without
 * HasColumnName keep their property name as the column name by convention.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class MitarbSpesenArtenDbConfiguration : IEntityTypeConfiguration<MitarbSpesenArtenDb>
{
    public void Configure(EntityTypeBuilder<MitarbSpesenArtenDb> builder)
    {
        builder.ToTable("MITARBSPESENARTEN");
        builder.HasKey(e => e.ID);

        // The key lives in the 14-character MaSpArtID column. When a new entity is added with the
        // key still unset, EF Core asks RadixNewIdValueGenerator for the value, so callers need
        // not assign IDs themselves.
        builder.Property(e => e.ID)
            .HasColumnName("MaSpArtID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // There is no HasColumnName here, so the column is named FirmaID by convention. Char is
        // fixed-length, so the database blank-pads values shorter than 3 characters.
        builder.Property(e => e.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(e => e.Kode)
            .HasColumnName("MaSpArtKode")
            .HasColumnType("Char")
            .HasMaxLength(10);

        builder.Property(e => e.Bezeichnung1)
            .HasColumnName("MaSpArtBezeichnung1")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(e => e.Bezeichnung2)
            .HasColumnName("MaSpArtBezeichnung2")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(e => e.Bezeichnung3)
            .HasColumnName("MaSpArtBezeichnung3")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        // No column type is given, so the provider picks one from the property's CLR type.
        builder.Property(e => e.Typ)
            .HasColumnName("MaSpArtTyp");

        builder.Property(e => e.KontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.KoaID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.KoeID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // ZktrID and VtsID are mapped as plain columns only. No navigation or foreign key is
        // configured for them here, so EF Core neither joins nor validates them.
        builder.Property(e => e.ZktrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(e => e.VtsID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.Bemerkung)
            .HasColumnName("MaSpArtBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        builder.Property(e => e.Gesperrt)
            .HasColumnName("MaSpArtGesperrt");

        builder.Property(e => e.Inaktiv)
            .HasColumnName("MaSpArtInaktiv");

        builder.Property(e => e.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // EF Core adds the original UpdateCnt to the WHERE clause of UPDATE and DELETE statements.
        // If another writer changed the row first, no row matches and SaveChanges throws
        // DbUpdateConcurrencyException.
        builder.Property(e => e.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(e => e.PzZusDiensteID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.InfoBoxPflicht)
            .HasColumnName("MaSpArtInfoBoxPflicht");

        // Each relationship has a navigation only on this side (WithMany with no inverse). Konten,
        // Kostenarten and Kostenebenen are loaded only through their Char(14) foreign keys, which
        // must match the referenced keys' type.
        builder.HasOne(q => q.Konten).WithMany().HasForeignKey(q => q.KontoID);
        builder.HasOne(q => q.Kostenarten).WithMany().HasForeignKey(q => q.KoaID);
        builder.HasOne(q => q.Kostenebenen).WithMany().HasForeignKey(q => q.KoeID);
    }
}
