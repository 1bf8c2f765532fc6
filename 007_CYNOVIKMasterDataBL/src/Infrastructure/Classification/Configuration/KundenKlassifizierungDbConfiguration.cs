/*
 * Maps KundenKlassifizierungDb onto the KUNDENKLASSIFIZIERUNG table, with Char columns of length
 * 14 for the IDs and 3 for FirmaID, UpdateCnt as the concurrency token, and KlaID as the foreign
 * key to Klassifizierungen.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification.Configuration
{
    public class KundenKlassifizierungDbConfiguration : IEntityTypeConfiguration<KundenKlassifizierungDb>
    {
        public void Configure(EntityTypeBuilder<KundenKlassifizierungDb> builder)
        {
            builder.ToTable("KUNDENKLASSIFIZIERUNG");

            builder.HasKey(q => q.ID);

            builder.Property(q => q.KunID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);


            // Because UpdateCnt is a concurrency token, saving over a row whose counter has
            // changed since it was loaded affects no rows, and EF Core raises a concurrency error.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // ID is configured after the other properties; the order of Property calls does not
            // change the model. Its column is KunKlaID, and a new entity without an ID gets one
            // from RadixNewIdValueGenerator.
            builder.Property(q => q.ID).HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>()
                .HasColumnName("KunKlaID");

            
            // Declares the many-to-one link from this row to its classification, with no inverse
            // collection and KlaID as the foreign key.
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
        }
    }
}
