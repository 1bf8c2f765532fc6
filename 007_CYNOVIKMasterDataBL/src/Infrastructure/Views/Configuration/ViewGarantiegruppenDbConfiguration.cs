/*
 * Maps the keyless type ViewGarantiegruppenDb to the database object VIEWGARANTIEGRUPPEN, so it
 * can be queried but not saved through SaveChanges. It also caps the length of each listed string
 * property.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewGarantiegruppenDbConfiguration : IEntityTypeConfiguration<ViewGarantiegruppenDb>
{
    public void Configure(EntityTypeBuilder<ViewGarantiegruppenDb> builder)
    {
        builder.ToTable("VIEWGARANTIEGRUPPEN").HasNoKey();
        builder.Property(e => e.Gargrpid).HasMaxLength(14);
builder.Property(e => e.Txtid).HasMaxLength(14);
builder.Property(e => e.Firmaid).HasMaxLength(3);
builder.Property(e => e.Gargrpkode).HasMaxLength(6);
builder.Property(e => e.Gargrpbemerkung).HasMaxLength(500);
builder.Property(e => e.Createuser).HasMaxLength(14);
builder.Property(e => e.Updateuser).HasMaxLength(14);
// Gargrpbezeichnung gets 4000, far more than Gargrpkode at 6 or Gargrpbemerkung at 500.
builder.Property(e => e.Gargrpbezeichnung).HasMaxLength(4000);
builder.Property(e => e.Sprid).HasMaxLength(3);
builder.Property(e => e.Spralternativesprid).HasMaxLength(3);
    }

}
