/*
 * Maps the KundenKlassifizierungDb entity onto the KUNDENKLASSIFIZIERUNG table for Entity
 * Framework Core. It fixes the column names and Char widths, marks UpdateCnt for optimistic
 * concurrency, and links each row to one Kunden and one Klassifizierungen entity through KunID and
 * KlaID.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class KundenKlassifizierungDbConfiguration : IEntityTypeConfiguration<KundenKlassifizierungDb>
{
    public void Configure(EntityTypeBuilder<KundenKlassifizierungDb> builder)
    {
        builder.ToTable("KUNDENKLASSIFIZIERUNG");
        builder.HasKey(x => new { x.ID });

        // When an added entity's ID still holds its default value, the referenced generator fills
        // it on the client, so the key is known before the INSERT runs.
        builder.Property(x => x.ID)
               .HasColumnName("KunKlaID")
               .HasColumnType("Char")
               .HasMaxLength(14)
               .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(x => x.KunID)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(x => x.KlaID)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(x => x.FirmaID)
               .HasColumnType("Char")
               .HasMaxLength(3);

        // EF puts the originally loaded UpdateCnt into the WHERE clause of each UPDATE and DELETE,
        // and SaveChanges throws DbUpdateConcurrencyException when no row matches.
        builder.Property(x => x.UpdateCnt)
               .IsConcurrencyToken(true);

        builder.Property(x => x.CreateUser)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(x => x.UpdateUser)
               .HasColumnType("Char")
               .HasMaxLength(14);

        // +[Relationships]

        builder.HasOne(q => q.Kunden)
               .WithMany()
               .HasForeignKey(q => q.KunID);

        // Like the KunID link above, WithMany() with no argument leaves the principal side without
        // an inverse collection.
        builder.HasOne(q => q.Klassifizierungen)
               .WithMany()
               .HasForeignKey(q => q.KlaID);

    }
}
