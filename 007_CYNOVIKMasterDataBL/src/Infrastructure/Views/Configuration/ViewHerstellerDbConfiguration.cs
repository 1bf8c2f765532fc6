/*
 * Maps the keyless type ViewHerstellerDb to the database object VIEWHERSTELLER for querying
 * without change tracking or saving. It also sets a maximum length on each listed string property,
 * so the model records those column sizes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewHerstellerDbConfiguration : IEntityTypeConfiguration<ViewHerstellerDb>
{
    public void Configure(EntityTypeBuilder<ViewHerstellerDb> builder)
    {
        builder.ToTable("VIEWHERSTELLER").HasNoKey();
        builder.Property(e => e.Herstellid).HasMaxLength(14);
builder.Property(e => e.Firmaid).HasMaxLength(3);
builder.Property(e => e.Herstellkode).HasMaxLength(20);
builder.Property(e => e.Herstellbezeichnung).HasMaxLength(50);
builder.Property(e => e.Herstellursprungsland).HasMaxLength(2);
builder.Property(e => e.Herstellurl).HasMaxLength(100);
builder.Property(e => e.Txtid).HasMaxLength(14);
builder.Property(e => e.Createuser).HasMaxLength(14);
builder.Property(e => e.Updateuser).HasMaxLength(14);
// Herstellertext and Herstellertextnohtml share the cap of 4000.
builder.Property(e => e.Herstellertext).HasMaxLength(4000);
builder.Property(e => e.Herstellertextnohtml).HasMaxLength(4000);
builder.Property(e => e.Sprid).HasMaxLength(3);
builder.Property(e => e.Spralternativesprid).HasMaxLength(3);
// Itscopemanufacturerid has length 50, the same as Klaitscopeid in the classification view
// configuration.
builder.Property(e => e.Itscopemanufacturerid).HasMaxLength(50);
    }

}
