/*
 * Maps the keyless read model ViewKundenzugriffsdatengrpDb onto VIEWKUNDENZUGRIFFSDATENGRP with
 * maximum lengths for its string properties. Rows can only be read through it; they are never
 * tracked or saved.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewKundenzugriffsdatengrpDbConfiguration : IEntityTypeConfiguration<ViewKundenzugriffsdatengrpDb>
{
    public void Configure(EntityTypeBuilder<ViewKundenzugriffsdatengrpDb> builder)
    {
  		builder.ToTable("VIEWKUNDENZUGRIFFSDATENGRP").HasNoKey();        
		builder.Property(p => p.Kzdgrpid).HasMaxLength(14);
		builder.Property(p => p.Firmaid).HasMaxLength(3);
		builder.Property(p => p.Kzdgrpkode).HasMaxLength(10);
		// Kzdgrpbezeichnung1 to 3 and the unnumbered Kzdgrpbezeichnung each allow 100, while
		// Kzdgrpbemerkung allows 500.
		builder.Property(p => p.Kzdgrpbezeichnung1).HasMaxLength(100);
		builder.Property(p => p.Kzdgrpbezeichnung2).HasMaxLength(100);
		builder.Property(p => p.Kzdgrpbezeichnung3).HasMaxLength(100);
		builder.Property(p => p.Kzdgrpbemerkung).HasMaxLength(500);
		builder.Property(p => p.Createuser).HasMaxLength(14);
		builder.Property(p => p.Updateuser).HasMaxLength(14);
		builder.Property(p => p.Kzdgrpbezeichnung).HasMaxLength(100);
		builder.Property(p => p.Sprid).HasMaxLength(3);
    }
}
