/*
 * Maps the keyless entity ViewBenutzerpropertiesDb onto VIEWBENUTZERPROPERTIES and caps the width
 * of its string columns, so EF Core can query its rows without tracking or saving them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;
public class ViewBenutzerpropertiesDbConfiguration : IEntityTypeConfiguration<ViewBenutzerpropertiesDb>
{
    public void Configure(EntityTypeBuilder<ViewBenutzerpropertiesDb> builder)
    {
        // Without HasNoKey, EF Core would demand a key property when the model is built.
        builder.ToTable("VIEWBENUTZERPROPERTIES")
            .HasNoKey();

        builder.Property(p => p.Benpropid).HasMaxLength(14);
        builder.Property(p => p.Benid).HasMaxLength(14);
        builder.Property(p => p.Bengrpid).HasMaxLength(14);
        builder.Property(p => p.Firmaid).HasMaxLength(3);
        builder.Property(p => p.Bendefid).HasMaxLength(14);
        // Benpropwert is the only 4000-wide column here; the other columns range from 1 to 100.
        builder.Property(p => p.Benpropwert).HasMaxLength(4000);
        builder.Property(p => p.Createuser).HasMaxLength(14);
        builder.Property(p => p.Updateuser).HasMaxLength(14);
        builder.Property(p => p.Bendefkode).HasMaxLength(30);
        builder.Property(p => p.Bendefbezeichnung1).HasMaxLength(100);
        builder.Property(p => p.Bendefbezeichnung2).HasMaxLength(100);
        builder.Property(p => p.Bendefbezeichnung3).HasMaxLength(100);
        // Bendeffieldtyp holds a single character. The three Bendefbezeichnung and three Bengruppe
        // columns all share 100.
        builder.Property(p => p.Bendeffieldtyp).HasMaxLength(1);
        builder.Property(p => p.Bendeffieldspecinfo).HasMaxLength(80);
        builder.Property(p => p.Bengruppede).HasMaxLength(100);
        builder.Property(p => p.Bengruppeit).HasMaxLength(100);
        builder.Property(p => p.Bengruppeen).HasMaxLength(100);
    }
}
