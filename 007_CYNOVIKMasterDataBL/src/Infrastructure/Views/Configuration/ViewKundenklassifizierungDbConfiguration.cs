/*
 * Maps the keyless read model ViewKundenklassifizierungDb onto VIEWKUNDENKLASSIFIZIERUNG and sets
 * maximum lengths on its string properties, in the same way as the customer view mapping. Its rows
 * can only be queried; they are never tracked or saved.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewKundenklassifizierungDbConfiguration : IEntityTypeConfiguration<ViewKundenklassifizierungDb>
{
    public void Configure(EntityTypeBuilder<ViewKundenklassifizierungDb> builder)
    {
  		builder.ToTable("VIEWKUNDENKLASSIFIZIERUNG").HasNoKey();        
		builder.Property(p => p.Klaid).HasMaxLength(14);
		builder.Property(p => p.Kladefid).HasMaxLength(14);
		// Klakode1 to Klakode10 are ten parallel columns, each limited to 12.
		builder.Property(p => p.Klakode1).HasMaxLength(12);
		builder.Property(p => p.Klakode2).HasMaxLength(12);
		builder.Property(p => p.Klakode3).HasMaxLength(12);
		builder.Property(p => p.Klakode4).HasMaxLength(12);
		builder.Property(p => p.Klakode5).HasMaxLength(12);
		builder.Property(p => p.Klakode6).HasMaxLength(12);
		builder.Property(p => p.Klakode7).HasMaxLength(12);
		builder.Property(p => p.Klakode8).HasMaxLength(12);
		builder.Property(p => p.Klakode9).HasMaxLength(12);
		builder.Property(p => p.Klakode10).HasMaxLength(12);
		builder.Property(p => p.Txtid).HasMaxLength(14);
		builder.Property(p => p.Klagliederung).HasMaxLength(15);
		builder.Property(p => p.Kunklaid).HasMaxLength(14);
		builder.Property(p => p.Kunid).HasMaxLength(14);
		builder.Property(p => p.Firmaid).HasMaxLength(3);
		builder.Property(p => p.Createuser).HasMaxLength(14);
		builder.Property(p => p.Updateuser).HasMaxLength(14);
		// Klabezeichnung allows 4000, far more than any other column here. Sprid, at 3, matches
		// Firmaid.
		builder.Property(p => p.Klabezeichnung).HasMaxLength(4000);
		builder.Property(p => p.Sprid).HasMaxLength(3);
    }
}
