/*
 * Maps ViewVkchancenklassifizierungenDb onto VIEWVKCHANCENKLASSIFIZIERUNGEN as a keyless entity
 * that EF Core only reads and never tracks. It then sets maximum lengths on its string properties
 * while the model is built.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;



namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    public class ViewVkchancenklassifizierungenDbConfiguration : IEntityTypeConfiguration<ViewVkchancenklassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<ViewVkchancenklassifizierungenDb> builder)
        {
            builder.ToTable("VIEWVKCHANCENKLASSIFIZIERUNGEN").HasNoKey();

            // With no key, rows that repeat the same Klaid are still returned as one object each,
            // since keyless types are never tracked and get no identity resolution.
            builder.Property(e => e.Klaid).HasMaxLength(14);
            builder.Property(e => e.Kladefid).HasMaxLength(14);
            // Klakode1 to Klakode10 all take length 12. The lengths are metadata for column types
            // and do not cut values read back.
            builder.Property(e => e.Klakode1).HasMaxLength(12);
            builder.Property(e => e.Klakode2).HasMaxLength(12);
            builder.Property(e => e.Klakode3).HasMaxLength(12);
            builder.Property(e => e.Klakode4).HasMaxLength(12);
            builder.Property(e => e.Klakode5).HasMaxLength(12);
            builder.Property(e => e.Klakode6).HasMaxLength(12);
            builder.Property(e => e.Klakode7).HasMaxLength(12);
            builder.Property(e => e.Klakode8).HasMaxLength(12);
            builder.Property(e => e.Klakode9).HasMaxLength(12);
            builder.Property(e => e.Klakode10).HasMaxLength(12);
            builder.Property(e => e.Txtid).HasMaxLength(14);
            builder.Property(e => e.Klagliederung).HasMaxLength(15);
            builder.Property(e => e.Vkchnklaid).HasMaxLength(14);
            builder.Property(e => e.Vkchnid).HasMaxLength(14);
            builder.Property(e => e.Firmaid).HasMaxLength(3);
            builder.Property(e => e.Createuser).HasMaxLength(14);
            builder.Property(e => e.Updateuser).HasMaxLength(14);
            builder.Property(e => e.Klabezeichnung).HasMaxLength(4000);
            builder.Property(e => e.Sprid).HasMaxLength(3);
        }
    }
}
