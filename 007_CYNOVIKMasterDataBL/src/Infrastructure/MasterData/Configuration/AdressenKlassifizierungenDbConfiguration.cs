/*
 * Maps the link entity AdressenKlassifizierungenDb onto table ADRESSENKLASSIFIZIERUNGEN. The ID
 * property is stored as the 14-character AdrKlaID column and is filled by the registered value
 * generator when a new row is added. Each row refers to one Adressen row and one Klassifizierungen
 * row through foreign keys. Neither relationship has an inverse collection.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

    public class AdressenKlassifizierungenDbConfiguration : IEntityTypeConfiguration<AdressenKlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<AdressenKlassifizierungenDb> builder)
        {
            // Table
            builder.ToTable("ADRESSENKLASSIFIZIERUNGEN");

            // Keys
            builder.HasKey(t => new { t.ID });

            // Columns
            builder.Property(t => t.ID).HasColumnType("Char").HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>()
                .HasColumnName("AdrKlaID");
            // AdrID and KlaID have no HasColumnName, so they map to columns of the same name.
            builder.Property(t => t.AdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.KlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // EF puts the original UpdateCnt in the WHERE clause of updates and deletes. If no row
            // matches, SaveChanges throws a concurrency exception instead of overwriting another
            // writer's change.
            builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
            builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            // Navigations
            builder.HasOne(q => q.Adressen).WithMany()
                .HasForeignKey(q => q.AdrID);

            builder.HasOne(q => q.Klassifizierungen).WithMany()
                .HasForeignKey(q => q.KlaID);
        }
    }
}
