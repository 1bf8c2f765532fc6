/*
 * Maps TicketsKlassifizierungenDb onto TICKETSKLASSIFIZIERUNGEN, using the same column layout and
 * relationship as the other classification link tables. TckID and KlaID are Char(14), FirmaID is
 * Char(3), and UpdateCnt guards against concurrent updates.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification.Configuration
{
    public class TicketsKlassifizierungenDbConfiguration : IEntityTypeConfiguration<TicketsKlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<TicketsKlassifizierungenDb> builder)
        {
            builder.ToTable("TICKETSKLASSIFIZIERUNGEN");
            builder.HasKey(q => q.ID);

            // The key property ID is stored as TckKlaID, and RadixNewIdValueGenerator assigns it
            // to new entities that have no value.
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnName("TckKlaID");
            builder.Property(q => q.TckID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // EF Core checks UpdateCnt against the value it loaded, so conflicting saves fail.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // KlaID is the foreign key to the single classification row. WithMany() declares no
            // inverse collection.
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
        }
    }
}
