/*
 * Maps LieferantenKlassifizierungDb onto the LIEFERANTENKLASSIFIZIERUNG table in the same shape as
 * the other classification links: LiefID and KlaID are 14-character Char columns, FirmaID has 3,
 * UpdateCnt guards concurrent saves, and KlaID points to one Klassifizierungen row.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification.Configuration
{
    public class LieferantenKlassifizierungDbConfiguration : IEntityTypeConfiguration<LieferantenKlassifizierungDb>
    {
        public void Configure(EntityTypeBuilder<LieferantenKlassifizierungDb> builder)
        {
            builder.ToTable("LIEFERANTENKLASSIFIZIERUNG");
            builder.HasKey(q => q.ID);
            builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // UpdateCnt is compared against its loaded value on every update or delete, so a stale
            // copy fails to save instead of silently overwriting newer data.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // The key is read and written through column LiefKlaID. RadixNewIdValueGenerator fills
            // it in when a new entity is added without a value.
            builder.Property(q => q.ID)
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>()
                .HasColumnName("LiefKlaID");
            // Each link row refers to one classification through KlaID, and the classification
            // side needs no navigation back to it.
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
        }
    }
}
