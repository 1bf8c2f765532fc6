/*
 * Maps KontenNummernDb onto the table KONTENNUMMERN, with a generated Char(14) key, per-account
 * number columns and a required link back to KontenDb.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

/// <summary>Represents a configuration for the <see cref="KontenNummernDb"/> entity.</summary>

public class KontenNummernDbConfiguration : IEntityTypeConfiguration<KontenNummernDb>
{
    public void Configure(EntityTypeBuilder<KontenNummernDb> builder)
    {
        _ = builder.ToTable("KONTENNUMMERN");
        _ = builder.HasKey(e => e.ID);

        // Primär- und Fremdschlüssel
        _ = builder.Property(e => e.ID).HasColumnName("KontoNumID").HasColumnType("Char").HasMaxLength(14)
            .HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
        // KontoID has the same Char(14) shape as the KontoID key column configured for KontenDb,
        // so the foreign key matches it exactly.
        _ = builder.Property(e => e.KontoID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);

        // Kontonummer-spezifische Spalten
        _ = builder.Property(e => e.BJahr).HasColumnName("KontoNumBJahr").HasColumnType("Char").HasMaxLength(8);
        // Nummer is fixed-length Char(15), one character wider than the key columns.
        _ = builder.Property(e => e.Nummer).HasColumnName("KontoNumNummer").HasColumnType("Char").HasMaxLength(15);
        _ = builder.Property(e => e.AnzVater).HasColumnName("KontoNumAnzVater");
        _ = builder.Property(e => e.AnzKinder).HasColumnName("KontoNumAnzKinder");

        // Standard-Spalten
        _ = builder.Property(e => e.UpdateCnt).IsConcurrencyToken();
        // Audit user columns use the same Char(14) shape as the IDs.
        _ = builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        // Fremdschlüsselbeziehungen
        _ = builder.HasOne<KontenDb>(q => q.Konten).WithMany().HasForeignKey(q => q.KontoID);
    }
}
