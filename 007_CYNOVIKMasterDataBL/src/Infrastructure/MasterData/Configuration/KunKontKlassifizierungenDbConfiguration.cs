/*
 * Maps the contact-classification link entity onto the KUNKONTKLASSIFIZIERUNGEN table for Entity
 * Framework Core. Its IDs are fixed-width Char columns, new keys come from a custom value
 * generator, and UpdateCnt guards optimistic concurrency.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class KunKontKlassifizierungenDbConfiguration : IEntityTypeConfiguration<KunKontKlassifizierungenDb>
{
    public void Configure(EntityTypeBuilder<KunKontKlassifizierungenDb> builder)
    {
        builder.ToTable("KUNKONTKLASSIFIZIERUNGEN");

        builder.HasKey("ID");

        // The property keeps the name ID in code but is stored in the KunKontKlaID column.
        builder.Property("ID")
            .HasColumnType("Char")
            .HasColumnName("KunKontKlaID")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property("KontaktID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("KlaID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("FirmaID")
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(q => q.Folge)
            .HasColumnName("KunKontKlaFolge");

        // Concurrency token
        builder.Property("UpdateCnt")
            .IsConcurrencyToken(true);

        // Audit fields
        builder.Property("CreateUser")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("UpdateUser")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Navigation properties
        builder.HasOne(q => q.Kontakte)
            .WithMany()
            .HasForeignKey(q => q.KontaktID);

        builder.HasOne(q => q.Klassifizierungen)
            .WithMany()
            .HasForeignKey(q => q.KlaID);
    }
}
