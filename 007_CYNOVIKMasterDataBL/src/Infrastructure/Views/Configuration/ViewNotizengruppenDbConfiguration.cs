/*
 * Maps the VIEWNOTIZENGRUPPEN view onto the keyless ViewNotizengruppenDb entity for read-only EF
 * Core queries and sets maximum lengths for its string properties.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewNotizengruppenDbConfiguration : IEntityTypeConfiguration<ViewNotizengruppenDb>
{
    public void Configure(EntityTypeBuilder<ViewNotizengruppenDb> builder)
    {
        builder.ToTable("VIEWNOTIZENGRUPPEN")
               .HasNoKey(); // Since this is a view

        // Basic property configurations
        builder.Property(e => e.Ntzgrpid).HasMaxLength(14);
        builder.Property(e => e.Firmaid).HasMaxLength(3);
        builder.Property(e => e.Ntzgrpkode).HasMaxLength(10);
        builder.Property(e => e.Ntzgrpbezeichnung1).HasMaxLength(50);
        builder.Property(e => e.Ntzgrpbezeichnung2).HasMaxLength(50);
        builder.Property(e => e.Ntzgrpbezeichnung3).HasMaxLength(50);
        builder.Property(e => e.Ntzgrpbemerkung).HasMaxLength(500);
        builder.Property(e => e.Createuser).HasMaxLength(14);
        builder.Property(e => e.Updateuser).HasMaxLength(14);
        // Ntzgrpbezeichnung, without a number, gets the same 50 as Ntzgrpbezeichnung1 to
        // Ntzgrpbezeichnung3. Sprid is 3, as in every other view mapping here that carries it.
        builder.Property(e => e.Ntzgrpbezeichnung).HasMaxLength(50);
        builder.Property(e => e.Sprid).HasMaxLength(3);
    }
}
