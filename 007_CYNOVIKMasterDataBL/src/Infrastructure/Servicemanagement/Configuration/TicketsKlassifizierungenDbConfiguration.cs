/*
 * Maps TicketsKlassifizierungenDb onto the TICKETSKLASSIFIZIERUNGEN table as a link row. Each row
 * joins one Tickets entity to one Klassifizierungen entity through TckID and KlaID, and carries
 * its own generated Char(14) key, a Char(3) FirmaID and an UpdateCnt concurrency token.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class TicketsKlassifizierungenDbConfiguration : IEntityTypeConfiguration<TicketsKlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<TicketsKlassifizierungenDb> builder)
        {
            builder.ToTable("TICKETSKLASSIFIZIERUNGEN");

            builder.HasKey(q => q.ID);
            builder.Property(q => q.ID).HasColumnName("TckKlaID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(q => q.TckID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);



            // Both links are one-way, because WithMany() adds no collection to either principal.
            // Nothing here makes the TckID and KlaID pair unique.
            builder.HasOne(q => q.Tickets).WithMany().HasForeignKey(q => q.TckID);
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
        }
    }
}
