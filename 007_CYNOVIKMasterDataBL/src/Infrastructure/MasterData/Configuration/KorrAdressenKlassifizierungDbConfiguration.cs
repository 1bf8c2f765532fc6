/*
 * Maps KorrAdressenKlassifizierungDb onto the table KORRADRESSENKLASSIFIZIERUNG. Each row links
 * one KorrespondenzAdressenDb to one KlassifizierungenDb through two Char(14) foreign keys. It has
 * its own generated key, so the model does not by itself prevent the same pair from appearing
 * twice.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

/// <summary>Represents a configuration for the <see cref="KorrAdressenKlassifizierungDb"/> entity.</summary>

public class KorrAdressenKlassifizierungDbConfiguration : IEntityTypeConfiguration<KorrAdressenKlassifizierungDb>
{
    public void Configure(EntityTypeBuilder<KorrAdressenKlassifizierungDb> builder)
    {
        _ = builder.ToTable("KORRADRESSENKLASSIFIZIERUNG");
        _ = builder.HasKey(e => e.ID);

        // Primärschlüssel
        _ = builder.Property(e => e.ID).HasColumnName("KorrAdrKlaID").HasColumnType("Char").HasMaxLength(14)
            .HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();

        // Fremdschlüssel
        _ = builder.Property(e => e.KorrAdrID).HasColumnType("Char").HasMaxLength(14);
        // KlaID has the same Char(14) shape as the key of the classification table it references.
        _ = builder.Property(e => e.KlaID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);

        // Standard-Spalten
        _ = builder.Property(e => e.UpdateCnt).IsConcurrencyToken();
        // As in the other configurations, UpdateCnt guards updates and deletes, and the audit user
        // IDs are Char(14).
        _ = builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        // Fremdschlüsselbeziehungen
        _ = builder.HasOne<KorrespondenzAdressenDb>(q => q.KorrespondenzAdressen).WithMany().HasForeignKey(q => q.KorrAdrID);
        // Neither related type gets a back-collection. Both foreign keys point to the related
        // entity's primary key.
        _ = builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
    }
}
